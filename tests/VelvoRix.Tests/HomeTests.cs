/*
 * Checks the signed-in Home page, its side menu and tiles, event entries, localisation, the
 * maintenance banner and client branding, all against data served by the stub server. Tests that
 * need different data call RestartServer with an edit of its JSON before they sign in. The helpers
 * read the menu and the tiles from the live page. After a page is opened, they wait until it stops
 * loading and answer any dialog it raised, so nothing runs on into the next test.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using VelvoRix.Bootstrap;
using VelvoRix.Helpers;
using VelvoRix.Navigation;
using VelvoRix.Stubs.Server;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace VelvoRix.Tests
{
    public class HomeTests
    {
        [Fact]
        public void HomeShowsGreetingCarouselTilesAndTheClientMenu()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            var home = Phone.Shows<HomeViewModel>();
            var page = (HomeView)Phone.Page;

            // The greeting is built from the signed-in user's first name.
            Assert.Equal("Welcome, John", page.FindByName<Label>("NameLabel").Text);
            // Carousel headings appear in the order the server sends them.
            Assert.Equal(new[] { "Open enrolment", "Wellness account" }, home.CarouselItems.Select(c => c.Heading1));
            var entries = new[] { "About me", "Benefits", "Rewards", "Claims", "Submit a claim", "Claims statement", "Documents",
                "Notifications", "Settings", "Benefits portal", "Wellness" };
            // The unread count follows the entry's name once notifications were loaded (here or in an earlier session).
            Assert.Equal(entries, Tiles(page).Select(t => t.Item1.Replace(" (2)", "")));
            // The side menu holds the same entries as the tiles, with Home added first and Logout
            // last.
            Assert.Equal(new[] { "Home" }.Concat(entries).Concat(new[] { "Logout" }), MenuList().Select(m => m.Name.Replace(" (2)", "")));
            Assert.Equal("Northwind Traders", App.MainMenu.CompanyName);
            Assert.Equal("blue", App.Theme.Name);
            Assert.True(App.MainMenu.MenuItems.Single(m => m.Name == "Home").IsSelected);

            // A tile opens its page; the menu's Home goes back to the one Home page.
            Phone.Do(() => Tiles(page).Single(t => t.Item1 == "Benefits").Item2());
            Phone.Shows<BenefitsViewModel>();
            Loaded();
            OpenMenu("Notifications");
            Phone.Shows<NotificationsViewModel>();
            // Opening the notifications page loads them, so the unread count now appears in the
            // menu entry and, checked below, on the Home tile.
            Assert.Contains("Notifications (2)", App.MainMenu.MenuItems.Select(m => m.Name));
            OpenMenu("Home");
            // Home from the menu returns to the existing Home page instance rather than pushing a
            // new one. That leaves a single page on the stack.
            Assert.Same(page, Phone.Page);
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack);
            Assert.Contains("Notifications (2)", Tiles(page).Select(t => t.Item1));
            Assert.True(App.MainMenu.MenuItems.Single(m => m.Name == "Home").IsSelected);

            OpenMenu("Logout");
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            // Logging out clears the stored access token.
            Assert.True(string.IsNullOrEmpty(Settings.AccessToken));
        }

        [Fact]
        public void EveryMenuEntryOpensThePageOfItsTypeAndMarksItselfSelected()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var pages = new[]
            {
                Tuple.Create("About me", typeof(AboutMeViewModel)),
                Tuple.Create("Benefits", typeof(BenefitsViewModel)),
                Tuple.Create("Rewards", typeof(RewardsViewModel)),
                Tuple.Create("Claims", typeof(ClaimsSummaryViewModel)),
                Tuple.Create("Submit a claim", typeof(SubmitClaimViewModel)),
                Tuple.Create("Claims statement", typeof(FsaStatementViewModel)),
                Tuple.Create("Documents", typeof(CorrespondenceDocumentsViewModel)),
                Tuple.Create("Notifications", typeof(NotificationsViewModel)),
                Tuple.Create("Settings", typeof(SettingsViewModel)),
                Tuple.Create("Benefits portal", typeof(PageDisplayViewModel)),
                Tuple.Create("Wellness", typeof(ExternalLinkViewModel)),
                Tuple.Create("Home", typeof(HomeViewModel))
            };

            foreach (var entry in pages)
            {
                // Entries with an unread count carry a suffix such as " (2)", so a name followed
                // by " (" also matches. Single fails if no entry or two entries match.
                var item = App.MainMenu.MenuItems.Single(m => m.Name == entry.Item1 || m.Name.StartsWith(entry.Item1 + " ("));
                OpenMenu(entry.Item1);
                // The failure message names the page actually shown, to tell which entry went
                // astray.
                Assert.True(Phone.WaitFor(() => entry.Item2.IsInstanceOfType(Phone.Page.BindingContext)), entry.Item1 + " shows " + Phone.Page.GetType().Name);
                // Opening any entry also closes the slide menu.
                Assert.False(((BaseContentPage)Phone.Page).SlideMenu.IsShown);
                // The settings page selects no entry (SettingsView.OnAppearing).
                if (entry.Item1 != "Settings")
                    Assert.True(item.IsSelected, entry.Item1 + " is not selected");
                Assert.Equal(item.PageType, ((ViewModelBase)Phone.Page.BindingContext).PageType);
                // Web-backed entries also set the display path to the path in the entry's menu
                // data.
                if (item.PageType == PageType.PageDisplay || item.PageType == PageType.ExternalLink)
                    Assert.Equal(item.MenuItemDto.Path, App.DisplayPagePath);
            }
            // Home is opened last, so the loop ends with one page on the stack.
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack);
        }

        [Fact]
        public void EventEntriesShowOnlyWhileTheirEventIsAvailable()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var events = new[] { LocalizationKeys.VelvoRix_EnrolmentEligibilities_CurrentEvent, LocalizationKeys.VelvoRix_EnrolmentEligibilities_RenewalEvent,
                LocalizationKeys.VelvoRix_EnrolmentEligibilities_JoinerEvent }.Select(Phone.T).ToArray();
            // Collects the menu names and then the tile labels, keeping only those that equal one
            // of the three translated event names.
            Func<string[]> shown = () => MenuList().Select(m => m.Name).Concat(Tiles((HomeView)Phone.Page).Select(t => t.Item1)).Where(events.Contains).ToArray();
            Assert.Empty(shown());
            OpenMenu("Logout");

            // Makes the renewal event available for the first employee in the server data, ahead
            // of the next sign-in.
            Phone.RestartServer(data => data["Employees"][0]["EnrolmentEligibilities"]["RenewalEventAvailable"] = true);
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            Assert.NotEqual("Logout", Phone.Page.Title);
            // The renewal entry appears twice, once in the menu and once among the tiles, while
            // the other two events stay hidden.
            Assert.Equal(new[] { events[1], events[1] }, shown());
            OpenMenu(events[1]);
            Phone.Shows<PageDisplayViewModel>();
            // The event entry opens the display page on the renewal path.
            Assert.Equal("Enrolment/Renewal", App.DisplayPagePath);
        }

        [Fact]
        public void TextsComeInTheUsersLanguageAndKeysTheServerLacksInEnglish()
        {
            Phone.Start();
            // Switches the first employee's language to Canadian French before signing in.
            Phone.RestartServer(data => data["Employees"][0]["Language"] = "fr-ca");
            Phone.SignIn("jsmith", "Welcome2024!");
            var home = Phone.Shows<HomeViewModel>();

            Assert.Equal("Bienvenue, John", home.WelcomeText);
            // Logout, the last menu entry, is translated as well.
            Assert.Equal("Déconnexion", App.MainMenu.MenuItems.Last().Name);
            OpenMenu("Déconnexion");
            var login = (LoginView)Phone.Page;
            Assert.Contains("Connexion", Phone.Elements(login).OfType<Button>().Select(b => b.Text));

            // The mistake: the French translations lack the "enter user name" message.
            Phone.Type(login.FindByName<Entry>("UserNameEntry"), "");
            Phone.Type(login.FindByName<Entry>("PasswordEntry"), "Welcome2024!");
            Phone.Tap("Connexion");
            // The French texts lack this key, so the message comes in English while the button
            // labels stay French.
            Assert.Equal("Please enter username", Phone.Dialog().Message);
            Phone.Answer("OK");
        }

        [Fact]
        public void TheMaintenanceFlagShowsTheBannerAndReturnsToLogin()
        {
            Phone.Start();
            // Turns on the maintenance flag in the client UI configuration before sign-in.
            Phone.RestartServer(data => data["ClientUIConfig"]["MobileDisplayAppMaintenanceBanner"] = true);
            Phone.SignIn("jsmith", "Welcome2024!");

            var banner = Phone.Dialog();
            Assert.Equal("Error", banner.Title);
            // The expected message contains a non-breaking space, so it must match character for
            // character.
            Assert.Equal("This\u00A0site is currently unavailable due to scheduled maintenance.", banner.Message);
            Phone.Answer("Ok");
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            // Settle lets pending work finish. The login page must still be shown afterwards, with
            // nothing stacked above it.
            Phone.Settle();
            Assert.IsType<LoginView>(Phone.Page);
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack);
            Assert.True(string.IsNullOrEmpty(Settings.AccessToken));
        }

        [Fact]
        public void TheClientBrandingAppliesAndIsKeptForTheNextStart()
        {
            Phone.Start();
            Phone.RestartServer(data =>
            {
                // The test expects this scheme value to give the green theme, as asserted below.
                // The logo address is passed through unchanged to the menu.
                data["ClientUIConfig"]["MobileAppColorScheme"] = "#07E024";
                data["ClientUIConfig"]["MobileAppLogoURL"] = "https://cdn.benefits.example/logo.png";
            });
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            Assert.Equal("green", App.Theme.Name);
            Assert.Equal("https://cdn.benefits.example/logo.png", ((UriImageSource)App.MainMenu.LogoImageSource).Uri.ToString());
            OpenMenu("Logout");
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));

            // The next start builds the theme from what was stored.
            App.Theme = null;
            // Clearing the theme and rerunning the bootstrapper on the current app rebuilds the
            // theme from stored settings alone, because no sign-in happens here.
            Phone.Do(() => new Bootstrapper((App)Application.Current).Run());
            Assert.Equal("green", App.Theme.Name);
            Assert.Equal("https://cdn.benefits.example/logo.png", ((UriImageSource)App.Theme.LogoImageSource).Uri.ToString());
            // The stored scheme is the theme name, not the raw value the server sent.
            Assert.Equal("green", Settings.AppColorScheme);

            // A scheme the app does not know gets the red theme and keeps the stored one.
            Phone.RestartServer(data => data["ClientUIConfig"]["MobileAppColorScheme"] = "teal");
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            Assert.Equal("red", App.Theme.Name);
            // The stored app property still holds the previous theme name.
            Assert.Equal("green", Application.Current.Properties[Constants.AppColorScheme]);
        }


        private static System.Collections.Generic.List<MainMenuItem> MenuList()
        {
            // Reads the entries bound to the side menu's list, including Home and Logout.
            return Phone.Menu().ItemsSource.Cast<MainMenuItem>().ToList();
        }

        private static void OpenMenu(string name)
        {
            // Matches an exact name or one followed by a count suffix, then waits for the opened
            // page to load.
            Phone.OpenMenu(m => m.Name == name || m.Name.StartsWith(name + " ("));
            Loaded();
        }

        /// <summary>
        /// Lets the page shown finish its loading (the web pages stay busy) and answers what it shows,
        /// so that nothing of it runs on into the next test.
        /// </summary>
        private static void Loaded()
        {
            // Read again on each call, so it always follows the current page.
            Func<bool> busy = () => ((ViewModelBase)Phone.Page.BindingContext).IsBusy;

            // Runs the UI loop until a dialog appears or the page stops being busy, for at most
            // three seconds.
            Forms.RunLoop(() => Forms.Dialogs.Count > 0 || !busy(), TimeSpan.FromSeconds(3));
            foreach (var dialog in Forms.Dialogs.ToList())
                dialog.Answer(dialog.Buttons.Last());
            Phone.Settle();
        }

        /// <summary>
        /// The home page tiles: label and tap.
        /// </summary>
        private static System.Collections.Generic.List<Tuple<string, Action>> Tiles(HomeView page)
        {
            // Each tile is a Frame under GridStack holding exactly one Label and one tap
            // recognizer, and Single throws otherwise. The Action taps the frame only when it is
            // invoked, not when the list is built.
            return Phone.Elements(page.FindByName<StackLayout>("GridStack")).OfType<Frame>()
                .Select(f => Tuple.Create(Phone.Elements(f).OfType<Label>().Single().Text,
                    (Action)(() => f.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(f))))
                .ToList();
        }
    }
}
