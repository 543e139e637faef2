// Stand-in for the phone that hosts the app: it renders nothing, types standard input's lines into the page and prints its fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using _3DPrintingCostCalculator.Xamarin;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

public class Platform : IPlatformServices, ISystemResourcesProvider
{
    public bool IsInvokeRequired => false;
    public string RuntimePlatform => "Host";
    /// <summary>
    /// Runs the action at once on the calling thread, unlike Xamarin.Forms platforms, which queue
    /// it on the UI thread.
    /// </summary>
    public void BeginInvokeOnMainThread(Action action) => action();
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    /// <summary>
    /// Every named size is 14 here, whereas real platforms return a size that depends on the
    /// NamedSize.
    /// </summary>
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    public Ticker CreateTicker() => throw new NotSupportedException();
    public string GetHash(string input) => throw new NotSupportedException();
    public string GetMD5Hash(string input) => throw new NotSupportedException();
    public Color GetNamedColor(string name) => throw new NotSupportedException();
    public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
    public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
    public void OpenUriAction(Uri uri) => throw new NotSupportedException();
    /// <summary>
    /// Throws here, whereas real platforms schedule the callback.
    /// </summary>
    public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    public void QuitApplication() => throw new NotSupportedException();
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
}

public static class Host
{
    public static Page Start()
    {
        Device.PlatformServices = new Platform();
        DependencyService.Register<ISystemResourcesProvider, Platform>();
        return new App().MainPage;
    }

    static IEnumerable<Element> All(Element e) =>
        new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(All));

    public static void Type(Page page, string line)
    {
        var (name, value) = (line.Split('=')[0], line.Substring(line.IndexOf('=') + 1));
        foreach (var e in All(page))
            if (e is Entry entry && entry.Placeholder == name) entry.Text = value;
            else if (e is Picker picker && name == "Material")
                picker.SelectedItem = picker.ItemsSource.Cast<object>().FirstOrDefault(i => i.ToString() == value);
            else if (e is TimePicker time && name == "Printing time") time.Time = TimeSpan.Parse(value);
            else if (e is Button button && button.Text == line) ((IButtonController)button).SendClicked();
    }

    public static string Show(Page page) => string.Join("\n", All(page).Select(e =>
        e is Picker picker ? $"Material: {picker.SelectedItem}"
        : e is TimePicker time ? $"Printing time: {time.Time:hh\\:mm}"
        : e is Entry entry ? $"{entry.Placeholder}: {entry.Text}" : null).Where(s => s != null));

    static void Main()
    {
        var page = Start();
        Console.WriteLine(Show(page));
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Type(page, line);
            Console.WriteLine(Show(page));
        }
    }
}
