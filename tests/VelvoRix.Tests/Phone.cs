using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Autofac;
using VelvoRix.Android;
using VelvoRix.Helpers;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Stubs.Server;
using VelvoRix.ViewModels;
using VelvoRix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelvoRix.Tests
{
    /// <summary>
    /// The phone the tests use: the replacement web API on a free port and the app started through
    /// MainActivity as the device example starts it, then touched as a user would.
    /// </summary>
    public static class Phone
    {
        public const string Pin = "4821";
        public static readonly int Port;
        public static ApiServer Server;
        public static MainActivity Activity;

        static Phone()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var folder = Path.Combine(Path.GetTempPath(), "velvorix-tests-" + Port);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("VELVORIX_DEVICE_DIR", folder);
        }

        public static string BaseUri => "http://127.0.0.1:" + Port;

        public static Plugin.Fingerprint.FingerprintSensor Fingerprint => (Plugin.Fingerprint.FingerprintSensor)Plugin.Fingerprint.CrossFingerprint.Current;

        /// <summary>
        /// Fresh server data, the app running, no dialog open and the login page shown.
        /// </summary>
        public static LoginView Start()
        {
            RestartServer();
            foreach (var dialog in Forms.Dialogs.ToList())
                dialog.Answer(dialog.Buttons.Last());
            Fingerprint.Answer(Plugin.Fingerprint.Abstractions.FingerprintAuthenticationResultStatus.Canceled);
            if (Activity == null)
            {
                Settings.ServiceBaseUri = BaseUri;
                Settings.ProvisioningServiceUri = BaseUri + "/svc/Provisioning.asmx";
                Activity = new MainActivity();
                Activity.PerformCreate(null);
                Activity.PerformStart();
                Activity.PerformResume();
            }
            else if (!(Page is LoginView))
            {
                Do(() => ((LoginViewModel)Resolve<IViewFactory>().Resolve<LoginViewModel>().BindingContext).Logout(true));
            }
            Assert.True(WaitFor(() => Page is LoginView), "the login page is not shown");
            // Work the app delayed (the 2-minute notification poll, page timers) runs now, signed
            // out, so that none of it falls into the middle of the next test.
            Forms.Elapse(TimeSpan.FromMinutes(2));
            Settle();
            return (LoginView)Page;
        }

        /// <summary>
        /// The replacement web API starts again from its seed data, changed as given; tokens it
        /// issued are unknown.
        /// </summary>
        public static void RestartServer(Action<Newtonsoft.Json.Linq.JObject> change = null)
        {
            var seed = Path.Combine(Path.GetDirectoryName(typeof(Phone).Assembly.Location), "seed.json");
            if (change != null)
            {
                var data = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(seed));
                change(data);
                seed = Path.Combine(Path.GetTempPath(), "velvorix-seed-" + Port + ".json");
                File.WriteAllText(seed, data.ToString());
            }
            Server?.Stop();
            Server = ApiServer.Start(Port, seed);
        }

        public static T Resolve<T>() => AutofacConfig.GetConfiguredContainer().Resolve<T>();

        /// <summary>
        /// Runs the main thread until nothing has run for a moment.
        /// </summary>
        public static void Settle()
        {
            var quiet = TimeSpan.FromMilliseconds(300);
            var end = DateTime.UtcNow.AddMinutes(1);
            while (true)
            {
                Assert.True(Forms.RunUntilIdle(quiet, TimeSpan.FromMinutes(1)), "the app never settles");
                // A call to the server still under way, or just answered, is not settled yet.
                if (Server.IdleFor(quiet) || DateTime.UtcNow > end)
                    return;
                Forms.RunLoop(() => false, TimeSpan.FromMilliseconds(50));
            }
        }

        public static bool WaitFor(Func<bool> condition) => Forms.RunLoop(condition, TimeSpan.FromSeconds(20));

        /// <summary>
        /// Does what a touch does: runs on the main thread, then lets the app settle.
        /// </summary>
        public static void Do(Action action)
        {
            var done = false;
            Device.BeginInvokeOnMainThread(() =>
            {
                done = true;
                action();
            });
            Assert.True(WaitFor(() => done));
            Settle();
        }

        /// <summary>
        /// Starts the call on the main thread, runs it until it is done and returns its result.
        /// </summary>
        public static T Await<T>(Func<System.Threading.Tasks.Task<T>> call)
        {
            System.Threading.Tasks.Task<T> task = null;
            Device.BeginInvokeOnMainThread(() => task = call());
            Assert.True(WaitFor(() => task != null && task.IsCompleted), "the call did not finish");
            return task.Result;
        }

        /// <summary>
        /// The page on top of the navigation stack (or of the modal stack).
        /// </summary>
        public static Page Page
        {
            get
            {
                var page = Application.Current.MainPage;
                page = page.Navigation.ModalStack.LastOrDefault() ?? page;
                while (page is IPageContainer<Page> container)
                    page = container.CurrentPage;
                return page;
            }
        }

        public static T ViewModel<T>() where T : class => Page.BindingContext as T;

        /// <summary>
        /// Waits for the page bound to a T and returns its view model.
        /// </summary>
        public static T Shows<T>() where T : class
        {
            Assert.True(WaitFor(() => ViewModel<T>() != null), typeof(T).Name + " is not shown; shown: "
                + Page.GetType().Name + Forms.Dialogs.Select(d => " | " + d.Title + ": " + d.Message).FirstOrDefault());
            Settle();
            return ViewModel<T>();
        }

        /// <summary>
        /// Waits for an alert or action sheet and returns it, unanswered.
        /// </summary>
        public static PendingDialog Dialog()
        {
            Assert.True(WaitFor(() => Forms.Dialogs.Count > 0), "no dialog shown on " + Page.GetType().Name);
            return Forms.Dialogs[0];
        }

        public static void Answer(string button)
        {
            Dialog().Answer(button);
            Settle();
        }

        public static IEnumerable<Element> Elements(Element root)
        {
            yield return root;
            foreach (var child in ((IElementController)root).LogicalChildren)
                foreach (var element in Elements(child))
                    yield return element;
        }

        /// <summary>
        /// Taps the visible button with this text on the page shown.
        /// </summary>
        public static void Tap(string text)
        {
            var button = Elements(Page).OfType<Button>().FirstOrDefault(b => b.IsVisible && b.Text == text);
            Assert.True(button != null, "no button '" + text + "' on " + Page.GetType().Name);
            Do(((IButtonController)button).SendClicked);
        }

        /// <summary>
        /// The side menu's list on the page shown, once it holds the entries.
        /// </summary>
        public static ListView Menu()
        {
            var page = (BaseContentPage)Page;
            var list = ((SliderMenu)page.SlideMenu).FindByName<ListView>("MainMenuList");
            Assert.True(WaitFor(() => list.ItemsSource != null), "the side menu has no entries");
            return list;
        }

        /// <summary>
        /// Opens the side menu of the page shown (its toolbar button where it has one) and taps the
        /// first entry that matches, as a finger would.
        /// </summary>
        public static void OpenMenu(Func<MainMenuItem, bool> entry)
        {
            var page = (BaseContentPage)Page;
            var button = page.ToolbarItems.FirstOrDefault(t => t.Text == "\u2630");
            Do(() =>
            {
                if (button != null)
                    ((IMenuItemController)button).Activate();
                else
                    page.ShowMenu();
            });
            Assert.True(page.SlideMenu.IsShown, "the side menu did not open");
            var list = Menu();
            var item = list.ItemsSource.Cast<MainMenuItem>().First(entry);
            Do(() => list.SelectedItem = item);
        }

        public static void OpenMenu(PageType pageType) => OpenMenu(m => m.PageType == pageType);

        /// <summary>
        /// The texts a list row shows.
        /// </summary>
        public static string[] Texts(ViewCell cell) => Elements(cell.View).OfType<Label>().Where(l => Shown(l, cell.View)).Select(l => l.Text).ToArray();

        private static bool Shown(Element e, Element root) => e == root || (!(e is VisualElement v) || v.IsVisible) && Shown(e.Parent, root);

        public static string T(string key) => App.LocalizationService.Translate(key);

        /// <summary>
        /// The employee's user information as the server now holds it.
        /// </summary>
        public static DTO.UserInformationDTO StoredUserInfo() => Await(Resolve<IUserInformationService>().GetUserInfo);

        public static void Type(Entry entry, string text)
        {
            Do(() => entry.Text = text);
        }

        /// <summary>
        /// Types the user name, password and PIN into the login page and taps its login button.
        /// </summary>
        public static void SignIn(string user, string password, string pin = Pin)
        {
            var page = Assert.IsType<LoginView>(Page);
            var vm = (LoginViewModel)page.BindingContext;
            Type(page.FindByName<Entry>("UserNameEntry"), user);
            Type(page.FindByName<Entry>("PasswordEntry"), password);
            Type(Elements(page).OfType<Entry>().Single(e => e.Keyboard == Keyboard.Numeric), pin);
            Tap(vm.LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_LoginButton));
        }
    }
}
