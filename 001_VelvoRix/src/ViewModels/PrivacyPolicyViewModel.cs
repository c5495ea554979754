/*
 * Shows the privacy policy and records the user's answer: Accept stores acceptance, Ok stores that
 * the policy was viewed, and Decline, after a second prompt, stores refusal and logs out. Content
 * loads on the main thread when the view model is constructed. Static flags choose which buttons
 * appear and are cleared once used, and the static PrivacyPolicyViewed decides whether the
 * instruction text is shown again. After Accept or Ok saves successfully, NavigateToHome picks the
 * next first-login page from the client config and the decoded access token, then removes this
 * page from the stack.
 */
using Autofac;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class PrivacyPolicyViewModel : ViewModelBase
    {
        public string PrivacyPolicyContent { get { return _privacyPolicyContent; } set { _privacyPolicyContent = value; OnPropertyChanged("PrivacyPolicyContent"); } }
        public bool ShowButtons { get { return _showButtons; } set { _showButtons = value; OnPropertyChanged("ShowButtons"); } }
        public bool ShowOkButton { get { return _showOkButton; } set { _showOkButton = value; OnPropertyChanged("ShowOkButton"); } }
        /// <summary>
        /// Public and static, so any code can set these before the page is built;
        /// LoadPrivacyContent reads and clears them, so each one affects only the next load.
        /// </summary>
        public static bool HideButtons { get; set; }
        public static bool HideAcceptButtons { get; set; }

        private string _privacyPolicyContent;
        private bool _showButtons;
        private bool _showOkButton;
        /// <summary>
        /// Static, so it holds across instances; once Accept or Ok has saved, later loads no longer
        /// put the instruction in front of the content.
        /// </summary>
        static bool PrivacyPolicyViewed;
        public IPrivacyPolicyService PrivacyPolicyService { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand DeclineCommand { get; set; }
        public ICommand OkCommand { get; set; }

        public PrivacyPolicyViewModel(INavigationService navigator, IPrivacyPolicyService privacyPolicyService)
        {
            Navigator = navigator;
            PrivacyPolicyService = privacyPolicyService;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_PrivacyPolicy_Header);
            // The IsBusy check drops taps while another command or a load is running. Navigation
            // happens only when the service reports DidSave; otherwise the page stays and no
            // message is shown.
            AcceptCommand = new Command(async () =>
            {
                if (IsBusy) return;
                try {
                    IsBusy = true;
                    if ((await PrivacyPolicyService.SetPrivacyPolicyFlag(new PrivacyPolicyDTO { IsAccepted = true })).DidSave)
                    {
                        PrivacyPolicyViewed = true;
                        await NavigateToHome();
                    }
                    // On an exception IsBusy is reset in the catch below, so later taps on Accept,
                    // Ok or loading still work.
                    IsBusy = false;
                }
                catch(Exception ex) {
                    IsBusy = false;
                    await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                        ex.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
            });
            OkCommand = new Command(async () =>
            {
                if (IsBusy) return;
                try {
                    IsBusy = true;
                    // Records only that the policy was viewed, not that it was accepted; the rest
                    // follows the same steps as Accept.
                    if ((await PrivacyPolicyService.SetPrivacyPolicyViewedFlag(true)).DidSave)
                    {
                        PrivacyPolicyViewed = true;
                        await NavigateToHome();
                    }
                    IsBusy = false;
                }
                catch(Exception ex) {
                    IsBusy = false;
                    await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                        ex.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }

            });
            DeclineCommand = new Command(async () =>
            {                
                try
                {
                    // DisplayAlert returns false for the second (Logout) button, so refusal is
                    // saved only when the user picks it; choosing Ok keeps the page open. This
                    // command neither checks nor sets IsBusy.
                    if (!await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_PrivacyPolicy_ErrorMessage_Title),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_PrivacyPolicy_ErrorMessage),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_PageName_Logout)))
                    {
                        if((await PrivacyPolicyService.SetPrivacyPolicyFlag(new PrivacyPolicyDTO { IsAccepted = false })).DidSave)
                        {
                            var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
                            // The login view model is reached through the BindingContext of the
                            // view that the factory resolves.
                            var loginViewModel = ((viewFactory.Resolve<LoginViewModel>()).BindingContext as LoginViewModel);
                            loginViewModel.Logout(false);
                        }                        
                    }
                }
                catch (Exception ex)
                {
                    await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                        ex.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
            });
            // Loading is queued to the main thread because it sets bound properties and may show
            // an alert.
            Device.BeginInvokeOnMainThread(async () =>{
                await LoadPrivacyContent();
            });
        }

        public async Task LoadPrivacyContent() {
            if (IsBusy) return;
            try
            {
                ShowButtons = true;
                // HideButtons takes priority over HideAcceptButtons. With neither set, Accept and
                // Decline show and ShowOkButton keeps its current value.
                if (HideButtons)//Hiding both buttons
                {
                    ShowButtons = false;
                    ShowOkButton = false;
                    HideButtons = false;
                }
                else if (HideAcceptButtons) {
                    ShowOkButton = true;
                    ShowButtons = false;
                    HideAcceptButtons = false;
                }

                IsBusy = true;
                var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
                var loginView = viewFactory.Resolve<LoginViewModel>();
                var loginMobileInformation = ((loginView.BindingContext as LoginViewModel).GetDecodedAccessToken(Settings.AccessToken));
                Settings.ContentCategory = "PrivacyPolicy";
                var privacyPolicyContent = (await PrivacyPolicyService.GetPrivacyPolicyContent());
                // True when the first-time check is off or the profile is complete; for example,
                // with the check on and the profile incomplete it is false, and the plain content
                // is shown.
                var CheckFirstTimeUser = !App.ClientUiConfig.CheckFirstTimeUser || (App.ClientUiConfig.CheckFirstTimeUser && App.ClientUiConfig.IsProfileComplete);
                if (privacyPolicyContent != null) {
                    // The instruction is put first only when one exists, the first-time test
                    // passes, the token does not show the policy as both accepted and viewed, and
                    // it has not been viewed in this run. For example, "Read this" and "Policy"
                    // give "Read this<br /><br />Policy". When the service returns null, the
                    // content is left as it was.
                    if (string.IsNullOrEmpty(privacyPolicyContent.Instruction) || !CheckFirstTimeUser)
                    {
                        PrivacyPolicyContent = privacyPolicyContent.Content;
                    }
                    else if (loginMobileInformation.IsPrivacyPolicyAccepted && loginMobileInformation.IsPrivacyPolicyViewed) {
                        PrivacyPolicyContent = privacyPolicyContent.Content;
                    }
                    else if (!PrivacyPolicyViewed)
                    {
                        PrivacyPolicyContent = privacyPolicyContent.Instruction + "<br /><br />" + privacyPolicyContent.Content;
                    }
                    else PrivacyPolicyContent = privacyPolicyContent.Content;
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                        ex.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
        }

        /// <summary>
        /// The checks run in a fixed order: incomplete profile, then terms or cookie notice not
        /// accepted, then marketing preference not completed, and finally the biometric step. Each
        /// branch opens the next page before removing this one. When the token decodes to null,
        /// every check but the last fails.
        /// </summary>
        private async Task NavigateToHome(){
            var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
            var loginView = viewFactory.Resolve<LoginViewModel>();
            var loginMobileInformation = ((loginView.BindingContext as LoginViewModel).GetDecodedAccessToken(Settings.AccessToken));
            if (loginMobileInformation != null && App.ClientUiConfig.CheckFirstTimeUser && !App.ClientUiConfig.IsProfileComplete)
            {
                // The question choices are stored in App before the push, so the security
                // questions page can read them.
                App.SecurityQuestionsChoices = await (loginView.BindingContext as LoginViewModel).ResetPasswordService.GetSecurityQuestions();
                await Navigator.PushAsync<FirstTimeLogin.SecurityQuestionsViewModel>();
                Navigator.RemoveFormStack<PrivacyPolicyViewModel>();
            }
            else if(loginMobileInformation != null && ((App.ClientUiConfig.TermsEnabled && !loginMobileInformation.IsTermsAccepted) || (App.ClientUiConfig.CookieNoticeEnabled && !loginMobileInformation.IsCookieNoticeAccepted)))
            {
                await Navigator.PushAsync<FirstTimeLogin.SecuritySettingsViewModel>();
                Navigator.RemoveFormStack<PrivacyPolicyViewModel>();
            } else if (loginMobileInformation != null && App.ClientUiConfig.MarketingPreferenceEnabled && !loginMobileInformation.IsMarketingPreferenceCompleted) 
            {
                await Navigator.PushAsync<FirstTimeLogin.EmployeeBenefitsViewModel>();
                Navigator.RemoveFormStack<PrivacyPolicyViewModel>();
            }
            else 
            {
                // The last step: the fingerprint prompt or home.
                await (loginView.BindingContext as LoginViewModel).BiometricPromptSetup(viewFactory);
                Navigator.RemoveFormStack<PrivacyPolicyViewModel>();
            }
        }
    }
}
