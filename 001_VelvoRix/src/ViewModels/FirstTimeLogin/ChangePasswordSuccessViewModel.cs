/*
 * Shows the confirmation screen after a first-time password change, then moves the user on when
 * the start command runs or when a five-second timer fires. The command and the timer share
 * IsStartClicked and IsTimeCompleted. Whichever runs first sets its flag, and the other then sees
 * a set flag and does nothing, so navigation happens once. NavigateToNextPage reads the decoded
 * access token and the client UI settings to choose the next page, then removes this page from the
 * navigation stack.
 */
using System;
using System.Windows.Input;

using Autofac;

using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.FirstTimeLogin
{
    public class ChangePasswordSuccessViewModel : ViewModelBase
    {
        private FormattedString _successMessage;
        private ImageSource _passwordSuccessImage;

        /// <summary>
        /// Gets or sets the Success Message.
        /// </summary>
        /// <value>
        /// The Success Message.
        /// </value>
        public FormattedString SuccessMessage
        {
            get { return _successMessage; }
            // No change notification is raised here, so the constructor assigns the message before
            // any binding reads it.
            set { _successMessage = value; }
        }

        /// <summary>
        /// Gets or sets the Password Success Image.
        /// </summary>
        /// <value>
        /// The Password Success Image.
        /// </value>
        public ImageSource PasswordSuccessImage
        {
            get { return _passwordSuccessImage; }
            // Like SuccessMessage, this raises no notification, so assigning it after binding
            // would not refresh the view.
            set { _passwordSuccessImage = value; }
        }

        public ChangePasswordSuccessViewModel(INavigationService navigator)
        {
            Navigator = navigator;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePassword_Header);
            // Four spans: the congratulation text in a fixed highlight color, a space, the
            // activation text, and a trailing newline.
            SuccessMessage = new FormattedString()
            {
                Spans = {
                    new Span() { Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePasswordSuccess_CongratsMessage), ForegroundColor = Color.FromHex("#19B52D") },
                    new Span(){Text = " "},
                    new Span() { Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_ChangePasswordSuccess_ActivationMessage) },
                    new Span() { Text = "\n" }
                }
            };
            // Loaded as an embedded resource by manifest name, so the name must match the
            // resource's namespace path in the assembly.
            PasswordSuccessImage = ImageSource.FromResource("VelvoRix.Resources.passwordsuccess.png");
            StartCommand = new Command(async () =>
            {
                if (!IsTimeCompleted && !IsStartClicked)
                {
                    // The flag is set before the await, so a second tap while navigation is
                    // running fails the guard.
                    IsStartClicked = true;
                    await NavigateToNextPage();
                }

            });

            // Returning false makes this a one-shot timer; the navigation itself is posted to the
            // main thread.
            Device.StartTimer(TimeSpan.FromSeconds(5), () =>
            {
                if (!IsStartClicked && !IsTimeCompleted)
                {
                    IsTimeCompleted = true;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await NavigateToNextPage();
                    });
                }
                return false;
            });
        }

        private async System.Threading.Tasks.Task NavigateToNextPage()
        {
            IViewFactory _viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
            // The token is decoded through the login view model from the stored access token. If
            // it comes back null, both checks below are skipped and the flow ends in biometric
            // setup.
            var decodedAccessToken = (_viewFactory.Resolve<LoginViewModel>().BindingContext as LoginViewModel).GetDecodedAccessToken(Settings.AccessToken);

            // Pending terms or cookie-notice acceptance wins over marketing: with terms enabled
            // and not accepted, security settings opens even if marketing preferences are also
            // incomplete.
            if (decodedAccessToken != null && ((App.ClientUiConfig.TermsEnabled && !decodedAccessToken.IsTermsAccepted) || (App.ClientUiConfig.CookieNoticeEnabled && !decodedAccessToken.IsCookieNoticeAccepted)))
            {
                await Navigator.PushAsync<SecuritySettingsViewModel>();
            }
            else if (App.ClientUiConfig.MarketingPreferenceEnabled && decodedAccessToken != null && !decodedAccessToken.IsMarketingPreferenceCompleted)
            {
                await Navigator.PushAsync<EmployeeBenefitsViewModel>();
            }
            else
            {
                await (_viewFactory.Resolve<LoginViewModel>().BindingContext as LoginViewModel).BiometricPromptSetup(_viewFactory);
            }

            // Runs after whichever branch was taken, once its await finishes.
            Navigator.RemoveFormStack<ChangePasswordSuccessViewModel>();
        }

        private bool _isTimeCompleted;

        public bool IsTimeCompleted
        {
            get { return _isTimeCompleted; }
            set
            {
                _isTimeCompleted = value;
                this.OnPropertyChanged(nameof(IsTimeCompleted));
            }
        }

        private bool _isStartClicked;

        public bool IsStartClicked
        {
            get { return _isStartClicked; }
            set
            {
                _isStartClicked = value;
                this.OnPropertyChanged(nameof(IsStartClicked));
            }
        }

        public ICommand StartCommand { get; set; }
    }
}
