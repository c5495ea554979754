/*
 * Tests that go through the app as a user would, using the Phone helpers, and then check what the
 * platform services kept: the encrypted credentials, the Firebase Analytics events and user
 * properties, the claim stored on the replacement server and the provisioning answers. Each
 * analytics count is taken before the step under test, so skipping that many events later leaves
 * only the ones the step logged. Synchronous service calls go through Call, which runs them on the
 * main thread and lets the app settle. Asynchronous ones go through Phone.Await.
 */
using System;
using System.Linq;
using System.Text;
using Firebase.Analytics;
using Newtonsoft.Json.Linq;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Claims;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class PlatformServicesTests
    {
        /// <summary>
        /// The tests read the Events and UserProperties that this instance records.
        /// </summary>
        private static FirebaseAnalytics Analytics => FirebaseAnalytics.GetInstance(null);

        /// <summary>
        /// Turns a stored value back into text with the app's own crypto service, so it can be
        /// compared with what was typed.
        /// </summary>
        private static string Decrypt(byte[] stored) => Encoding.UTF8.GetString(App.CryptoServiceManager.Decrypt(stored));

        /// <summary>
        /// The result is assigned inside the main-thread action, and Phone.Do waits for that action
        /// and for the app to settle before this returns.
        /// </summary>
        private static T Call<T>(Func<T> call)
        {
            var result = default(T);
            Phone.Do(() => result = call());
            return result;
        }

        /// <summary>
        /// Signs jsmith in, opens the claim form from the menu and types a receipt number and an amount.
        /// </summary>
        private static void FillClaim()
        {
            // Start resets the server data and returns to the login page, so each claim is filled
            // from the same seed.
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var entry = App.MainMenu.MenuItems.Single(x => x.PageType == PageType.ClaimSubmit);
            // Runs the menu entry's command directly, with its name as the parameter, instead of
            // tapping through the side menu.
            Phone.Do(() => entry.Command.Execute(entry.Name));
            var vm = Phone.Shows<SubmitClaimViewModel>();
            // The claim page opens with a dialog, and it is dismissed with OK before the form data
            // is waited for.
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.True(Phone.WaitFor(() => vm.SubmitClaimData != null && !vm.IsBusy && !vm.IsDataLoading));
            // The receipt number goes into the third Entry on the page, found by position; the
            // amount goes into the Entry found by name.
            Phone.Type(Phone.Elements(Phone.Page).OfType<Entry>().ElementAt(2), "R-4001");
            Phone.Type(Phone.Page.FindByName<Entry>("SubmitClaimData_ReceiptAmount"), "20");
        }

        [Fact]
        public void SignInStoresCredentialsEncryptedAClaimIsRecordedAndProvisioningAnswers()
        {
            // Counted before sign-in, so the whole flow from sign-in to submit must log exactly
            // one event for Single below to pass.
            var events = Analytics.Events.Count;
            FillClaim();
            // The user name and PIN are kept as encrypted text, and decrypting their UTF-8 bytes
            // gives back what was typed. The password is kept as raw bytes in the application
            // properties.
            Assert.NotEqual("jsmith", Settings.Username);
            Assert.Equal(("jsmith", Phone.Pin), (Decrypt(Encoding.UTF8.GetBytes(Settings.Username)), Decrypt(Encoding.UTF8.GetBytes(Settings.PIN))));
            Assert.Equal("Welcome2024!", Decrypt((byte[])Application.Current.Properties[Constants.EncryptedPassword]));

            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_SubmitSuccess), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Phone.Shows<ClaimsSummaryViewModel>();
            var logged = Analytics.Events.Skip(events).Single();
            Assert.Equal(("Claims", "ClaimsSucess"), (logged.Name, logged.Parameters.GetString(Settings.UserId)));
            // Reads the claim back from the server by flattening each spending account's histories
            // into their records, then picks the record with the typed receipt number; 20 was
            // typed as the amount.
            var stored = Phone.Await(Phone.Resolve<IClaimsService>().GetFSAStatementAndClaimHistory).SelectMany(y => y.EmployeeSpendingAccountClaimHistories)
                .SelectMany(h => h.EmployeeClaimRecords).Single(c => c.ReceiptNumber == "R-4001");
            Assert.Equal(20, stored.ReceiptAmount);

            var provisioning = App.ProvisioningServiceManager;
            // The provisioning calls are passed null for the login and must answer with the seeded
            // employee and tenant.
            var login = Call(() => provisioning.Login(null));
            Assert.True(login.Success, login.Message);
            Assert.Equal((10000, "Demo", "en-us", new Guid("5f0c3a1e-0000-4000-8000-000000000001"), new Guid("00000000-0000-4000-8000-000000010000")),
                (login.EmployeeID, login.EnvironmentType, login.Language, login.Tenant_RecordID, login.Employee_RecordID));
            var config = Call(() => provisioning.GeClientUiConfiguration(null));
            Assert.Equal((true, "$", login.Tenant_RecordID), (config.Success, config.CurrencySymbol, config.Tenant_RecordID));
            // The answer lists the two keys in the opposite order to the request, so the
            // comparison checks order as well as values.
            var strings = Call(() => provisioning.GetCustomResourceStringList(null, "fr-ca", new[] { "VelvoRix.Common.Ok", "VelvoRix.LoginForm.EnterPin" }));
            Assert.Equal(new[] { "VelvoRix.LoginForm.EnterPin=Entrez votre NIP", "VelvoRix.Common.Ok=OK" }, strings.Select(s => s.ResourceStringKey + "=" + s.ResourceStringValue));
            var languages = Call(() => provisioning.GetValidLanguages(null));
            Assert.Equal(new[] { "en-us English", "fr-ca Français (Canada)" }, languages.Select(l => l.LanguageCode + " " + l.LanguageName));
        }

        [Fact]
        public void ARefusedClaimAfterTheServerForgotTheSessionIsRecordedUnderTheDecryptedUser()
        {
            FillClaim();
            var token = Settings.AccessToken;
            // Counted after the form is filled, so only the submit's own event is checked.
            var events = Analytics.Events.Count;
            // Issued tokens are unknown to the restarted server, and jsmith's spending accounts are gone.
            Phone.RestartServer(data => data["Employees"][0]["FSAStatementAndClaimHistory"] = new JArray());

            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
            // The submit meets a token the restarted server does not know, gets a new one and then
            // fails on the missing account. The message is compared as a fixed English text.
            Assert.Equal("The claim could not be saved: the spending account is missing or unknown.", Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            // The token refresh signed in again with the stored user name, password and PIN.
            Assert.NotEqual(token, Settings.AccessToken);
            var logged = Analytics.Events.Skip(events).Single();
            // The event's parameter is keyed by the plain user name, not by the encrypted one that
            // Settings holds.
            Assert.Equal(("Claims", "ClaimsFail"), (logged.Name, logged.Parameters.GetString("jsmith")));
            // The claim form stays shown after the failure.
            Assert.IsType<SubmitClaimViewModel>(Phone.Page.BindingContext);
        }

        [Fact]
        public void WrongServiceCredentialsGetTheServiceFailureNotACrash()
        {
            Phone.Start();
            var employee = new ProvisioningLoginDTO
            {
                UserName = "jsmith",
                Password = "Welcome2024!",
                ServiceCredentials = new ProvisioningServiceCredentialsDTO { UserName = "<service-username>", Password = "<service-password>" }
            };
            // With service credentials the server accepts, both languages come back. After the
            // password is changed, the same calls return empty lists instead of throwing.
            Assert.Equal(2, Call(() => App.ProvisioningServiceManager.GetValidLanguages(employee)).Count);
            employee.ServiceCredentials.Password = "wrong";
            Assert.Empty(Call(() => App.ProvisioningServiceManager.GetValidLanguages(employee)));
            Assert.Empty(Call(() => App.ProvisioningServiceManager.GetCustomResourceStringList(employee, "en-us", null)));
        }

        [Fact]
        public void AnalyticsSendsOnlyCompleteEventsAndDecryptsTheUserProperty()
        {
            Phone.Start();
            // This user's sign-in stops at the privacy policy page, which is far enough to use the
            // analytics helper.
            Phone.SignIn("mchen", "FirstLogin1");
            Phone.Shows<PrivacyPolicyViewModel>();
            var events = Analytics.Events.Count;
            // The event count does not change, so an event with a whitespace-only middle part is
            // not sent.
            Phone.Do(() => AnalyticsHelper.LogEvent("Claims", " ", "ClaimsFail"));
            Assert.Equal(events, Analytics.Events.Count);
            // Settings.Username holds the encrypted name, yet the property holds the plain one.
            // Setting an empty value afterwards leaves the property as it was.
            Phone.Do(() => AnalyticsHelper.SetUserProperty("UserName", Settings.Username));
            Assert.Equal("mchen", Analytics.UserProperties["UserName"]);
            Phone.Do(() => AnalyticsHelper.SetUserProperty("UserName", ""));
            Assert.Equal("mchen", Analytics.UserProperties["UserName"]);
        }
    }
}
