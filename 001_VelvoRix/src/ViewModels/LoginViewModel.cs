using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Fingerprint;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Theming;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.FirstTimeLogin;
using VelvoRix.ViewModels.Home;
using VelvoRix.ViewModels.ResetPassword;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    /// <summary>
    /// Sign-in page: signs the user in with user name, password and PIN, loads the session data
    /// (client config, translations, user info) and routes to the first unfinished step. Also ends
    /// the session.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        private readonly IAuthentificationService _authentificationService;
        private readonly IEmployeeClientUIConfigService _employeeClientUIConfigService;
        private readonly IUserInformationService _userInformationService;
        private readonly ILogoutUserService _logoutUserService;
        /// <summary>
        /// Single-instance services created before sign-in; they get the token once it exists.
        /// </summary>
        private readonly List<IRestService> _restServices;

        private string _userName;
        private string _password;
        private string _pin;

        public string UserName { get { return _userName; } set { _userName = value; OnPropertyChanged(); } }
        public string Password { get { return _password; } set { _password = value; OnPropertyChanged(); } }
        public string PIN { get { return _pin; } set { _pin = value; OnPropertyChanged(); } }

        public IResetPasswordService ResetPasswordService { get; }

        public ICommand LoginCommand { get; set; }
        public ICommand ForgotPasswordCommand { get; set; }

        public LoginViewModel(INavigationService navigator, IAuthentificationService authentificationService,
            IEmployeeClientUIConfigService employeeClientUIConfigService, IUserInformationService userInformationService,
            ILocalizationService localizationService, ILogoutUserService logoutUserService, IResetPasswordService resetPasswordService,
            IEmployeeInformationService employeeInformationService, IEmployeeDependentsService employeeDependentsService,
            IMaritalStatusesServices maritalStatusesServices, IEmployeeAllocationService employeeAllocationService,
            IEmployeeBeneficiaryService employeeBeneficiaryService, IEmployeeBenefitsMatrixService employeeBenefitsMatrixService,
            IEmployeeBenefitsService employeeBenefitsService, IClaimsService claimsService, ITRSService trsService,
            ITermsAndCookiesService termsAndCookiesService, IPrivacyPolicyService privacyPolicyService,
            INotificationsService notificationsService, ICorrespondenceService correspondenceService,
            IBiometricPromptService biometricPromptService, IHomePageCarouselItemsService homePageCarouselItemsService)
        {
            Navigator = navigator;
            _authentificationService = authentificationService;
            _employeeClientUIConfigService = employeeClientUIConfigService;
            _userInformationService = userInformationService;
            _logoutUserService = logoutUserService;
            ResetPasswordService = resetPasswordService;
            LocalizationService = localizationService;

            _restServices = new List<IRestService>
            {
                employeeClientUIConfigService, userInformationService, logoutUserService, resetPasswordService,
                employeeInformationService, employeeDependentsService, maritalStatusesServices, employeeAllocationService,
                employeeBeneficiaryService, employeeBenefitsMatrixService, employeeBenefitsService, claimsService, trsService,
                termsAndCookiesService, privacyPolicyService, notificationsService, correspondenceService,
                biometricPromptService, (IRestService)homePageCarouselItemsService
            };

            // The last signed-in user is offered again.
            if (Application.Current.Properties.ContainsKey(Constants.LastLoginUsername))
                UserName = (string)Application.Current.Properties[Constants.LastLoginUsername];
            if (Application.Current.Properties.ContainsKey(Constants.LastLoginPin))
                PIN = (string)Application.Current.Properties[Constants.LastLoginPin];

            LoginCommand = new Command(async () => await Login());
            ForgotPasswordCommand = new Command(async () => await Navigator.PushAsync<RPAuthViewModel>());

            // A refresh the server refused ends the session. Application.Current is the subscriber,
            // so only the newest login view model stays subscribed.
            MessagingCenter.Unsubscribe<Application, bool>(Application.Current, "AuthenticationFailed");
            MessagingCenter.Subscribe<Application, bool>(Application.Current, "AuthenticationFailed", async (sender, failed) => await Logout(true));
        }

        private async Task Login()
        {
            if (IsBusy) return;

            string message = null;
            if (string.IsNullOrWhiteSpace(UserName) && string.IsNullOrWhiteSpace(Password))
                message = LocalizationKeys.VelvoRix_LoginForm_EnterUsernameAndPass;
            else if (string.IsNullOrWhiteSpace(UserName))
                message = LocalizationKeys.VelvoRix_LoginForm_EnterUsername;
            else if (string.IsNullOrWhiteSpace(Password))
                message = LocalizationKeys.VelvoRix_LoginForm_EnterPassword;
            else if (string.IsNullOrWhiteSpace(PIN))
                message = LocalizationKeys.VelvoRix_LoginForm_EnterPin;
            if (message != null)
            {
                await ShowError(LocalizationService.Translate(message));
                return;
            }

            try
            {
                IsBusy = true;
                var result = await _authentificationService.Login(new LoginDTO
                {
                    Username = UserName,
                    Password = Password,
                    Pin = PIN,
                    ClientId = Settings.ClientId,
                    ClientSecret = Settings.ClientSecret,
                    GrantType = Settings.GrantType
                });
                if (!await SignedIn(result)) return;

                // Stored as the token refresh and the password reset read them back.
                App.CryptoServiceManager.InitCrypto(Settings.RSAKeyString);
                Settings.Username = Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(UserName));
                Settings.PIN = Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(PIN));
                Application.Current.Properties[Constants.EncryptedPassword] = App.CryptoServiceManager.Encrypt(Password);
                Application.Current.Properties[Constants.LastLoginUsername] = UserName;
                Application.Current.Properties[Constants.LastLoginPin] = PIN;

                await StartSession();
            }
            catch (Exception ex)
            {
                await ShowError(ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs when the login page shows and the last user turned fingerprint sign-in on in
        /// Settings. Recognised: signs in with the token kept for it while it is in time, else with
        /// the stored encrypted credentials. Not recognised or cancelled: the form stays for the
        /// password.
        /// </summary>
        private async Task FingerprintLogin()
        {
            var properties = Application.Current.Properties;
            if (IsBusy || string.IsNullOrEmpty(Settings.Username)
                || !(properties.TryGetValue(Constants.FingerprintAuthenticationEnabled + Settings.Username, out var enabled) && enabled is bool on && on))
                return;
            if (!(await CrossFingerprint.Current.AuthenticateAsync(LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_PlaceYourFinger))).Authenticated)
                return;

            try
            {
                IsBusy = true;
                MessagingCenter.Send(Application.Current, "Fingerprint", true);
                if (properties.TryGetValue(Constants.AccessToken, out var kept) && !string.IsNullOrEmpty(kept as string)
                    && ((DateTime)properties[Constants.LastLogin]).AddSeconds(Convert.ToDouble(properties[Constants.TokenExpiresIn])) > DateTime.UtcNow)
                {
                    Settings.AccessToken = (string)kept;
                    Settings.TokenType = (string)properties[Constants.TokenType];
                    Settings.LoginTime = DateTime.UtcNow;
                }
                else if (!await SignedIn(await _authentificationService.RefreshAuthentificationData()))
                    return;
                await StartSession();
            }
            catch (Exception ex)
            {
                await ShowError(ex.Message);
            }
            finally
            {
                IsBusy = false;
                MessagingCenter.Send(Application.Current, "Fingerprint", false);
            }
        }

        /// <summary>
        /// False when the server refused the sign-in (its error is shown) or answered 503 (null:
        /// the service has already shown the maintenance alert).
        /// </summary>
        private async Task<bool> SignedIn(LoginInformationDTO result)
        {
            if (result == null) return false;
            if (!string.IsNullOrEmpty(result.AccessToken)) return true;
            await ShowError(result.ErrorDescription ?? LocalizationService.Translate(LocalizationKeys.VelvoRix_ResetPassword_WrongDataError));
            return false;
        }

        /// <summary>
        /// With the token in place: loads the session data and routes to the first unfinished step.
        /// </summary>
        private async Task StartSession()
        {
            AddAuthorizationHeaders();
            if (!await GetClientUIConfig()) return;
            await LocalizationService.Initialize(App.ClientUiConfig.Language);
            await GetUserInfo();
            // The password rules that the first-time password change checks against.
            App.SecurityInfo = await ResetPasswordService.GetSecuritySettingsAndQuestions();

            var token = GetDecodedAccessToken(Settings.AccessToken);
            App.IsOnline2 = token != null && token.IsOnline2;
            // Not accepted: Accept/Decline. Accepted but not yet viewed: shown to be read, Ok only.
            if (token != null && (!token.IsPrivacyPolicyAccepted || !token.IsPrivacyPolicyViewed))
            {
                PrivacyPolicyViewModel.HideAcceptButtons = token.IsPrivacyPolicyAccepted;
                await Navigator.PushAsync<PrivacyPolicyViewModel>();
            }
            else
                await NavigateToNextStep(token);
            Password = string.Empty;
        }

        /// <summary>
        /// Same order as after the privacy policy: security questions, terms or cookie notice,
        /// marketing preferences, then the fingerprint prompt or home.
        /// </summary>
        private async Task NavigateToNextStep(LoginInformationMobileDTO token)
        {
            if (token != null && App.ClientUiConfig.CheckFirstTimeUser && !App.ClientUiConfig.IsProfileComplete)
            {
                App.SecurityQuestionsChoices = await ResetPasswordService.GetSecurityQuestions();
                await Navigator.PushAsync<SecurityQuestionsViewModel>();
            }
            else if (token != null && ((App.ClientUiConfig.TermsEnabled && !token.IsTermsAccepted) || (App.ClientUiConfig.CookieNoticeEnabled && !token.IsCookieNoticeAccepted)))
                await Navigator.PushAsync<SecuritySettingsViewModel>();
            else if (token != null && App.ClientUiConfig.MarketingPreferenceEnabled && !token.IsMarketingPreferenceCompleted)
                await Navigator.PushAsync<EmployeeBenefitsViewModel>();
            else
                await BiometricPromptSetup(null);
        }

        private Task ShowError(string message)
        {
            return Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), message,
                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
        }

        /// <summary>
        /// Runs each time the login page shows: after a logout or a reset the form starts without
        /// a password, and the fingerprint is asked for where the last user turned it on.
        /// </summary>
        public Task CheckIfActive()
        {
            Password = string.Empty;
            IsBusy = false;
            // Queued, so that the page has subscribed to the "Fingerprint" message when it runs.
            Device.BeginInvokeOnMainThread(async () => await FingerprintLogin());
            return Task.CompletedTask;
        }

        /// <summary>
        /// Ends the session. sessionEnded: it already ended (expiry, refused token, maintenance),
        /// otherwise the user signs out and the server is told. The token and the authorization
        /// headers are dropped and the login page shows again.
        /// </summary>
        public async Task Logout(bool sessionEnded)
        {
            try
            {
                if (!sessionEnded)
                    await _logoutUserService.LogoutUser();
            }
            catch (Exception)
            {
            }
            _authentificationService.DeleteAuthToken();
            foreach (var service in _restServices)
                service.RemoveAuthorizationHeader();
            NavigateToLogin();
        }

        public void NavigateToLogin()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigator.PushAsync<LoginViewModel>();
                Navigator.ClearStack();
            });
        }

        /// <summary>
        /// Pushes the fingerprint prompt when the client shows it, the device supports it and the
        /// user has not answered it yet or asked to be reminded; otherwise home.
        /// </summary>
        public async Task BiometricPromptSetup(IViewFactory viewFactory)
        {
            var prompt = App._UserInformationDTO.FingerprintPrompt;
            if (App.ClientUiConfig.DisplayFingerprintPrompt && App._UserInformationDTO._IsDeviceFingerprintCompatible
                && (prompt == null || prompt == (int)Constants.BiometricPromptStatus.BiometricPrompt_RemindLater))
                await Navigator.PushAsync<BiometricPromptViewModel>();
            else
                await Navigator.PushAsync<HomeViewModel>();
        }

        public LoginInformationMobileDTO GetDecodedAccessToken(string accessToken)
        {
            return _authentificationService.GetDecodedAccessToken(accessToken);
        }

        public void AddAuthorizationHeaders()
        {
            foreach (var service in _restServices)
                service.AddAuthorizationHeader();
        }

        public async Task GetUserInfo()
        {
            App._UserInformationDTO = await _userInformationService.GetUserInfo() ?? App._UserInformationDTO;
        }

        /// <summary>
        /// Loads the client config, applies and stores its branding for the next start, and
        /// rebuilds the menus. False when the maintenance banner ended the session.
        /// </summary>
        public async Task<bool> GetClientUIConfig()
        {
            var config = await _employeeClientUIConfigService.GetClientUIConfig();
            if (config == null)
            {
                await Logout(true);
                return false;
            }
            App.ClientUiConfig = config;
            Application.Current.Properties[Constants.AppLogoUrl] = Settings.AppLogoUrl = config.MobileAppLogoURL;
            // ThemeCreator also stores the colour scheme that Bootstrapper reads back.
            App.Theme = ThemeCreator.CreateAppTheme(config);
            await MainMenuViewModel.BuildMenus();
            return true;
        }
    }
}
