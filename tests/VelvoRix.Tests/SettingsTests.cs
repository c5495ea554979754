/*
 * Tests that drive the settings page and the side menu through the Phone helpers: the language
 * picker, the fingerprint and notification switches, and the portal and external link pages with
 * their web view. Controls are found by walking the element tree of the page on top: one Picker,
 * and rows whose label matches a translated text. The effect of each change is read back from
 * Settings, the application properties and the replacement server, with WaitFor used where the
 * server save runs in the background. SignInWithUserInfo restarts the server with a changed user
 * record before signing in. AssertDeepLink takes a single-sign-on URL apart and checks each piece.
 */
using System;
using System.Linq;
using System.Text;
using Plugin.Fingerprint.Abstractions;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.SettingsPage;
using VelvoRix.Views;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsChangeLanguageFingerprintAndNotificationsAndTheMenuOpensThePortalAndTheLink()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            var home = Phone.Shows<HomeViewModel>();

            // The language: French is saved on the server, the texts are re-translated, back to Home.
            var settings = OpenSettings();
            // Languages come in the server's order, and the picker opens on the language in use.
            Assert.Equal(new[] { "English", "Français (Canada)" }, settings.Languages.Select(l => l.LanguageName));
            Assert.Equal("en-us", ((UserLanguageTypeDTO)LanguagePicker().SelectedItem).LanguageCode);
            // Choosing French leads back to the same Home view model instance, not a new one. The
            // welcome text, like the logout entry, is translated again, and the navigation stack
            // is left with a single page.
            Phone.Do(() => LanguagePicker().SelectedIndex = 1);
            Assert.Same(home, Phone.Shows<HomeViewModel>());
            Assert.True(Phone.WaitFor(() => home.WelcomeText == "Bienvenue, John"), "welcome " + home.WelcomeText);
            Assert.Equal("Déconnexion", App.MainMenu.MenuItems.Last().Name);
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack);
            Assert.Equal("fr-ca", Settings.AppLanguage);
            // The choice is stored on the server as well as on the phone.
            Assert.Equal("fr-ca", Phone.Await(Phone.Resolve<IEmployeeClientUIConfigService>().GetClientUIConfig).Language);

            // Fingerprint sign-in on and off: the flags are saved on the server and the token kept only while on.
            settings = OpenSettings();
            // The reopened page shows the stored French choice.
            Assert.Equal("fr-ca", ((UserLanguageTypeDTO)LanguagePicker().SelectedItem).LanguageCode);
            var fingerprint = SwitchOf(LocalizationKeys.VelvoRix_Settings_Fingerprint);
            Phone.Do(() => fingerprint.IsToggled = true);
            // WaitFor polls the server because the save runs in the background. The prompt flag
            // becomes 1 once the user has answered it.
            Assert.True(Phone.WaitFor(() => Phone.StoredUserInfo().FingerprintPrompt == 1), "the fingerprint prompt is not saved");
            Assert.True(Phone.StoredUserInfo().FingerprintEnabled);
            Assert.True(settings.FingerprintAuthenticationEnabled && Settings.FingerprintAuthenticationEnabled);
            // The access token is copied into the application properties only while fingerprint
            // sign-in is on, and it is removed when it is switched off.
            Assert.Equal(Settings.AccessToken, Application.Current.Properties[Constants.AccessToken]);
            Phone.Do(() => fingerprint.IsToggled = false);
            Assert.False(settings.FingerprintAuthenticationEnabled || Settings.FingerprintAuthenticationEnabled);
            Assert.False(Application.Current.Properties.ContainsKey(Constants.AccessToken));

            // The notification switches are kept in the Settings keys, on and off again.
            foreach (var on in new[] { true, false })
            {
                Phone.Do(() => SwitchOf(LocalizationKeys.VelvoRix_Settings_AllowNotifications).IsToggled = on);
                Phone.Do(() => SwitchOf(LocalizationKeys.VelvoRix_Settings_BadgeAppIcon).IsToggled = on);
                // A new view model reads its values from Settings, which shows that both switches
                // were kept, not just shown.
                var kept = new NotificationsSettingsViewModel();
                Assert.Equal(new[] { on, on }, new[] { Settings.AllowNotifications, Settings.ShowBadgeAppIcon });
                Assert.Equal(new[] { on, on }, new[] { kept.AllowNotifications, kept.ShowBadgeAppIcon });
            }

            // The portal page and the external link show the single-sign-on link in the user's culture.
            Phone.OpenMenu(m => m.Name == "Benefits portal");
            var portal = Phone.Shows<PageDisplayViewModel>();
            Assert.Equal("Benefits portal", Phone.Page.Title);
            // The language was switched to French above, and AssertDeepLink expects the fr-ca
            // culture, so these checks depend on the earlier steps of this test.
            AssertDeepLink(portal.Url, "Benefits/Summary");
            Phone.OpenMenu(m => m.Name == "Wellness");
            var link = Phone.Shows<ExternalLinkViewModel>();
            Assert.Equal("Wellness", Phone.Page.Title);
            AssertDeepLink(link.Url, "https://wellness.benefits.example/");
        }

        [Fact]
        public void ChoosingTheLanguageInUseChangesNothing()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            var home = Phone.Shows<HomeViewModel>();
            var settings = OpenSettings();
            var page = Phone.Page;

            // Opening the page selects the language in use, and choosing it again starts no change.
            Phone.Do(() => LanguagePicker().SelectedItem = settings.Languages[0]);
            Phone.Do(() => LanguagePicker().SelectedIndex = 0);
            Assert.Same(page, Phone.Page);
            Assert.Empty(Forms.Dialogs);
            Assert.False(settings.IsBusy);
            Assert.Equal("Welcome, John", home.WelcomeText);
            Assert.Equal("English", settings.SelectedLanguage);
            Assert.Equal("en-us", Settings.AppLanguage);
        }

        [Fact]
        public void FingerprintOffIsSavedOnTheServerAndOnADeviceWithoutFingerprintsOnlyOnThePhone()
        {
            // Switched on in an earlier session: switching it off saves both flags.
            SignInWithUserInfo(info => { info["FingerprintEnabled"] = true; info["FingerprintPrompt"] = 1; });
            OpenSettings();
            var fingerprint = SwitchOf(LocalizationKeys.VelvoRix_Settings_Fingerprint);
            Phone.Do(() => fingerprint.IsToggled = true);
            // The final off must bring the server back to false and 0.
            Phone.Do(() => fingerprint.IsToggled = false);
            Assert.True(Phone.WaitFor(() => Phone.StoredUserInfo().FingerprintPrompt == 0), "the fingerprint prompt is not saved");
            Assert.False(Phone.StoredUserInfo().FingerprintEnabled);

            // A device without fingerprints keeps the switch on the phone and calls no server.
            SignInWithUserInfo(info => info["_IsDeviceFingerprintCompatible"] = false);
            var settings = OpenSettings();
            fingerprint = SwitchOf(LocalizationKeys.VelvoRix_Settings_Fingerprint);
            Phone.Do(() => fingerprint.IsToggled = true);
            Assert.True(settings.FingerprintAuthenticationEnabled);
            Assert.Equal(Settings.AccessToken, Application.Current.Properties[Constants.AccessToken]);
            var stored = Phone.StoredUserInfo();
            Assert.Equal(Tuple.Create((bool?)false, (int?)0), Tuple.Create(stored.FingerprintEnabled, stored.FingerprintPrompt));
            Phone.Do(() => fingerprint.IsToggled = false);
        }

        [Fact]
        public void WithFingerprintOnTheLoginPageAsksForItAndARecognisedFingerSignsInWithoutThePassword()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            OpenSettings();
            Phone.Do(() => SwitchOf(LocalizationKeys.VelvoRix_Settings_Fingerprint).IsToggled = true);
            // The last menu entry is the logout entry.
            var logout = App.MainMenu.MenuItems.Last();
            Phone.Do(() => logout.Command.Execute(logout.Name));
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));

            // Not recognised: the form stays for the password.
            Assert.True(Phone.WaitFor(() => Phone.Fingerprint.Reason == Phone.T(LocalizationKeys.VelvoRix_LoginForm_PlaceYourFinger)));
            // A failed match leaves the login page shown and no access token.
            Phone.Do(() => Phone.Fingerprint.Answer(FingerprintAuthenticationResultStatus.Failed));
            Assert.IsType<LoginView>(Phone.Page);
            Assert.Equal("", Settings.AccessToken);

            // The page shows again and asks again: recognised signs in with the stored credentials.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_LoginForm_ForgotPassword));
            // Opening Forgot password and going back shows the login page again, which asks for
            // the finger a second time.
            Phone.Do(() => Phone.Page.Navigation.PopAsync());
            Assert.True(Phone.WaitFor(() => Phone.Fingerprint.Reason != null));
            Phone.Do(() => Phone.Fingerprint.Answer(FingerprintAuthenticationResultStatus.Succeeded));
            Phone.Shows<HomeViewModel>();
            // A recognised finger signs in with the stored credentials and loads the user
            // information.
            Assert.Equal("John", App._UserInformationDTO.FirstName);
        }

        [Fact]
        public void ThePortalPagesShowLoadingUntilTheWebViewHasNavigatedOnAndroid()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();

            Phone.OpenMenu(m => m.Name == "Wellness");
            var link = Phone.Shows<ExternalLinkViewModel>();
            // Navigate is lazy, so each IsBusy is read right after its own Navigated event. The
            // link page is no longer busy after the second event; the portal page stays busy until
            // the fifth.
            Assert.Equal(new[] { true, false }, Navigate(2).Select(_ => link.IsBusy));
            Phone.OpenMenu(m => m.Name == "Benefits portal");
            var portal = Phone.Shows<PageDisplayViewModel>();
            Assert.Equal(new[] { true, true, true, true, false }, Navigate(5).Select(_ => portal.IsBusy));
        }

        /// <summary>
        /// Plays the web view's Navigated events of a page load that passes through some redirects.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<int> Navigate(int times)
        {
            // The page must hold exactly one WebView; Single throws otherwise.
            var web = Phone.Elements(Phone.Page).OfType<WebView>().Single();
            for (var i = 0; i < times; i++)
            {
                // Each event carries a different URL, so every event looks like a new page in the
                // chain.
                Phone.Do(() => ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage,
                    web.Source, "https://portal.benefits.example/page" + i, WebNavigationResult.Success)));
                yield return i;
            }
        }

        private static void AssertDeepLink(string url, string path)
        {
            var uri = new Uri(url);
            // Only the scheme, host and path are compared here, and the query string is checked
            // piece by piece below.
            Assert.Equal("https://portal.benefits.example/sso", uri.GetLeftPart(UriPartial.Path));
            // The query is split on & and = and each value is unescaped, so the checks below
            // compare plain text.
            var query = uri.Query.TrimStart('?').Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
            // The token's ASCII bytes are decrypted to a text made of the tenant, the user id and
            // a fixed record id, joined by |.
            var identity = Encoding.UTF8.GetString(App.CryptoServiceManager.Decrypt(Encoding.ASCII.GetBytes(query["token"])));
            Assert.Equal(App.ClientUiConfig.Tenant_RecordID + "|" + Settings.UserId + "|00000000-0000-4000-8000-000000010001", identity);
            Assert.Equal("fr-ca", query["culture"]);
            // RelayState joins two fixed parts and the requested path with |.
            Assert.Equal("MobileDeepLinkWithPath|MobileRedirect|" + path, query["RelayState"]);
            var web = Phone.Elements(Phone.Page).OfType<WebView>().Single();
            // The web view must be loading exactly the URL the view model holds.
            Assert.Equal(url, ((UrlWebViewSource)web.Source).Url);
        }

        private static void SignInWithUserInfo(Action<Newtonsoft.Json.Linq.JObject> change)
        {
            Phone.Start();
            // Start already restarts the server from the plain seed, so the changed restart has to
            // come after it and before sign-in. The change edits the first employee's UserInfo
            // object in place.
            Phone.RestartServer(data => change((Newtonsoft.Json.Linq.JObject)data["Employees"][0]["UserInfo"]));
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
        }

        private static SettingsViewModel OpenSettings()
        {
            Phone.OpenMenu(m => m.Name == "Settings");
            var settings = Phone.Shows<SettingsViewModel>();
            // The page loads its languages in the background, and the picker is only used once
            // they are there and the page is no longer busy.
            Assert.True(Phone.WaitFor(() => !settings.IsBusy && settings.Languages != null));
            Phone.Settle();
            return settings;
        }

        /// <summary>
        /// Single fails the test if the page shows more or fewer than one Picker.
        /// </summary>
        private static Picker LanguagePicker() => Phone.Elements(Phone.Page).OfType<Picker>().Single();

        /// <summary>
        /// The switch on the row labelled with this text.
        /// </summary>
        private static Switch SwitchOf(string key)
        {
            // The key is translated in the language in use, so after the switch to French the
            // French label is searched for.
            var text = App.LocalizationService.Translate(key);
            // Finds the single row that holds both the label and a switch, then returns that row's
            // only switch.
            return Phone.Elements(Phone.Page).OfType<StackLayout>()
                .Single(row => row.Children.OfType<Label>().Any(l => l.Text == text) && row.Children.OfType<Switch>().Any())
                .Children.OfType<Switch>().Single();
        }
    }
}
