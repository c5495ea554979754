/*
 * Holds app-wide static state and helpers for a Xamarin.Forms app, and decides what happens at
 * start, sleep and resume. A persisted "PostFinalizer" flag in Application.Properties is set true
 * by OnSleep and at the end of each start-up check, and cleared by OnResume; a start that finds it
 * true logs the user out. Start and resume also end the session once more than 20 minutes have
 * passed since Settings.LoginTime, using view models resolved through the Autofac container. The
 * other static helpers format currency and dates from ClientUiConfig and localized patterns, and
 * save biometric settings before reloading user info.
 */
using System;
using Autofac;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System.Globalization;
using System.Linq;
using VelvoRix.Bootstrap;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Home;
using VelvoRix.Infrastructure;
using VelvoRix.Views;
using Xamarin.Forms;
using Settings = VelvoRix.Helpers.Settings;
using VelvoRix.Services;
using VelvoRix.Navigation;
using VelvoRix.Theming;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace VelvoRix
{
    public partial class App : Application
    {
        public static bool IsLandspace { get; set; } = false;
        public static bool IsInValidUser { get; set; } = false;
        public static bool IsLoginBusy { get; set; } = false;
        public static bool IsTraditional { get; set; } = false;
        public static bool IsMarketPlace { get; set; } = false;
        public static bool IsOnline2 { get; set; } = false;
        public static ProvisioningServiceManager ProvisioningServiceManager { get; set; }
        public static CryptoServiceManager CryptoServiceManager { get; set; }
        public static IAuthentificationService AuthentificationService { get; set; }
        public static IMainMenu MainMenu { get; set; } = new MainMenuViewModel();
        public static HomePageMenuViewModel HomePageMenu { get; set; } = new HomePageMenuViewModel();
        public static ILocalizationService LocalizationService { get; set; }
        public static AppTheme Theme { get; set; }
        public static string DisplayPagePath { get; set; }
        public static string DisplayPageName { get; set; }
        public static bool FromNotification { get; set; }
        public static double DisplayScreenHeight = 0;
        public static ResetPasswordAuthResponseDTO SecurityInfo { get; set; }
        public static SecurityChoicesDTO SecurityQuestionsChoices { get; set; }
        public static List<SecurityAnswerDTO> Answers { get; set; }

        /// <summary>
        /// Defaults used until a configuration replaces them; CurrencyFormat is not set here, so
        /// FormatCurrencyFunction sees whatever default the DTO gives it.
        /// </summary>
        public static ClientUIConfigDTO ClientUiConfig { get; set; } = new ClientUIConfigDTO()
        {
            CurrencySymbol = "",
            DateFormat = "yyyy/MM/dd",
            EmployeeIsDisabledDisplay = false,
            EmployeeIsSmokerDisplay = false,
            EmployeeIsVeteranDisplay = false,
            DependantResideWithEmployeeDisplay = false
        };

        public static UserInformationDTO _UserInformationDTO { get; set; } = new UserInformationDTO();

        public App()
        {
            // XAML initialization runs before the bootstrapper, so resources declared in App.xaml
            // already exist when Bootstrapper.Run is given this instance.
            InitializeComponent();
            var bootstrapper = new Bootstrapper(this);
            bootstrapper.Run();
        }

        protected override async void OnStart()
        {
            // The flag check must come first: if the last session ended without a resume clearing
            // the flag, the user is logged out before the session-time check runs.
            await PostFinalizer();
            NavigateUserToLoginPage();
            // Analytics and crash reporting start only after the logout and navigation checks have
            // run.
            AppCenter.Start("android={android-app-secret};" + "ios={ios-app-secret};", typeof(Analytics), typeof(Crashes));
        }

        protected override async void OnSleep()
        {
            // Setting the flag on sleep means a cold start that follows, with no OnResume in
            // between, will log the user out.
            await PostFinalizer(true);
        }

        protected override async void OnResume()
        {
            // Clearing the flag first keeps a normal resume from being treated as an interrupted
            // session.
            await PostFinalizer(false);
            NavigateUserToLoginPage();
            // Within the 20-minute window the user stays signed in and may be sent to the
            // notification page; past it, NavigateUserToLoginPage has already ended the session.
            if (!CalculateLoginTime())
            {
                await NavigateToNotificationPage();
            }
        }
        /// <summary>
        /// On first run the key is only added in memory as false and nothing is logged out; it is
        /// stored by the next SavePropertiesAsync. Later runs read the value, log out when it is
        /// true, and then set and save it as true.
        /// </summary>
        private async Task PostFinalizer()
        {
            bool _enable;

            if (Current.Properties.ContainsKey("PostFinalizer"))
            {
                _enable = (bool)Current.Properties["PostFinalizer"];
            }
            else
            {
                Current.Properties.Add("PostFinalizer", false);
                return;
            }

            if (_enable)
            {
                var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
                LoginViewModel loginVM = viewFactory.Resolve<LoginViewModel>().BindingContext as LoginViewModel;
                loginVM.Logout(true);
            }
            await PostFinalizer(true);
        }

        private async Task PostFinalizer(bool val)
        {
            // Does nothing until the parameterless overload has created the key, so a sleep or
            // resume before the first start check stores nothing.
            if (!Current.Properties.ContainsKey("PostFinalizer"))
                return;

            Current.Properties["PostFinalizer"] = val;

            // Saving persists the flag, so it survives the process being ended while asleep.
            await Current.SavePropertiesAsync();
        }

        public static async Task NavigateToNotificationPage()
        {
            var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
            var loginPageVM = viewFactory.Resolve<LoginViewModel>().BindingContext as LoginViewModel;
            var _SavedUserName = loginPageVM.UserName;
            // The saved user name doubles as a Properties key: navigation happens only when the
            // name is non-empty and an entry under exactly that name exists.
            if (!string.IsNullOrEmpty(_SavedUserName) && Current.Properties.ContainsKey(_SavedUserName))
            {
                var notificationPageVM = viewFactory.Resolve<HomeViewModel>().BindingContext as HomeViewModel;
                await notificationPageVM.NavigateToNotificationPage();
            }
        }

        public static bool CalculateLoginTime()
        {
            // Returns true only when more than 20 minutes have passed, e.g. LoginTime 10:00 and
            // now 10:21 gives 21 > 20 and true, while exactly 20 minutes gives false.
            // Settings.LoginTime must be UTC, since Subtract ignores DateTimeKind and compares it
            // with UtcNow. Any exception counts as not expired.
            bool _AppSessionExpired = false;
            try
            {
                var _DateNow = DateTime.UtcNow;
                double _CalculateTimeSpan = _DateNow.Subtract(Settings.LoginTime).TotalMinutes;
                if (_CalculateTimeSpan > 20)
                {
                    _AppSessionExpired = true;
                }
            }
            catch (Exception)
            {
                _AppSessionExpired = false;
            }
            return _AppSessionExpired;
        }

        public static void NavigateUserToLoginPage()
        {
            try
            {
                // Nothing happens within 20 minutes; past that, a stored access token leads to a
                // full logout, otherwise the user is only taken to the login page. Exceptions are
                // swallowed so the lifecycle callbacks that call this are not interrupted.
                if (CalculateLoginTime())
                {
                    var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
                    var loginPageVM = viewFactory.Resolve<LoginViewModel>();
                    if (!string.IsNullOrWhiteSpace(Settings.AccessToken))
                    {
                        ((LoginViewModel)loginPageVM.BindingContext).Logout(true);
                    }
                    else
                    {
                        ((LoginViewModel)loginPageVM.BindingContext).NavigateToLogin();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static string FormatCurrencyFunction(double Number, string CurrencySymbol)
        {
            try
            {
                string CurrencyFormat = string.Empty;
                string CurrencyGroupSeparator = string.Empty;
                string CurrencyDecimalSeparator = string.Empty;
                CurrencyFormat = App.ClientUiConfig.CurrencyFormat;
                int CurrencyDecimalDigits = 0;

                // Each known pattern sets decimal digits and separators, and an empty pattern uses
                // the 1,234,567.89 style. For example 1234567.891 with "1.234.567,89" gives
                // "1.234.567,89", and with "1,234,567" it rounds to "1,234,568".
                if (CurrencyFormat == "")
                {
                    CurrencyDecimalDigits = 2;
                    CurrencyGroupSeparator = ",";
                    CurrencyDecimalSeparator = ".";
                }
                else if (CurrencyFormat == "1.234.567,89") // #.###,##
                {
                    CurrencyDecimalDigits = 2;
                    CurrencyGroupSeparator = ".";
                    CurrencyDecimalSeparator = ",";
                }
                else if (CurrencyFormat == "1,234,567.89") // #,###.##
                {
                    CurrencyDecimalDigits = 2;
                    CurrencyGroupSeparator = ",";
                    CurrencyDecimalSeparator = ".";
                }
                else if (CurrencyFormat == "1.234.567") // #.###
                {
                    CurrencyDecimalDigits = 0;
                    CurrencyGroupSeparator = ".";
                    CurrencyDecimalSeparator = ",";
                }
                else if (CurrencyFormat == "1,234,567") // #,###
                {
                    CurrencyDecimalDigits = 0;
                    CurrencyGroupSeparator = ",";
                    CurrencyDecimalSeparator = ".";
                }
                else if (CurrencyFormat == "1 234 567,89") // # ### ###,##
                {
                    CurrencyDecimalDigits = 2;
                    CurrencyGroupSeparator = " ";
                    CurrencyDecimalSeparator = ",";
                }
                else if (CurrencyFormat == "1 234 567")
                {
                    CurrencyDecimalDigits = 0;
                    CurrencyGroupSeparator = " ";
                    CurrencyDecimalSeparator = ",";
                }
                //#,##,###.00
                else if (CurrencyFormat == "12,34,567.89")
                {
                    CurrencyDecimalDigits = 2;
                    CurrencyGroupSeparator = ",";
                    CurrencyDecimalSeparator = ".";
                }

                // The invariant format is cloned because the shared instance is read-only, and
                // using it keeps the device culture from affecting the output.
                System.Globalization.NumberFormatInfo nfi = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InvariantCulture.NumberFormat.Clone();
                nfi.CurrencyGroupSeparator = CurrencyGroupSeparator;
                nfi.CurrencyDecimalSeparator = CurrencyDecimalSeparator;
                nfi.CurrencyDecimalDigits = CurrencyDecimalDigits;
                // The symbol is blanked inside the format and prepended afterwards, so with
                // pattern 1 (-$n) the value -5 with symbol "$" and the default style becomes
                // "$-5.00".
                nfi.CurrencySymbol = string.Empty;
                nfi.CurrencyNegativePattern = 1;

                return CurrencySymbol + Number.ToString("C", nfi);
            }
            catch (Exception)
            {
                // Any formatting failure yields an empty string rather than an exception.
                return string.Empty;
            }
        }

        public static string FormatDateFunction(string _FormattedDateTime)
        {
            try
            {
                DateTime MyDateTime;
                MyDateTime = new DateTime();

                // Input with an AM or PM marker keeps a 12-hour clock in the output, and other
                // input uses a 24-hour clock; both are parsed by Convert.ToDateTime under the
                // current culture.
                if (_FormattedDateTime.Contains("PM") || _FormattedDateTime.Contains("AM"))
                {
                    MyDateTime = Convert.ToDateTime(_FormattedDateTime);
                    // The date part comes from the localized pattern as normalized by
                    // SetStandardDateFormat, so "DD/MM/YYYY" gives a final format of "dd/MM/yyyy
                    // hh:mm:ss tt".
                    _FormattedDateTime = MyDateTime.ToString(SetStandardDateFormat(App.LocalizationService.Translate(LocalizationKeys.System_Common_VBDateFormat)) + " hh:mm:ss tt");

                    //eg 15/10/2017 04:18:00 PM 
                }
                else
                {
                    MyDateTime = Convert.ToDateTime(_FormattedDateTime);
                    _FormattedDateTime = MyDateTime.ToString(SetStandardDateFormat(App.LocalizationService.Translate(LocalizationKeys.System_Common_VBDateFormat)) + " HH:mm:ss");

                    //eg 15/10/2017 04:18:00 
                }
            }
            catch (Exception)
            {
            }
            // If parsing or translation throws, the input string is returned unchanged.
            return _FormattedDateTime;
        }

        public static string SetStandardDateFormat(string _Date)
        {
            string _ConvertedDate = string.Empty;
            try
            {
                // Maps a localized date pattern to .NET specifiers: lowercase m becomes month M, D
                // and Y become d and y, and a or A also become y, so "dd/mm/yyyy" turns into
                // "dd/MM/yyyy". A null pattern throws inside the try and yields an empty string.
                _ConvertedDate = _Date.Replace("m", "M").Replace("D", "d").Replace("Y", "y").Replace("a", "y").Replace("A", "y");
            }
            catch (Exception)
            {
            }
            return _ConvertedDate;
        }

        public static async Task<bool> BiomatricAPISetCallAsync(bool _FingerprintEnabled, int _FingerprintPrompt)
        {
            // The prompt setting is saved first, and the enabled setting only if that save reports
            // DidSave. User info is then reloaded, and true comes back only when both saves
            // succeed and the reload completes; any exception, including one from the reload,
            // gives false.
            var _BiometricPromptService = new BiometricPromptService();
            var _BiometricPromptDTO = new BiometricPromptDTO();
            _BiometricPromptDTO.FingerprintEnabled = _FingerprintEnabled;
            _BiometricPromptDTO.FingerprintPrompt = _FingerprintPrompt;
            try
            {
                var _BiometricResponse = await _BiometricPromptService.SetFingerprintPrompt(_BiometricPromptDTO);
                if (_BiometricResponse.DidSave == true)
                {
                    var _BiometricResponse1 = await _BiometricPromptService.SetFingerprintEnabled(_BiometricPromptDTO);
                    if (_BiometricResponse1.DidSave == true)
                    {
                        await GetUserInfoCallAsync();
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public static async Task GetUserInfoCallAsync()
        {
            var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
            var loginPageVM = viewFactory.Resolve<LoginViewModel>();
            ((LoginViewModel)loginPageVM.BindingContext).AddAuthorizationHeaders();
            await ((LoginViewModel)loginPageVM.BindingContext).GetUserInfo();
        }
    }
}
