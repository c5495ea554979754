/*
 * Drives a first-login user through the whole setup flow on the simulated phone. Each page the app
 * opens is checked, along with what is stored locally and on the stub server. Every test starts
 * with OpenSecurityQuestions, which accepts the privacy policy first. The other helpers each fill
 * the page currently shown and tap its button, so they only work while that page is up. The first
 * test walks the full path to Home and then signs in twice more, while the others check that bad
 * answers and passwords are refused and that the success page moves on by itself.
 */
using System.Linq;
using System.Windows.Input;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.FirstTimeLogin;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    /// <summary>
    /// The first-login user's set-up: questions, new password, terms and cookie notice, contact
    /// preferences and the fingerprint prompt.
    /// </summary>
    public class FirstTimeSetupTests
    {
        /// <summary>
        /// Holds five answers, one per picker and entry on the questions page. SaveAnswers reads
        /// answers[0] to answers[4], so any array passed to it needs at least five items or the
        /// loop throws.
        /// </summary>
        private static readonly string[] Answers = { "Luna", "Vancouver", "Mimi", "Wong", "Toyota" };

        /// <summary>
        /// Signs in with the first-login password. The privacy policy page comes before the
        /// questions and must be accepted, or Shows for the questions page fails.
        /// </summary>
        private static SecurityQuestionsViewModel OpenSecurityQuestions()
        {
            Phone.Start();
            Phone.SignIn("mchen", "FirstLogin1");
            Phone.Shows<PrivacyPolicyViewModel>();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_PrivacyPolicy_Accept));
            return Phone.Shows<SecurityQuestionsViewModel>();
        }

        /// <summary>
        /// Picks the first question still offered in each picker, types the answers and saves.
        /// </summary>
        private static void SaveAnswers(params string[] answers)
        {
            var pickers = Phone.Elements(Phone.Page).OfType<Picker>().ToList();
            var entries = Phone.Elements(Phone.Page).OfType<Entry>().ToList();
            // Clearing every picker first frees all the questions. Each picker's index 0 in the
            // loop below is then chosen from what the earlier pickers left, which gives five
            // different questions, as the first test asserts with Distinct.
            Phone.Do(() => pickers.ForEach(p => p.SelectedIndex = -1));
            for (var i = 0; i < 5; i++)
            {
                // Copied into a local so the lambda holds this picker rather than the loop
                // counter, which is shared by all iterations.
                var picker = pickers[i];
                Phone.Do(() => picker.SelectedIndex = 0);
                // Entries are paired with pickers by page order, so the i-th entry holds the
                // answer to the i-th question.
                Phone.Type(entries[i], answers[i]);
            }
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_Save));
        }

        private static void SavePassword(string password, string confirmation)
        {
            // By page order, the first entry is the new password and the second is its
            // confirmation.
            var entries = Phone.Elements(Phone.Page).OfType<Entry>().ToList();
            Phone.Type(entries[0], password);
            Phone.Type(entries[1], confirmation);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_Save));
        }

        /// <summary>
        /// Taps the view whose tap gesture runs this command.
        /// </summary>
        private static void TapGesture(ICommand command)
        {
            // Matches the command by reference, not by behaviour. First throws if no view on the
            // page carries that command, which fails the calling test.
            var view = Phone.Elements(Phone.Page).OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == command));
            Phone.Do(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().First(g => g.Command == command).SendTapped(view));
        }

        /// <summary>
        /// Opens and reads the terms, ticks them, opens the cookie notice, ticks it and goes on.
        /// </summary>
        private static void AcceptTermsAndCookieNotice(SecuritySettingsViewModel settings)
        {
            // Each document is opened and its text checked before its box is ticked, and Back
            // returns to the settings page after each one. Next is tapped last, after both ticks.
            TapGesture(settings.OpenTermsContentCommand);
            Assert.Contains("Terms and conditions", Phone.Shows<TermsAndConditionsViewModel>().TermsContent);
            Back();
            TapGesture(settings.TermsAcceptedCommand);
            TapGesture(settings.OpenCookieContentCommand);
            Assert.Contains("Cookie notice", Phone.Shows<CookieNoticeViewModel>().CookieContent);
            Back();
            TapGesture(settings.CookieAcceptedCommand);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_Next));
        }

        private static void Back() => Phone.Do(() => Application.Current.MainPage.SendBackButtonPressed());

        private static void SignOutAndIn(string user, string password)
        {
            // Logs out through the login page's view model, resolved from the view factory. It
            // then waits for the login page before signing in again.
            Phone.Do(() => ((LoginViewModel)Phone.Resolve<IViewFactory>().Resolve<LoginViewModel>().BindingContext).Logout(false));
            Phone.Shows<LoginViewModel>();
            Phone.SignIn(user, password);
        }

        [Fact]
        public void FirstLoginUserSetsUpEverythingAndThenSignsInWithTheNewPassword()
        {
            var questions = OpenSecurityQuestions();
            SaveAnswers(Answers);
            var password = Phone.Shows<ChangePasswordViewModel>();
            // The confirmation differs from the password by one character, so the page shows its
            // mismatch error and stays open for a second try.
            SavePassword("Sunrise#2024", "Sunrise#2025");
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_ErrorMessage), password.ErrorMessage);
            SavePassword("Sunrise#2024", "Sunrise#2024");

            Phone.Shows<ChangePasswordSuccessViewModel>();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePasswordSuccess_Start));
            var settings = Phone.Shows<SecuritySettingsViewModel>();
            // Only the terms are ticked here. Next then raises an error dialog, which must be
            // dismissed with OK before the full acceptance below.
            TapGesture(settings.TermsAcceptedCommand);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_Next));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_Error), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            AcceptTermsAndCookieNotice(settings);

            var benefits = Phone.Shows<EmployeeBenefitsViewModel>();
            // Email is preferred by default. The second switch on the page turns on postal mail,
            // and both choices are checked later against the stored preferences.
            Assert.True(benefits.PrefferedEmailChecked);
            var postal = Phone.Elements(Phone.Page).OfType<Switch>().ToList()[1];
            Phone.Do(() => postal.IsToggled = true);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_EmployeeBenefits_Continue));
            Phone.Shows<BiometricPromptViewModel>();
            // Choosing remind later stores FingerprintPrompt as 2, asserted below. Accepting
            // stores 1 and declining stores 0.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FingerprintPrompt_RemindLaterButton));
            Phone.Shows<HomeViewModel>();
            // No setup page is left behind: Home is the only page on the navigation stack.
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack);

            var stored = Phone.StoredUserInfo();
            Assert.True(stored.ProfileCompleted && stored.TermsAccepted && stored.CookieNoticeAccepted && stored.MarketingPreferenceCompleted);
            Assert.Equal(2, stored.FingerprintPrompt);
            var preferences = Phone.Await(Phone.Resolve<IEmployeeBenefitsService>().GetEmployeeContactPreferences);
            Assert.True(preferences.ReceiveEmails && preferences.ReceivePostalMail && !preferences.ReceivePhoneCalls);
            var chosen = new[] { questions.SelectedQuestionItem1, questions.SelectedQuestionItem2, questions.SelectedQuestionItem3,
                questions.SelectedQuestionItem4, questions.SelectedQuestionItem5 }.Select(q => q.QuestionText).ToList();
            // Confirms that SaveAnswers picked five different questions. The next line checks that
            // the server holds the same questions in the same order.
            Assert.Equal(5, chosen.Distinct().Count());
            Assert.Equal(chosen, Phone.Await(Phone.Resolve<IResetPasswordService>().GetSecuritySettingsAndQuestions).SecurityQuestions.Select(q => q.QuestionText));

            // Reminded later, the prompt comes back on the next sign-in; accepted, it does not.
            SignOutAndIn("mchen", "Sunrise#2024");
            Phone.Shows<BiometricPromptViewModel>();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FingerprintPrompt_YesButton));
            Phone.Shows<HomeViewModel>();
            // Accepting turns on the phone-side setting as well as the stored flag.
            Assert.True(Settings.FingerprintAuthenticationEnabled);
            stored = Phone.StoredUserInfo();
            Assert.True(stored.FingerprintPrompt == 1 && stored.FingerprintEnabled == true);
            // With the prompt accepted, this sign-in goes straight to Home without asking again.
            SignOutAndIn("mchen", "Sunrise#2024");
            Phone.Shows<HomeViewModel>();
        }

        [Fact]
        public void AnswersMissingRepeatedOrTooShortAreRefused()
        {
            var vm = OpenSecurityQuestions();

            // An empty third answer gives the required-answer message.
            SaveAnswers("Luna", "Vancouver", "", "Wong", "Toyota");
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_Required), vm.ErrorMessage);
            Assert.True(vm.IsSecurityAnswerValid);

            // Answers 2 to 4 differ only in letter case and count as identical. The flags asserted
            // true are exactly those three entries, while the flags for entries 1 and 5 are false.
            SaveAnswers("Luna", "blue", "Blue", "BLUE", "Toyota");
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_AnswersIdentical), vm.ErrorMessage);
            Assert.True(!vm.IsSecurityAnswerValid1 && vm.IsSecurityAnswerValid2 && vm.IsSecurityAnswerValid3 && vm.IsSecurityAnswerValid4 && !vm.IsSecurityAnswerValid5);

            // A two-letter fifth answer is too short. This time only the fifth flag is raised, so
            // the numbered flags follow whichever entry is in error.
            SaveAnswers("Luna", "Vancouver", "Mimi", "Wong", "VW");
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_LessCharacters), vm.ErrorMessage);
            Assert.True(vm.IsSecurityAnswerValid5 && !vm.IsSecurityAnswerValid1);
            // After three refusals, the questions page is still the one shown.
            Assert.IsType<SecurityQuestionsViewModel>(Phone.Page.BindingContext);
        }

        [Fact]
        public void PasswordsBreakingTheRulesAreRefused()
        {
            OpenSecurityQuestions();
            SaveAnswers(Answers);
            var vm = Phone.Shows<ChangePasswordViewModel>();

            // This password has digits but no upper-case or special character. The number check is
            // met, the other two are not, and the minimum-rules message appears.
            SavePassword("sunrise2024", "sunrise2024");
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_MinimumValidationErrorMessage), vm.ErrorMessage);
            Assert.True(vm.IsPasswordNotValid && vm.NumberValidationChecked && !vm.UpperCaseValidationChecked && !vm.SpecialCharactersValidationChecked);

            // The app's checks pass, the server's length rule does not: its message is shown.
            var tooLong = "Sunrise#2024" + new string('x', 60);
            // The password is 72 characters long, 12 plus 60. The server's refusal text is shown
            // verbatim in a dialog, after which the page stays and the profile is not marked
            // complete.
            SavePassword(tooLong, tooLong);
            Assert.Equal("The new password does not meet the password requirements.", Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.IsType<ChangePasswordViewModel>(Phone.Page.BindingContext);
            Assert.False(Phone.StoredUserInfo().ProfileCompleted);
        }

        [Fact]
        public void SuccessPageMovesOnByItselfAndDecliningTheFingerprintPromptStopsIt()
        {
            OpenSecurityQuestions();
            // A phone on which this user never turned fingerprint sign-in on (the server forgot
            // an earlier test's choice, the phone would not).
            Phone.Do(() => Application.Current.Properties.Remove(Constants.FingerprintAuthenticationEnabled + Settings.Username));
            SaveAnswers(Answers);
            Phone.Shows<ChangePasswordViewModel>();
            // Matching passwords lead to the success page, which is deliberately left untapped
            // here.
            SavePassword("Sunrise#2024", "Sunrise#2024");
            Phone.Shows<ChangePasswordSuccessViewModel>();
            // No tap: the page goes on after five seconds.
            AcceptTermsAndCookieNotice(Phone.Shows<SecuritySettingsViewModel>());
            Phone.Shows<EmployeeBenefitsViewModel>();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FirstTimeLogin_EmployeeBenefits_Continue));
            Phone.Shows<BiometricPromptViewModel>();
            // Declining stores FingerprintPrompt as 0 with fingerprint sign-in off. Because the
            // app property was removed above, the phone-side setting stays off too.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_FingerprintPrompt_NoButton));
            Phone.Shows<HomeViewModel>();
            var stored = Phone.StoredUserInfo();
            Assert.True(stored.FingerprintPrompt == 0 && stored.FingerprintEnabled == false);
            Assert.False(Settings.FingerprintAuthenticationEnabled);

            // A declined prompt is not asked again, so the next sign-in lands on Home.
            SignOutAndIn("mchen", "Sunrise#2024");
            Phone.Shows<HomeViewModel>();
        }
    }
}
