/*
 * Code-behind for a Xamarin.Forms page whose reset button puts the bound view model's inputs back
 * to fixed defaults.
 */
using System;
using System.ComponentModel;
using _3DPrintingCostCalculator.Shared;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace _3DPrintingCostCalculator.Xamarin
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        public MainPage() { InitializeComponent(); }

        void btnReset_Clicked(object sender, EventArgs e)
        {
            // A BindingContext of another type throws InvalidCastException here, and a null one
            // fails on the next line.
            var vm = (ViewModel_Main)BindingContext;
            vm.FilamentLengthUsed = 0.0f;
            vm.PricePerGram = 0.0f;
            vm.PrintingTimeInMinutes = 0;
            // These two inputs reset to nonzero defaults, not to zero.
            vm.CostPerHour = 30.0f;
            vm.MarkupInPercent = 0.10f;
        }
    }
}
