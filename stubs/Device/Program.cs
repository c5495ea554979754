// Stands in for the Android device: the launcher starts MainActivity, the main thread runs, and the screen is read out.
using System;
using System.Linq;
using VelvoRix.Android;
using VelvoRix.Helpers;
using Xamarin.Forms;

namespace VelvoRix.Stubs.Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = (args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("VELVORIX_SERVER") ?? "http://127.0.0.1:5080").TrimEnd('/');
            Settings.ServiceBaseUri = server;
            Settings.ProvisioningServiceUri = server + "/svc/Provisioning.asmx";

            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            Forms.RunUntilIdle(TimeSpan.FromSeconds(2));

            var page = Application.Current.MainPage;
            page = page.Navigation.ModalStack.LastOrDefault() ?? page;
            while (page is IPageContainer<Page> container)
                page = container.CurrentPage;

            Console.WriteLine($"Page: {page.GetType().Name} \"{page.Title}\"");
            Print(page);
            foreach (var dialog in Forms.Dialogs)
                Console.WriteLine($"Alert: {dialog.Title} | {dialog.Message} [{string.Join(", ", dialog.Buttons)}]");
            var fingerprint = (Plugin.Fingerprint.FingerprintSensor)Plugin.Fingerprint.CrossFingerprint.Current;
            if (fingerprint.Reason != null)
                Console.WriteLine($"Fingerprint: {fingerprint.Reason}");
        }

        private static void Print(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var text = (element as Label)?.Text ?? (element as Button)?.Text ?? (element as Entry)?.Placeholder;
            if (!string.IsNullOrEmpty(text))
                Console.WriteLine($"  {element.GetType().Name}: {text}");
            foreach (var child in ((IElementController)element).LogicalChildren)
                Print(child);
        }
    }
}
