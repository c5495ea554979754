/*
 * Drives the app's forgot-password flow end to end through the Phone harness. Controls are found
 * by their translated placeholder or text, and each step asserts which view model is bound to the
 * page shown. OpenQuestions takes a user through the name-and-PIN step to the security questions,
 * AnswerAndReset fills the question rows and both password fields, and ResetMessage reads and
 * dismisses the alert that follows. Wrong answers are counted by the server within a test, so the
 * order of ResetMessage calls decides which message each one expects.
 */
using System;
using System.Linq;
using VelvoRix.Helpers;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.ResetPassword;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class ResetPasswordTests
    {
        /// <summary>
        /// Single throws when no Entry or more than one Entry carries that translated placeholder,
        /// so two fields sharing a placeholder would break every lookup that uses this helper.
        /// </summary>
        private static Entry EntryWith(string placeholderKey) =>
            Phone.Elements(Phone.Page).OfType<Entry>().Single(e => e.Placeholder == Phone.T(placeholderKey));

        /// <summary>
        /// Login → forgot password → user name and PIN → submit; returns the questions page.
        /// </summary>
        private static RPSecurityQuestionsViewModel OpenQuestions(string user)
        {
            // The walk starts from Phone.Start, so callers begin on the login page whatever ran
            // before. Shows is called after each navigation, and the last call's result is handed
            // back as the questions view model.
            Phone.Start();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_LoginForm_ForgotPassword));
            Phone.Shows<RPAuthViewModel>();
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ResetPassword_Username), user);
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ResetPassword_PIN), Phone.Pin);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_SubmitButton));
            return Phone.Shows<RPSecurityQuestionsViewModel>();
        }

        /// <summary>
        /// Types the answers into the question rows and the new password twice, then taps reset.
        /// </summary>
        private static void AnswerAndReset(string[] answers, string password, string confirm = null)
        {
            // Question rows are the ListView's templated cells, taken in the same order as
            // answers. An answers array longer than the row list throws on rows[i], and a shorter
            // one leaves the later rows empty.
            var list = Phone.Elements(Phone.Page).OfType<ListView>().Single();
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int i = 0; i < answers.Length; i++)
                Phone.Type(Phone.Elements(rows[i]).OfType<Entry>().Single(), answers[i]);
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ResetPassword_NewPassword), password);
            // With confirm left null the password is typed twice, so a mismatch happens only when
            // a caller passes confirm explicitly.
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ResetPassword_ConfirmNewPassword), confirm ?? password);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_ResetButton));
        }

        /// <summary>
        /// Correct answers for the first test user, in list order; index 0 answers the first-pet
        /// question checked in the success test.
        /// </summary>
        private static readonly string[] JsmithAnswers = { "Rex", "Toronto", "Johnny", "Brown", "Honda" };

        [Fact]
        public void ResettingAForgottenPasswordLetsTheNewPasswordSignIn()
        {
            // Pinning the first question's text and the count of five keeps JsmithAnswers aligned
            // row by row. Row 4, the fifth, is checked for the answer placeholder.
            var vm = OpenQuestions("jsmith");
            Assert.Equal("What was the name of your first pet?", vm.SecurityQuestionsList[0].QuestionText);
            Assert.Equal(5, vm.SecurityQuestionsList.Count);
            var rows = ((ITemplatedItemsView<Cell>)Phone.Elements(Phone.Page).OfType<ListView>().Single()).TemplatedItems;
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_AnswerLabel), Phone.Elements(rows[4]).OfType<Entry>().Single().Placeholder);

            AnswerAndReset(JsmithAnswers, "Sunshine#2025");

            // This message is compared as a literal, not through Phone.T, so a change to the
            // server's wording fails this test and the mismatch test.
            Assert.Equal("Your password has been reset.", Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Phone.Shows<LoginViewModel>();
            // After OK the login page is the only entry on the navigation stack, so going back
            // cannot reenter the reset pages.
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack);
            // The server keeps the new password only: the old one is refused.
            Phone.SignIn("jsmith", "Welcome2024!");
            // The refusal alert is closed with its last button, and the login page must still be
            // bound afterwards.
            Phone.Answer(Phone.Dialog().Buttons.Last());
            Assert.IsType<LoginViewModel>(Phone.Page.BindingContext);
            Phone.SignIn("jsmith", "Sunshine#2025");
            Phone.Shows<HomeViewModel>();
        }

        /// <summary>
        /// Taps reset and returns the message of the alert it shows, answered with OK.
        /// </summary>
        private static string ResetMessage(string[] answers, string password, string confirm = null)
        {
            // The alert is answered with OK before returning, so the next call starts with no
            // dialog open.
            AnswerAndReset(answers, password, confirm);
            var message = Phone.Dialog().Message;
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            return message;
        }

        [Fact]
        public void WrongAnswersAreCountedByTheServerUntilTheResetLocks()
        {
            OpenQuestions("jsmith");
            // Only the first answer differs from the correct set, so a single wrong answer is
            // enough to be counted.
            var wrong = new[] { "Max", "Toronto", "Johnny", "Brown", "Honda" };

            // Three wrong tries in a row give three different messages: invalid answer, then the
            // maximum-attempt warning, then the contact-customer-service message.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_InvalidSecurityAnswer), ResetMessage(wrong, "Sunshine#2025"));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_MaximumAttemptWarning), ResetMessage(wrong, "Sunshine#2025"));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_ContactCustService), ResetMessage(wrong, "Sunshine#2025"));
            // Locked: the right answers are refused too, and the old password still signs in.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_ContactCustService), ResetMessage(JsmithAnswers, "Sunshine#2025"));
            Assert.IsType<RPSecurityQuestionsViewModel>(Phone.Page.BindingContext);
            // Phone.Start returns to the login page from the questions page, where the lock left
            // the user.
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
        }

        [Fact]
        public void AResetTheServerMissesShowsTheErrorAndKeepsTheQuestions()
        {
            OpenQuestions("jsmith");
            // The server stops after the questions have loaded, so only the reset request fails.
            // The alert text is only required to be non-empty.
            Phone.Server.Stop();
            Assert.NotEmpty(ResetMessage(JsmithAnswers, "Sunshine#2025"));
            Assert.IsType<RPSecurityQuestionsViewModel>(Phone.Page.BindingContext);
        }

        [Fact]
        public void PasswordsThatDoNotMatchAreRefusedBeforeAnythingIsSent()
        {
            OpenQuestions("jsmith");
            var reset = Phone.Elements(Phone.Page).OfType<Button>().Single(b => b.Text == Phone.T(LocalizationKeys.VelvoRix_ResetPassword_ResetButton));
            // The reset button starts disabled while every field is empty.
            Assert.False(reset.IsEnabled);

            // The confirmation differs by one character, and the alert is the mismatch error
            // rather than one of the server's answer messages.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_PasswordsNotMatchingError), ResetMessage(JsmithAnswers, "Sunshine#2025", "Sunshine#2026"));
            // Nothing was counted: the first real try succeeds.
            Assert.Equal("Your password has been reset.", ResetMessage(JsmithAnswers, "Sunshine#2025"));
            Phone.Shows<LoginViewModel>();
        }

        [Fact]
        public void AWrongPinOrAnEmptyFieldIsRefusedOnTheFirstStep()
        {
            Phone.Start();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_LoginForm_ForgotPassword));
            Phone.Shows<RPAuthViewModel>();
            // Only the user name is typed, so the PIN is empty on the first submit.
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ResetPassword_Username), "jsmith");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_SubmitButton));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_WrongDataError), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));

            // A PIN other than Phone.Pin gets the same wrong-data error as the empty one, and the
            // page stays on the first step.
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ResetPassword_PIN), "1111");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_SubmitButton));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ResetPassword_WrongDataError), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.IsType<RPAuthViewModel>(Phone.Page.BindingContext);
        }

        [Fact]
        public void AnUnknownUserGetsTheDefaultQuestionsAndTheSameRefusals()
        {
            var vm = OpenQuestions("nobody");
            Assert.True(vm.SecurityQuestionsList.Count > 0);
            // One answer is built per question, so the array length matches the row count whatever
            // list the server returned.
            var answers = vm.SecurityQuestionsList.Select(q => "x").ToArray();

            // An unknown user gets the same three messages, in the same order, as a known user
            // answering wrongly.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_InvalidSecurityAnswer), ResetMessage(answers, "Sunshine#2025"));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_MaximumAttemptWarning), ResetMessage(answers, "Sunshine#2025"));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_ContactCustService), ResetMessage(answers, "Sunshine#2025"));
        }

        [Fact]
        public void ConfirmingBirthDateAndEmployeeNumberSendsBackToSignIn()
        {
            OpenQuestions("mchen");
            // The forgot-answers link is a Label with a tap gesture, not a button, so its first
            // gesture recognizer is fired directly inside Phone.Do instead of through Phone.Tap.
            var link = Phone.Elements(Phone.Page).OfType<Label>().Single(l => l.Text == Phone.T(LocalizationKeys.VelvoRix_SecurityQuestions_ForgotAnswers));
            Phone.Do(() => ((TapGestureRecognizer)link.GestureRecognizers[0]).SendTapped(link));
            Phone.Shows<RPConfirmIdentityViewModel>();
            var date = Phone.Elements(Phone.Page).OfType<DatePicker>().Single();
            Phone.Do(() => date.Date = new DateTime(1990, 9, 30));

            // With the birth date set, the first employee number is refused and the identity page
            // stays bound. The second is accepted, and its prompt leads back to the login page.
            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ConfirmIdentity_EmployeeNumber), "E10001");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ConfirmIdentity_SubmitButton));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ConfirmIdentity_WrongInfoError), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.IsType<RPConfirmIdentityViewModel>(Phone.Page.BindingContext);

            Phone.Type(EntryWith(LocalizationKeys.VelvoRix_ConfirmIdentity_EmployeeNumber), "E10002");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ConfirmIdentity_SubmitButton));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ConfirmIdentity_TempPassPrompt), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Phone.Shows<LoginViewModel>();
        }
    }
}
