/*
 * Drives the first-login screen where the user picks a new password and submits it with the
 * security answers from the previous screen. Each non-null assignment to NewPassword does three
 * things: it computes a 0–5 strength score, uses it to color five bars and set a localized label,
 * and re-evaluates four checklist flags. ResetPasswordCommand runs ResetPassword, which needs all
 * four flags set and a matching confirmation. It then reads answers and questions from the
 * SecurityQuestionsViewModel bound to a page resolved through the view factory, and saves them
 * with the new password. On a clean save it stores the encrypted password and moves to the success
 * page; otherwise it shows a localized error or the service's first message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.FirstTimeLogin
{
    public class ChangePasswordViewModel : LoadViewModel
    {
        /// <summary>
        /// Password policy, read once when the instance is created. GetPasswordStrengthIndex takes
        /// the minimum length from the text between its first '{' and first ','. It is null when
        /// App.SecurityInfo is null.
        /// </summary>
        public string PASSWORD_VALIDATION_REGEX = App.SecurityInfo?.ClientSecuritySettings.PasswordStrengthOptions;

        private string _newPassword;
        private string _confirmNewPassword;
        private string _minimumCharacterValidation;
        private string _numberValidation;
        private string _upperCaseValidation;
        private string _specialCharactersValidation;
        private bool _minimumCharacterValidationChecked;
        private bool _numberValidationChecked;
        private bool _upperCaseValidationChecked;
        private bool _specialCharactersValidationChecked;
        private string _errorMessage;     
        private bool _isPasswordNotValid;
        private ImageSource _passwordSuccessImage;

        public string NewPasswordStrength { get; set; }

        /// <summary>
        /// Indexed by strength score minus one, so score 1 uses the first color and score 5 the
        /// last. Every lit bar takes the color of the current score, not its own position.
        /// </summary>
        public List<Color> STRENGTH_BAR_COLORS { get; set; } = new List<Color>() {
            Color.FromHex("#D91212"),
            Color.FromHex("#F38116"),
            Color.FromHex("#F7E512"),
            Color.FromHex("#74F01F"),
            Color.FromHex("#57C40C") };

        /// <summary>
        /// Color of unlit bars. Each of the five bar slots holds either this or a
        /// STRENGTH_BAR_COLORS value.
        /// </summary>
        public Color DEFAULT_BAR_COLOR { get; set; } = Color.FromHex("#EFE8E2");

        public IResetPasswordService ResetPasswordService { get; set; }

        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                _newPassword = value;
                // The value is stored even when null, but null raises no notification and skips
                // scoring and validation. ValidatePassword reads NewPassword.Length and would
                // throw on null.
                if(_newPassword != null)
                {
                    UpdatePasswordStrengthBarColors(_newPassword);
                    OnPropertyChanged(nameof(NewPassword));
                    // Runs after the field is stored because ValidatePassword reads NewPassword
                    // rather than taking the value as an argument.
                    ValidatePassword();
                }      
            }
        }

        public string ConfirmNewPassword
        {
            get { return _confirmNewPassword; }
            set
            {
                _confirmNewPassword = value;
                OnPropertyChanged(nameof(ConfirmNewPassword));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
                
            }
        }

        /// <summary>
        /// Set once in the constructor from an embedded resource; setting it raises no change
        /// notification.
        /// </summary>
        public ImageSource PasswordSuccessImage
        {
            get { return _passwordSuccessImage; }
            set { _passwordSuccessImage = value; }
        }

        /// <summary>
        /// True while ErrorMessage should be shown. ResetPassword clears it at the start of each
        /// attempt and sets it when the checklist or the confirmation check fails.
        /// </summary>
        public bool IsPasswordNotValid
        {
            get => _isPasswordNotValid;
            set
            {
                _isPasswordNotValid = value;
                OnPropertyChanged(nameof(IsPasswordNotValid));
      
            }
        }

        public string MinimumCharacterValidation
        {
            get => _minimumCharacterValidation;
            set
            {
                _minimumCharacterValidation = value;
                OnPropertyChanged(nameof(MinimumCharacterValidation));
            }
        }

        public string NumberValidation
        {
            get => _numberValidation;
            set
            {
                _numberValidation = value;
                OnPropertyChanged(nameof(NumberValidation));
            }
        }

        public string UpperCaseValidation
        {
            get => _upperCaseValidation;
            set
            {
                _upperCaseValidation = value;
                OnPropertyChanged(nameof(UpperCaseValidation));
            }
        }

        public string SpecialCharactersValidation
        {
            get => _specialCharactersValidation;
            set
            {
                _specialCharactersValidation = value;
                OnPropertyChanged(nameof(SpecialCharactersValidation));
            }
        }

        /// <summary>
        /// The four *Checked flags are recomputed by ValidatePassword on each non-null NewPassword,
        /// and ResetPassword submits only when all four are true.
        /// </summary>
        public bool MinimumCharacterValidationChecked
        {
            get => _minimumCharacterValidationChecked;
            set
            {
                _minimumCharacterValidationChecked = value;
                OnPropertyChanged(nameof(MinimumCharacterValidationChecked));
            }
        }

        public bool NumberValidationChecked
        {
            get => _numberValidationChecked;
            set
            {
                _numberValidationChecked = value;
                OnPropertyChanged(nameof(NumberValidationChecked));
            }
        }

        public bool UpperCaseValidationChecked
        {
            get => _upperCaseValidationChecked;
            set
            {
                _upperCaseValidationChecked = value;
                OnPropertyChanged(nameof(UpperCaseValidationChecked));
            }
        }

        public bool SpecialCharactersValidationChecked
        {
            get => _specialCharactersValidationChecked;
            set
            {
                _specialCharactersValidationChecked = value;
                OnPropertyChanged(nameof(SpecialCharactersValidationChecked));
            }
        }

        /// <summary>
        /// These hide flags raise no notification themselves, so the toggle commands raise it by
        /// name after flipping them.
        /// </summary>
        public bool HidePassword { get; set; }
        public bool HideConfirmPassword { get; set; }

        public ImageSource EyeIconSource { get; set; }
        public ImageSource EyeIconConfirmSource { get; set; }
        /// <summary>
        /// Holds five entries, one per bar from left to right. UpdatePasswordStrengthBarColors
        /// either edits entries in place or replaces the whole collection.
        /// </summary>
        public ObservableCollection<Color> PasswordStrengthBarColors { get; set; }
        /// <summary>
        /// Localized requirement text split on ';'. Entries 0 to 3 feed the checklist labels in
        /// this order: minimum length, number, case, special character.
        /// </summary>
        public string[] PasswordInstructions { get; set; }

        public ICommand ResetPasswordCommand { get; set; }
        public ICommand ChangeHidePassword { get; set; }
        public ICommand ChangeHideConfirmPassword { get; set; }

        public ChangePasswordViewModel(INavigationService navigator, IResetPasswordService resetPasswordService)
        {
            Navigator = navigator;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_Header);
            HidePassword = true;
            HideConfirmPassword = true;
            ResetPasswordService = resetPasswordService;

            //Icons
            EyeIconSource = AppTheme.EyeClosedIconSource;
            EyeIconConfirmSource = AppTheme.EyeClosedIconSource;

            //Colors for Password Strength Bar 
            PasswordStrengthBarColors = new ObservableCollection<Color>() { DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR };

            // Flips visibility and swaps the eye icon: hidden shows the closed icon, visible shows
            // the active one.
            ChangeHidePassword = new Command(() =>
            {
                HidePassword = !HidePassword;
                EyeIconSource = HidePassword ? AppTheme.EyeClosedIconSource : AppTheme.EyeActiveIconSource;
                OnPropertyChanged("EyeIconSource");
                OnPropertyChanged("HidePassword");
            });

            ChangeHideConfirmPassword = new Command(() =>
            {
                HideConfirmPassword = !HideConfirmPassword;
                EyeIconConfirmSource = HideConfirmPassword ? AppTheme.EyeClosedIconSource : AppTheme.EyeActiveIconSource;
                OnPropertyChanged("EyeIconConfirmSource");
                OnPropertyChanged("HideConfirmPassword");
            });


            SetPasswordInstructions();

            // The body awaits ResetPassword, whose own catch reports failures and whose IsBusy
            // check stops a second submit while a save is in flight.
            ResetPasswordCommand = new Command(async () =>
            {
                await ResetPassword();
            });

            PasswordSuccessImage = ImageSource.FromResource("VelvoRix.Resources.passwordsuccess.png");
        }

        public void SetPasswordInstructions()
        {
            try
            {
                //Password instruction
                PasswordInstructions = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_Requirement).Split(';').ToArray();
                // Split always returns at least one element, so this holds for any translation.
                // With fewer than four parts, indexing throws, the empty catch swallows it, and
                // the labels from that index on stay unset.
                if (PasswordInstructions.Count() > 0)
                {
                    MinimumCharacterValidation = PasswordInstructions[0];
                    NumberValidation = PasswordInstructions[1];
                    UpperCaseValidation = PasswordInstructions[2];
                    SpecialCharactersValidation = PasswordInstructions[3];
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Example with score 3: bars 1 to 3 get STRENGTH_BAR_COLORS[2], bars 4 and 5 get the
        /// default color, and the label becomes the Medium text.
        /// </summary>
        public void UpdatePasswordStrengthBarColors(string password)
        {
            int passwordStrengthIndex = GetPasswordStrengthIndex(password);

            //Loop through the color list and depending on the PasswordStrengthIndex value set the colors of the bars accordingly.
            if(passwordStrengthIndex > 0)
            {
                // i runs from 1 to 5 so it can be compared directly with the 1-based score, and
                // each write goes to slot i - 1.
                for (int i = 1; i < 6; i++)
                {
                    PasswordStrengthBarColors[i - 1] = i <= passwordStrengthIndex ? STRENGTH_BAR_COLORS[passwordStrengthIndex - 1] : DEFAULT_BAR_COLOR;
                }
                NewPasswordStrength = GetPasswordStrengthByIndex(passwordStrengthIndex);
            }
            else
            {
                // Score 0 covers two cases: empty input, and a non-empty password that meets no
                // criterion or whose scoring threw. Only the non-empty case lights the first bar.
                // Because the collection is replaced here rather than edited, the
                // PasswordStrengthBarColors notification below is what updates the view.
                if(password == null || password.Length == 0)
                {
                    PasswordStrengthBarColors = new ObservableCollection<Color>() { DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR };
                }
                else
                {
                    PasswordStrengthBarColors = new ObservableCollection<Color>() { STRENGTH_BAR_COLORS[0], DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR, DEFAULT_BAR_COLOR };
                }
                NewPasswordStrength = " ";
            }

            OnPropertyChanged("PasswordStrengthBarColors");
            OnPropertyChanged("NewPasswordStrength");
        }

        /// <summary>
        /// Adds one point per criterion met, giving 0 to 5. The criteria are: the policy minimum
        /// length, a digit, both an ASCII lower- and upper-case letter, one of the listed special
        /// characters, and more than 12 characters. Example: "Abcdefgh1234!" with a minimum of 8
        /// scores 5, having 13 characters, digits, both cases and '!'.
        /// </summary>
        public int GetPasswordStrengthIndex(string password)
        {
            try
            {
                int strength = 0;

                // For a policy containing "{8," this yields "8". With no policy the result is
                // null, Convert.ToInt32(null) returns 0, and the length point is always awarded.
                // If this text is not a number, Substring or Convert throws and the catch returns
                // 0.
                string pwMinLength = PASSWORD_VALIDATION_REGEX?.Substring(PASSWORD_VALIDATION_REGEX.IndexOf('{') + 1, PASSWORD_VALIDATION_REGEX.IndexOf(',') - PASSWORD_VALIDATION_REGEX.IndexOf('{') - 1);

                // Minimum length from the password policy
                if (password.Length >= Convert.ToInt32(pwMinLength))
                {
                    strength++;
                }

                // At least 1 number
                if (System.Text.RegularExpressions.Regex.IsMatch(password, @"\d"))
                {
                    strength++;
                }

                // Both upper and lower case characters
                if (System.Text.RegularExpressions.Regex.IsMatch(password, @"[a-z]") && System.Text.RegularExpressions.Regex.IsMatch(password, @"[A-Z]"))
                {
                    strength++;
                }

                // At least 1 special character
                if (password.IndexOfAny("!@#$%^&*?_-~()".ToCharArray()) != -1)
                {
                    strength++;
                }

                // Extra point for more than 12 characters
                if (password.Length > 12)
                {
                    strength++;
                }

                return strength;
            }
            catch(Exception e)
            {
                // Any failure, including a null password, scores 0.
                // UpdatePasswordStrengthBarColors treats that score as empty or very weak input.
                return 0;
            }
        }

        /// <summary>
        /// Maps scores 1 to 5 to localized labels from Very Weak to Very Strong; any other value
        /// gives empty text.
        /// </summary>
        public string GetPasswordStrengthByIndex(int index)
        {
            switch (index){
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


        /// <summary>
        /// Recomputes all four flags from scratch, so a criterion that stops being met is unticked.
        /// The length rule here is a fixed 8 characters rather than the policy minimum used by the
        /// strength score, and there is no over-12 rule.
        /// </summary>
        public void ValidatePassword()
        {
            UpperCaseValidationChecked = false;
            NumberValidationChecked = false;
            MinimumCharacterValidationChecked = false;
            SpecialCharactersValidationChecked = false;

            if (NewPassword.Length >= 8)
            {
                MinimumCharacterValidationChecked = true;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(NewPassword, @"\d"))
            {
                NumberValidationChecked = true;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(NewPassword, @"[a-z]") && System.Text.RegularExpressions.Regex.IsMatch(NewPassword, @"[A-Z]"))
            {
                UpperCaseValidationChecked = true;
            }
            if (NewPassword.IndexOfAny("!@#$%^&*?_-~()".ToCharArray()) != -1)
            {
                SpecialCharactersValidationChecked = true;
            }
        }

        /// <summary>
        /// Submits only when all four checklist flags are set and both entries match by ordinal
        /// string equality. Each failed check sets IsPasswordNotValid and a localized message, and
        /// the service is not called.
        /// </summary>
        private async Task ResetPassword()
        {
            try
            {
                // Drops taps while a save is running. IsBusy is set only after both checks pass,
                // so a rejected attempt never leaves it set.
                if (IsBusy)
                {
                    return;
                }
                IsPasswordNotValid = false;

                if(SpecialCharactersValidationChecked && MinimumCharacterValidationChecked && UpperCaseValidationChecked && NumberValidationChecked)
                {

                    if (NewPassword == ConfirmNewPassword)
                    {

                        IsBusy = true;
                        IsPasswordNotValid = false;
                        // Needs at least five answers from the security questions page. With
                        // fewer, indexing throws before the service call and the catch shows the
                        // message.
                        var res = GetAnswers();

                        var updateResult = await ResetPasswordService.SetSecurityChoices(new SaveSecurityInfoDTO
                        {
                            NewPassword = NewPassword,
                            Answer1 = res[0].AnswerText,
                            Answer2 = res[1].AnswerText,
                            Answer3 = res[2].AnswerText,
                            Answer4 = res[3].AnswerText,
                            Answer5 = res[4].AnswerText,
                            Questions = GetSelectedQuestions()
                        });
                        // Reset here on the success path of the await; if the save throws, the
                        // catch resets it.
                        IsBusy = false;

                        // Success needs DidSave plus empty alert and error lists. Any message,
                        // even when DidSave is true, goes to ShowAlertAndRedirect.
                        if (updateResult.DidSave && updateResult.AlertMessages.Count == 0 && updateResult.ErrorMessages.Count == 0)
                        {
                            // Stores the encrypted password twice: as bytes in application
                            // properties, and as the UTF-8 decoding of the encrypted bytes in
                            // Settings.Password. Encrypt is called separately for each use.
                            Application.Current.Properties[Constants.EncryptedPassword] = App.CryptoServiceManager.Encrypt(NewPassword);
                            Settings.Password = Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(NewPassword), 0, App.CryptoServiceManager.Encrypt(NewPassword).Length);
                            // Pushes the success page first, then removes this page and the
                            // security questions page from the navigation stack.
                            await Navigator.PushAsync<ChangePasswordSuccessViewModel>();
                            Navigator.RemoveFormStack<ChangePasswordViewModel>();
                            Navigator.RemoveFormStack<SecurityQuestionsViewModel>();
                        }
                        else
                        {
                            await ShowAlertAndRedirect(updateResult);
                        }
                    }
                    else
                    {
                        IsPasswordNotValid = true;
                        ErrorMessage = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_ErrorMessage);
                    }
                }
                else
                {
                    IsPasswordNotValid = true;
                    ErrorMessage = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_MinimumValidationErrorMessage);
                }
                
            }
            catch (Exception e)
            {
                IsBusy = false;
                // Shows the exception text on whichever page is on top of the main page's
                // navigation stack.
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("", e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
        }

        /// <summary>
        /// Shows only the first error message; with alerts but no errors the first alert is shown.
        /// </summary>
        public async Task ShowAlertAndRedirect(SaveResultTypeDTO result)
        {
            // A null result shows nothing. Otherwise only an alert is shown and navigation is left
            // unchanged.
            if (result != null)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("", result.ErrorMessages.FirstOrDefault() ?? result.AlertMessages.FirstOrDefault(), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }

        }

        /// <summary>
        /// Nothing to load; this view model's state comes from the constructor and user input.
        /// </summary>
        public override Task LoadData()
        {
            return Task.CompletedTask;
        }

        public List<SecurityAnswerDTO> GetAnswers()
        {
            // Reads the answers from the SecurityQuestionsViewModel bound to the page the view
            // factory resolves. If that page is null or its binding context is another type, the
            // member access throws and ResetPassword's catch reports it.
            return (AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>().Resolve<SecurityQuestionsViewModel>()?.BindingContext as SecurityQuestionsViewModel).SecurityAnswerList.ToList();
        }

        public string[] GetSelectedQuestions()
        {
            var page = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>().Resolve<SecurityQuestionsViewModel>();
            // Question order 1 to 5 matches Answer1 to Answer5 in ResetPassword; an item with no
            // selection gives a null entry.
            return new string[]
            {
                (page?.BindingContext as SecurityQuestionsViewModel).SelectedQuestionItem1?.QuestionText,
                (page?.BindingContext as SecurityQuestionsViewModel).SelectedQuestionItem2?.QuestionText,
                (page?.BindingContext as SecurityQuestionsViewModel).SelectedQuestionItem3?.QuestionText,
                (page?.BindingContext as SecurityQuestionsViewModel).SelectedQuestionItem4?.QuestionText,
                (page?.BindingContext as SecurityQuestionsViewModel).SelectedQuestionItem5?.QuestionText
            };
        }

    }
}
