/*
 * Drives the reset-password screen, where the user answers security questions and enters a new
 * password twice. The questions come from App.SecurityInfo in the constructor. Each
 * SecurityQuestion row shares the submit command, so any answer edit, like either password edit,
 * re-queries AreFieldsValid. Typing the new password also rescores it and recolors a five-bar
 * strength meter. Submitting compares the two passwords, then calls the reset service or, when
 * App.IsInValidUser is set, builds escalating failure messages locally. ShowAlertAndRedirect shows
 * the outcome and, on success, clears stored credentials and returns to login.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Localization;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.ResetPassword
{
    public class RPSecurityQuestionsViewModel : LoadViewModel
    {
        private string _newPassword;

        /// <summary>
        /// Strength label bound to the meter; it is a single space when the score is zero.
        /// </summary>
        public string NewPasswordStrength { get; set; }

        private string _confirmNewPassword;
        /// <summary>
        /// Indexed by score minus one; every filled bar takes the color of the overall score, not a
        /// color of its own.
        /// </summary>
        public List<Color> STRENGTH_BAR_COLORS { get; set; } = new List<Color>
            {Color.FromHex("#D91212"),Color.FromHex("#F38116"),Color.FromHex("#F7E512"),Color.FromHex("#74F01F"),Color.FromHex("#57C40C")};

        public Color DEFAULT_BAR_COLOR { get; set; } = Color.FromHex("#EFE8E2");
        public ICommand NavigateToLoginPageCommand { get; set; }
        public ICommand NavigateToConfirmIdentityCommand { get; set; }
        public IResetPasswordService ResetPasswordService { get; set; }
        /// <summary>
        /// Grows by 105 per question in BuildSecurityQuestions.
        /// </summary>
        public int ListViewHeight { get; set; }

        public string NewPassword
        {
            get
            {
                return _newPassword;
            }
            set
            {
                _newPassword = value;

                // A null value skips rescoring and leaves the meter as it was; the command is
                // re-queried either way.
                if (_newPassword != null)
                {
                    UpdatePasswordStrengthBarColors(_newPassword);
                }
                ((Command)NavigateToLoginPageCommand).ChangeCanExecute();
            }
        }

        public string ConfirmNewPassword
        {
            get
            {
                return _confirmNewPassword;
            }
            set
            {
                // Only re-queries the submit command; the meter tracks NewPassword alone.
                _confirmNewPassword = value;
                ((Command)NavigateToLoginPageCommand).ChangeCanExecute();
            }

        }

        public bool HidePassword { get; set; }
        public ICommand ChangeHidePassword { get; set; }
        /// <summary>
        /// A field initializer, so it runs before the constructor body. GetPasswordStrengthIndex
        /// takes the minimum length from its first brace quantifier. It is null when
        /// App.SecurityInfo is null.
        /// </summary>
        public string PASSWORD_VALIDATION_REGEX = App.SecurityInfo?.ClientSecuritySettings.PasswordStrengthOptions;
        public ImageSource EyeIconSource { get; set; }

        public bool HideConfirmPassword { get; set; }
        public ImageSource EyeIconConfirmSource { get; set; }
        public ICommand ChangeHideConfirmPassword { get; set; }
        public bool IsSecurityQuestionsListEmpty => !SecurityQuestionsList.Any();

        /// <summary>
        /// Counts local failures while App.IsInValidUser is set; it starts at 1 and is reset to 1
        /// after any service call.
        /// </summary>
        private int InvalidUserSecurityQuestionsCounter = 1;
        public ObservableCollection<SecurityQuestion> SecurityQuestionsList { get; set; } =
            new ObservableCollection<SecurityQuestion>();

        public ObservableCollection<Color> PasswordStrengthBarColors { get; set; }

        public RPSecurityQuestionsViewModel(INavigationService navigator,
            IResetPasswordService resetPasswordService)
        {
            Navigator = navigator;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_PageName_ResetPassword);
            HidePassword = true;
            HideConfirmPassword = true;
            ResetPasswordService = resetPasswordService;
            // Both eyes start closed to match the hidden password fields.
            EyeIconSource = AppTheme.EyeClosedIconSource;
            EyeIconConfirmSource = AppTheme.EyeClosedIconSource;
            PasswordStrengthBarColors = new ObservableCollection<Color>
            { DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR };

            // The toggled properties are plain auto-properties, so both notifications are raised
            // by hand.
            ChangeHidePassword = new Command(() =>
            {
                HidePassword = !HidePassword;
                EyeIconSource = HidePassword ? AppTheme.EyeClosedIconSource : AppTheme.EyeActiveIconSource;
                OnPropertyChanged(nameof(EyeIconSource));
                OnPropertyChanged(nameof(HidePassword));
            });

            ChangeHideConfirmPassword = new Command(() =>
            {
                HideConfirmPassword = !HideConfirmPassword;
                EyeIconConfirmSource = HideConfirmPassword ? AppTheme.EyeClosedIconSource : AppTheme.EyeActiveIconSource;
                OnPropertyChanged(nameof(EyeIconConfirmSource));
                OnPropertyChanged(nameof(HideConfirmPassword));
            });

            // Created before BuildSecurityQuestions runs, because each row copies this reference
            // and its Answer setter casts it to Command.
            NavigateToLoginPageCommand = new Command(async () => await ResetPassword(), AreFieldsValid);

            NavigateToConfirmIdentityCommand = new Command(() =>
            {
                // The push is started but not awaited.
                Navigator.PushAsync<RPConfirmIdentityViewModel>();
            });
            BuildSecurityQuestions(App.SecurityInfo.SecurityQuestions);

        }

        public bool AreFieldsValid()
        {
            // With no questions the form is never valid. Answers are compared only against the
            // empty string, so whitespace counts as an answer.
            if (SecurityQuestionsList.Any())
            {
                return !SecurityQuestionsList.ToList().Where(element => element.Answer == "").Any() &&
                        NewPassword != null && NewPassword.Length > 0 &&
                        ConfirmNewPassword != null && ConfirmNewPassword.Length > 0;
            }
            return false;
        }


        /// <summary>
        /// A positive score fills bars in place in the existing collection. A zero score replaces
        /// the collection instead: all bars default when the password is empty, or only the first
        /// bar colored when text is present. Both paths end by notifying the colors and the label.
        /// </summary>
        public void UpdatePasswordStrengthBarColors(string password)
        {
            int passwordStrengthIndex = GetPasswordStrengthIndex(password);

            if (passwordStrengthIndex > 0)
            {
                for (int barIndex = 1; barIndex < 6; barIndex++)
                {
                    // For score 3, bars 1 to 3 take STRENGTH_BAR_COLORS[2], bars 4 and 5 the
                    // default color, and the label becomes the Medium text.
                    PasswordStrengthBarColors[barIndex - 1] = barIndex <= passwordStrengthIndex ?
                         STRENGTH_BAR_COLORS[passwordStrengthIndex - 1] : DEFAULT_BAR_COLOR;
                }
                NewPasswordStrength = GetPasswordStrengthByIndex(passwordStrengthIndex);
            }
            else
            {
                if (password == null || password.Length == 0)
                {
                    PasswordStrengthBarColors = new ObservableCollection<Color>
                        { DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR };
                }
                else
                {
                    PasswordStrengthBarColors = new ObservableCollection<Color>
                        { STRENGTH_BAR_COLORS[0], DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR };
                }
                NewPasswordStrength = " ";
            }

            OnPropertyChanged(nameof(PasswordStrengthBarColors));
            OnPropertyChanged(nameof(NewPasswordStrength));
        }

        public int GetPasswordStrengthIndex(string password)
        {
            int result = 0;

            // Takes the text between the first '{' and the first ','; for an option containing
            // "{8," the minimum is 8. The option must have that shape, or Substring or Convert
            // throws.
            string regExValue = PASSWORD_VALIDATION_REGEX.Substring(PASSWORD_VALIDATION_REGEX.IndexOf('{') + 1,
                PASSWORD_VALIDATION_REGEX.IndexOf(',') - PASSWORD_VALIDATION_REGEX.IndexOf('{') - 1);

            // Each of the five checks adds one point, so the score runs from 0 to 5. With a
            // minimum of 8, "Abcdef1!" has 8 characters (+1), a digit (+1), both cases (+1) and a
            // listed symbol (+1), but not more than 12 characters, so it scores 4 (Strong).
            if (password.Length >= Convert.ToInt32(regExValue))
            {
                result++;
            }
            if (Regex.IsMatch(password, @"\d"))
            {
                result++;
            }
            if (Regex.IsMatch(password, @"[a-z]") && Regex.IsMatch(password, @"[A-Z]"))
            {
                result++;
            }
            // Only these symbols count; other punctuation adds nothing.
            if (password.IndexOfAny("!@#$%^&*?_-~()".ToCharArray()) != -1)
            {
                result++;
            }
            // A fixed bonus for length over 12, independent of the configured minimum.
            if (password.Length > 12)
            {
                result++;
            }
            return result;
        }

        /// <summary>
        /// Maps scores 1 to 5 onto localized labels; 0 or any other value gives an empty string.
        /// </summary>
        public string GetPasswordStrengthByIndex(int index)
        {
            switch (index)
            {
                case 1:
                    return LocalizationService.Translate("VelvoRix.ResetPassword.PasswordStrength.VeryWeak");

                case 2:
                    return LocalizationService.Translate("VelvoRix.ResetPassword.PasswordStrength.Weak");

                case 3:
                    return LocalizationService.Translate("VelvoRix.ResetPassword.PasswordStrength.Medium");

                case 4:
                    return LocalizationService.Translate("VelvoRix.ResetPassword.PasswordStrength.Strong");

                case 5:
                    return LocalizationService.Translate("VelvoRix.ResetPassword.PasswordStrength.VeryStrong");

                default:
                    return "";
            }
        }

        public void BuildSecurityQuestions(List<SecurityQuestionDTO> result)
        {
            ListViewHeight = 0;

            // Empties the old instance, which a bound view may still hold, before a new one is
            // assigned and announced.
            SecurityQuestionsList.Clear();
            SecurityQuestionsList = new ObservableCollection<SecurityQuestion>();

            foreach (var element in result)
            {

                // Initializer order matters: NavigateToLoginPageCommand is assigned before Answer,
                // because the Answer setter calls ChangeCanExecute on it.
                SecurityQuestionsList.Add(new SecurityQuestion
                {
                    QuestionID = element.Id,
                    QuestionText = element.QuestionText,
                    NavigateToLoginPageCommand = NavigateToLoginPageCommand,
                    LocalizationService = LocalizationService,
                    Answer = ""
                });
                // A fixed 105 per row, so three questions give a height of 315.
                ListViewHeight += 105;
            }

            OnPropertyChanged(nameof(SecurityQuestionsList));
            OnPropertyChanged(nameof(ListViewHeight));
            // IsSecurityQuestionsListEmpty is computed, so it is refreshed here explicitly.
            OnPropertyChanged(nameof(IsSecurityQuestionsListEmpty));

        }


        public List<SecurityAnswerDTO> CreateAnswerList()
        {
            // One answer per question in list order, keyed by the question's id.
            return SecurityQuestionsList.Select(element => new SecurityAnswerDTO
            {
                AnswerId = element.QuestionID,
                AnswerText = element.Answer
            }).ToList();
        }

        private async Task ResetPassword()
        {
            ResetPasswordResultDTO result = null;
            try
            {
                // Ordinal string comparison; a mismatch only shows an error and sends nothing.
                if (NewPassword == ConfirmNewPassword)
                {
                    IsBusy = true;
                    var answerList = CreateAnswerList();

                    // When App.IsInValidUser is set, the service is never called and failures are
                    // produced locally.
                    if (!App.IsInValidUser)
                    {
                        result = await ResetPasswordService.ResetPassword(answerList, NewPassword);

                        // Known failure codes get a localized message; any other code keeps the
                        // message the service returned.
                        if (result.ResultCode == (int)AuthenticationStatus.InvalidSecurityQA)
                        {
                            result.Message = LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_SecurityQuestions_InvalidSecurityAnswer);
                        }
                        else if (result.ResultCode == (int)AuthenticationStatus.MaximumPasswordAttemptReached)
                        {
                            result.Message = LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_SecurityQuestions_MaximumAttemptWarning);
                        }
                        else if (result.ResultCode == (int)AuthenticationStatus.AccountLockedOnMaxAttempts)
                        {
                            result.Message = LocalizationService.Translate(LocalizationKeys.VelvoRix_SecurityQuestions_ContactCustService);
                        }

                        InvalidUserSecurityQuestionsCounter = 1;
                    }
                    else
                    {

                        // Escalates per attempt: first the invalid-answer text, second the
                        // maximum-attempt warning, third and later the contact-customer-service
                        // text. SuccessFlag stays false, so no redirect follows.
                        if (InvalidUserSecurityQuestionsCounter == 1)
                        {
                            result = new ResetPasswordResultDTO
                            {
                                SuccessFlag = false,
                                Message = LocalizationService.Translate(LocalizationKeys.VelvoRix_SecurityQuestions_InvalidSecurityAnswer)
                            };
                            InvalidUserSecurityQuestionsCounter++;
                        }

                        else if (InvalidUserSecurityQuestionsCounter == 2)
                        {
                            result = new ResetPasswordResultDTO
                            {
                                SuccessFlag = false,
                                Message = LocalizationService.Translate(LocalizationKeys.VelvoRix_SecurityQuestions_MaximumAttemptWarning)
                            };
                            InvalidUserSecurityQuestionsCounter++;
                        }
                        else if (InvalidUserSecurityQuestionsCounter >= 3)
                        {
                            result = new ResetPasswordResultDTO
                            {
                                SuccessFlag = false,
                                Message = LocalizationService.Translate(LocalizationKeys.VelvoRix_SecurityQuestions_ContactCustService)
                            };
                            InvalidUserSecurityQuestionsCounter++;
                        }


                    }
                    // Cleared before the alert because ShowAlertAndRedirect is async void and not
                    // awaited; the finally block clears it again on every path.
                    IsBusy = false;
                    ShowAlertAndRedirect(result);

                }
                else
                {
                    // The alert is shown on the top page of the main page's navigation stack.
                    await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                        LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_Common_Error),
                        LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_ResetPassword_PasswordsNotMatchingError),
                        LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_Common_Ok));
                }
            }
            catch (Exception ex)
            {
               
                // Any exception, including one from the service, is shown as its raw message with
                // an empty title.
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                                "", ex.Message,
                                LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_Common_Ok));
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async void ShowAlertAndRedirect(ResetPasswordResultDTO result)
        {
            // A null result shows nothing.
            if (result != null)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                                "", result.Message,
                                LocalizationService.Translate(Helpers.LocalizationKeys.VelvoRix_Common_Ok));

                // Only on success are the stored username and PIN blanked and login pushed; the
                // stack is cleared after that push completes.
                if (result.SuccessFlag)
                {
                    Settings.Username = "";
                    Settings.PIN = "";
                    await Navigator.PushAsync<LoginViewModel>();
                    Navigator.ClearStack();
                }
            }
        }

        public override Task LoadData()
        {
            // Nothing to load; the questions are built in the constructor.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Row model for one question; each change to Answer re-queries the shared submit command, so
    /// the button's enabled state follows the answers.
    /// </summary>
    public class SecurityQuestion
    {
        public int QuestionID { get; set; }

        public string QuestionText { get; set; }
        private string _answer;

        public ICommand NavigateToLoginPageCommand { get; set; }

        public string Answer
        {
            get
            {
                return _answer;
            }
            set
            {
                _answer = value;
                ((Command)NavigateToLoginPageCommand).ChangeCanExecute();
            }

        }

        /// <summary>
        /// Set from the view model when the row is built.
        /// </summary>
        public ILocalizationService LocalizationService { get; set; }


    }
}
