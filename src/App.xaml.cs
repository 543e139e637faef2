/*
 * Creates the application, loads its XAML-declared components and shows a new MainPage.
 */
using Xamarin.Forms;

namespace _3DPrintingCostCalculator.Xamarin
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new MainPage();
        }
    }
}
