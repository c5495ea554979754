/*
 * Drives the app end to end through the Phone helper against a stub server, covering sign-in,
 * sign-out, failed sign-in, the privacy-policy step, the sleep timeout and token refresh.
 * Assertions read shared static state directly: Settings.AccessToken, App's session fields and
 * Application.Current.Properties. ServerStatus sends a token to the server on its own, so a test
 * can tell a token the server revoked from one the app only cleared. Open, Sleep and Resume run
 * menu commands and activity lifecycle calls inside Phone.Do.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Stubs.Server;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.FirstTimeLogin;
using VelvoRix.Views;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class SignInTests
    {
        [Fact]
        public void SignInLoadsTheSessionAndGoesHomeAndSignOutFromTheMenuEndsItOnTheServer()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");

            Phone.Shows<HomeViewModel>();
            // The token is kept so it can still be sent to the server after the app clears
            // Settings.
            var token = Settings.AccessToken;
            Assert.Equal("Northwind Traders", App.ClientUiConfig.Tenant_Name);
            Assert.Equal("John", App._UserInformationDTO.FirstName);
            Assert.Equal(10001, App.AuthentificationService.GetDecodedAccessToken(token).EmployeeID);
            Assert.Equal(HttpStatusCode.OK, ServerStatus(token));
            // The logout entry is taken by position, so the Name check catches a change in menu
            // order before the wrong command runs.
            var logout = App.MainMenu.MenuItems.Last();
            Assert.Equal("Logout", logout.Name);

            Phone.Do(() => logout.Command.Execute(logout.Name));

            // Sign-out does not reach the login page straight away, so the page is polled with
            // WaitFor.
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            Assert.Equal("", Settings.AccessToken);
            Assert.Equal(HttpStatusCode.Unauthorized, ServerStatus(token));
            // Going back to login also empties the password held by the new login view model.
            Assert.Equal("", ((LoginViewModel)Phone.Page.BindingContext).Password);
        }

        [Fact]
        public void AWrongPasswordShowsTheServersErrorAndEmptyFieldsAreRefused()
        {
            var vm = (LoginViewModel)Phone.Start().BindingContext;
            // Each case holds a user name, a password and the expected dialog message. A wrong
            // password shows the server's text as sent, while missing fields show local translated
            // text. The last case expects the both-fields message, so a user name of one space
            // counts as empty.
            var cases = new[]
            {
                new[] { "jsmith", "Welcome2025!", "authentication-failed: the user name, password or PIN is incorrect." },
                new[] { "", "Welcome2024!", vm.LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_EnterUsername) },
                new[] { "jsmith", "", vm.LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_EnterPassword) },
                new[] { " ", "", vm.LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_EnterUsernameAndPass) }
            };
            foreach (var c in cases)
            {
                Phone.SignIn(c[0], c[1]);

                Assert.Equal(c[2], Phone.Dialog().Message);
                // Single fails the test if the error dialog offers more than one button.
                Phone.Answer(Phone.Dialog().Buttons.Single());
                Assert.IsType<LoginView>(Phone.Page);
                // No failed attempt may leave a token behind.
                Assert.True(string.IsNullOrEmpty(Settings.AccessToken));
            }
        }

        [Fact]
        public void PrivacyPolicyDeclineSignsOutAndAcceptSavesTheFlagAndGoesOn()
        {
            Phone.Start();
            // This account has not accepted the policy, so sign-in stops on the policy page.
            Phone.SignIn("mchen", "FirstLogin1");
            var policy = Phone.Shows<PrivacyPolicyViewModel>();
            var token = Settings.AccessToken;
            Assert.Equal("Privacy policy", policy.Name);
            Assert.StartsWith("<h2>Privacy policy</h2>", policy.PrivacyPolicyContent);
            // A policy not yet accepted offers Accept and Decline but no Ok.
            Assert.True(policy.ShowButtons && !policy.ShowOkButton);
            var decline = policy.LocalizationService.Translate(LocalizationKeys.VelvoRix_PrivacyPolicy_Decline);

            // "Ok" on the warning keeps the user on the policy; "Logout" signs out.
            Phone.Tap(decline);
            Phone.Answer(policy.LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.IsType<PrivacyPolicyView>(Phone.Page);
            Phone.Tap(decline);
            Phone.Answer(policy.LocalizationService.Translate(LocalizationKeys.VelvoRix_PageName_Logout));
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            // Logging out from the decline warning ends the session on the server, not only in the
            // app.
            Assert.Equal(HttpStatusCode.Unauthorized, ServerStatus(token));

            Phone.SignIn("mchen", "FirstLogin1");
            policy = Phone.Shows<PrivacyPolicyViewModel>();
            // With the server out of reach, Accept shows the error and can be tapped again.
            Phone.Server.Stop();
            Phone.Tap(policy.LocalizationService.Translate(LocalizationKeys.VelvoRix_PrivacyPolicy_Accept));
            // After the failed Accept the page stays on the policy, so Accept can be tapped again.
            Phone.Answer(Phone.Dialog().Buttons.Single());
            Phone.RestartServer();
            Phone.Tap(policy.LocalizationService.Translate(LocalizationKeys.VelvoRix_PrivacyPolicy_Accept));

            Phone.Shows<SecurityQuestionsViewModel>();
            // The accepted flag is saved in the stored user info before the app moves on to the
            // security questions.
            Assert.True(Phone.StoredUserInfo().PrivacyPolicyAccepted);
        }

        [Fact]
        public void AnAcceptedPolicyNotYetViewedShowsOnlyOkWhichSavesTheViewedFlagAndTheNextSignInSkipsIt()
        {
            Phone.Start();
            // The callback edits the server's seed data, marking the first employee's accepted
            // policy as not yet viewed.
            Phone.RestartServer(data => data["Employees"][0]["UserInfo"]["PrivacyPolicyViewed"] = false);
            Phone.SignIn("jsmith", "Welcome2024!");
            var policy = Phone.Shows<PrivacyPolicyViewModel>();
            Assert.True(policy.ShowOkButton && !policy.ShowButtons);

            Phone.Tap(policy.LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));

            Phone.Shows<HomeViewModel>();
            Assert.True(Phone.StoredUserInfo().PrivacyPolicyViewed);
            // Signs out without the menu by building a login view through the view factory and
            // calling Logout on its view model.
            Phone.Do(() => ((LoginViewModel)Phone.Resolve<IViewFactory>().Resolve<LoginViewModel>().BindingContext).Logout(false));
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            // The viewed flag is now saved, so this sign-in goes straight to the home page.
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
        }

        [Fact]
        public void ResumingAfterMoreThanTwentyMinutesAsleepReturnsToLogin()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var token = Settings.AccessToken;

            Sleep();
            // Going to the background sets the PostFinalizer property, and a resume within the
            // limit clears it again.
            Assert.True((bool)Application.Current.Properties["PostFinalizer"]);
            // Nineteen minutes is under the limit: the page and the token stay as they were.
            Settings.LoginTime = DateTime.UtcNow.AddMinutes(-19);
            Resume();
            Assert.False(Phone.Page is LoginView);
            Assert.Equal(token, Settings.AccessToken);
            Assert.False((bool)Application.Current.Properties["PostFinalizer"]);

            Sleep();
            // Twenty-one minutes is over the limit, so resuming signs out and empties the token.
            Settings.LoginTime = DateTime.UtcNow.AddMinutes(-21);
            Resume();
            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            Assert.Equal("", Settings.AccessToken);
        }

        [Fact]
        public void ARefusedTokenIsRefreshedFromTheStoredCredentialsAndARefusedRefreshSendsToLogin()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var token = Settings.AccessToken;
            // After the restart the server refuses the current token, so the next request must get
            // a new one.
            Phone.RestartServer();

            // Opening About me sends a request with the refused token, and the app signs in again
            // with the stored credentials.
            Open(PageType.AboutMe);

            Phone.Shows<AboutMeViewModel>();
            Assert.NotEqual(token, Settings.AccessToken);
            Assert.Equal(HttpStatusCode.OK, ServerStatus(Settings.AccessToken));

            // The password changed elsewhere: the stored one no longer signs in.
            Phone.RestartServer();
            // It is encrypted with the app's own crypto service so the app can still read it, but
            // the server refuses it and the refresh fails.
            Phone.Do(() => Application.Current.Properties[Constants.EncryptedPassword] = App.CryptoServiceManager.Encrypt("Changed#2024"));
            Open(PageType.Benefits);

            Assert.True(Phone.WaitFor(() => Phone.Page is LoginView));
            Assert.Equal("", Settings.AccessToken);
        }

        private static void Open(PageType pageType)
        {
            // Single fails if no menu entry, or more than one, has this page type.
            var entry = App.MainMenu.MenuItems.Single(x => x.PageType == pageType);
            Phone.Do(() => entry.Command.Execute(entry.Name));
        }

        private static void Sleep()
        {
            // Pause then stop, the order in which an activity goes to the background.
            Phone.Do(() =>
            {
                Phone.Activity.PerformPause();
                Phone.Activity.PerformStop();
            });
        }

        private static void Resume()
        {
            // Restart, start, then resume, the order in which a stopped activity comes back to the
            // front.
            Phone.Do(() =>
            {
                Phone.Activity.PerformRestart();
                Phone.Activity.PerformStart();
                Phone.Activity.PerformResume();
            });
        }

        /// <summary>
        /// What the server answers to this token.
        /// </summary>
        private static HttpStatusCode ServerStatus(string token)
        {
            // Asks the server directly, without the app, so the answer shows only what the server
            // thinks of the token.
            var request = WebRequest.CreateHttp(Phone.BaseUri + "/Employee/GetUserInfo");
            request.Headers["Authorization"] = "Bearer " + token;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode;
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                // GetResponse throws on error statuses such as 401, so the status is taken from
                // the response on the exception. An error with no HTTP response, such as a refused
                // connection, is not caught and fails the test.
                return response.StatusCode;
            }
        }
    }
}
