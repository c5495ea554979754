/*
 * Drives the settings screen: it loads the valid languages, selects the one matching the client
 * config, and switches language when the user picks another. A switch saves the preference,
 * refreshes authentication, reinitialises localisation, and refetches the client UI config through
 * the login view model. It then marks the home view as not loaded and pops to the root page. The
 * fingerprint toggle is stored in Application.Current.Properties under a key made from a constant
 * plus the username, copies or removes stored tokens, syncs the setting to the server, and
 * broadcasts it through MessagingCenter.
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
using VelvoRix.Services;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.SettingsPage;
using VelvoRix.Views;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class SettingsViewModel : SaveViewModel
    {
        public IAuthentificationService AuthentificationService { get; set; }

        private string _selectedLanguage;

        /// <summary>
        /// Kept in step with _selectedLanguage, because setting the type also sets the name.
        /// </summary>
        private UserLanguageTypeDTO _selectedLanguageType;

        public ObservableCollection<UserLanguageTypeDTO> Languages { get; set; }

        public ICommand ChangeLanguageCommand { get; set; }

        public NotificationsSettingsViewModel NotificationsSettings { get; set; } = new NotificationsSettingsViewModel();

        /// <summary>
        /// Ignores null and unchanged values; any real change starts a language switch through the
        /// command.
        /// </summary>
        public string SelectedLanguage
        {
            get => _selectedLanguage;
            set
            {
                if (_selectedLanguage == value) return;
                if (value != null)
                {
                    _selectedLanguage = value;
                    OnPropertyChanged(nameof(SelectedLanguage));
                    ChangeLanguageCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Setting the type also sets SelectedLanguage, which may execute the command as well;
        /// ChangeLanguage's IsBusy check makes the second start return at once.
        /// </summary>
        public UserLanguageTypeDTO SelectedLanguageType
        {
            get => _selectedLanguageType;
            set
            {
                if (_selectedLanguageType == value) return;
                if (value != null)
                {
                    _selectedLanguageType = value;

                    OnPropertyChanged(nameof(SelectedLanguageType));

                    SelectedLanguage = SelectedLanguageType.LanguageName;

                    ChangeLanguageCommand.Execute(null);
                }
            }
        }


        public SettingsViewModel(INavigationService navigator, IAuthentificationService authentification,
            IBiometricPromptService biometricPromptService)
        {
            AuthentificationService = authentification;

            // Reads the field when the command runs, so it always uses the latest selection.
            ChangeLanguageCommand = new Command(async () => { await ChangeLanguage(_selectedLanguage); });
            Navigator = navigator;
            Init(PageType.Settings);
            // The load starts once ChangeLanguageCommand exists, as LoadData can reach the
            // selection setters before its first await returns.
            LoadDataCommand.Execute(null);
        }

        public override void TranslationChanged()
        {
            base.TranslationChanged();
        }

        /// <summary>
        /// Looks up the code by name; an unknown name gives null and a NullReferenceException,
        /// which is shown as an alert. Authentication is refreshed before localisation and the
        /// client config are reloaded.
        /// </summary>
        async Task ChangeLanguage(string language)
        {
            if (IsBusy)
                return;
            try
            {
                IsBusy = true;
                App.ClientUiConfig.Language =
                    Languages.FirstOrDefault(x => x.LanguageName == language)
                        .LanguageCode;

                await LocalizationService.SavePreferredLanguage(App.ClientUiConfig.Language);

                await AuthentificationService.RefreshAuthentificationData();

                await LocalizationService.Initialize(App.ClientUiConfig.Language);

                // Reuses the login view model to add authorisation headers and refetch the client
                // UI config for the new language.
                var page = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>().Resolve<LoginViewModel>();
                (page.BindingContext as LoginViewModel).AddAuthorizationHeaders();
                await (page.BindingContext as LoginViewModel).GetClientUIConfig();

                // Only a HomeView at the root is reset and popped to. Clearing IsDataLoaded before
                // popping makes the home view load again.
                var homeView = Navigator.GetNavigationStack().NavigationStack[0] as HomeView;
                if (homeView != null)
                {
                    (homeView.BindingContext as HomeViewModel).IsDataLoaded = false;
                    (homeView.BindingContext as HomeViewModel).IsBusy = true;

                    await Navigator.PopToRootAsync();
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                    ex.Message,
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
            finally
            {
                IsBusy = false;
            }
        }

        public bool PowersaveMode { get; set; }

        public ICommand TwoFactorAuthenticationCommand { get; set; }

        /// <summary>
        /// Returns true only when the per-user key exists and holds a boolean true.
        /// </summary>
        public bool FingerprintAuthenticationEnabled
        {
            get
            {
                var BytesLStr = UTF8Encoding.UTF8.GetBytes(Helpers.Settings.Username);
                var BytesLExeStr = App.CryptoServiceManager.Decrypt(BytesLStr);
                var BytesLExeStrs = UTF8Encoding.UTF8.GetString(BytesLExeStr, 0, BytesLExeStr.Length);
                return Application.Current.Properties.ContainsKey(Constants.FingerprintAuthenticationEnabled +
                                                                  Helpers.Settings.Username) &&
                       Application.Current.Properties[
                           Constants.FingerprintAuthenticationEnabled + Helpers.Settings.Username] is bool &&
                       (bool)Application.Current.Properties[
                           Constants.FingerprintAuthenticationEnabled + Helpers.Settings.Username];
            }
            set
            {
                // When enabled, the current tokens and the login time are copied into Properties.
                // The server is told only when the stored prompt flag isn't already 1 and the
                // device is compatible, and any exception there is ignored so the local setting
                // still saves.
                App.GetUserInfoCallAsync();
                Application.Current.Properties[
                    Constants.FingerprintAuthenticationEnabled + Helpers.Settings.Username] = value;
                if (value == true)
                {
                    Application.Current.Properties[Constants.AccessToken] = Helpers.Settings.AccessToken;
                    Application.Current.Properties[Constants.TokenType] = Helpers.Settings.TokenType;
                    Application.Current.Properties[Constants.TokenExpiresIn] = Helpers.Settings.TokenExpiresIn;
                    Application.Current.Properties[Constants.LastLogin] = DateTime.UtcNow;
                    try
                    {
                        if (((App._UserInformationDTO.FingerprintPrompt == 1) != true) &&
                            App._UserInformationDTO._IsDeviceFingerprintCompatible)
                        {
                            App.BiomatricAPISetCallAsync(value, 1); //1 means enabled
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // On disable, only the access token and token type are removed; the expiry and
                    // last-login entries stay.
                    if (Application.Current.Properties.ContainsKey(Constants.AccessToken))
                    {
                        Application.Current.Properties.Remove(Constants.AccessToken);
                    }

                    if (Application.Current.Properties.ContainsKey(Constants.TokenType))
                    {
                        Application.Current.Properties.Remove(Constants.TokenType);
                    }

                    try
                    {
                        if (((App._UserInformationDTO.FingerprintPrompt == 0) != true) &&
                            App._UserInformationDTO._IsDeviceFingerprintCompatible)
                        {
                            App.BiomatricAPISetCallAsync(value, 0); //0 means disabled
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                Helpers.Settings.FingerprintAuthenticationEnabled = value;
                // Other parts of the app subscribed to "IsFingerprintEnabled" receive the new
                // value here.
                MessagingCenter.Send(Application.Current, "IsFingerprintEnabled", Helpers.Settings.FingerprintAuthenticationEnabled);
                OnPropertyChanged(nameof(FingerprintAuthenticationEnabled));
            }
        }

        public ICommand ChangePasswordCommand { get; set; }

        public override async Task LoadData()
        {
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                var languages = await LocalizationService.GetValidLanguages();

                // A new collection is created on each load and announced, so the picker rebinds to
                // it.
                Languages = new ObservableCollection<UserLanguageTypeDTO>();

                foreach (var language in languages)
                    Languages.Add(language);

                OnPropertyChanged(nameof(Languages));

                // IsBusy is still true here, so the command these setters execute returns without
                // switching language. If the configured code isn't listed, both stay null, because
                // the setters ignore null.
                SelectedLanguageType =
                    Languages.FirstOrDefault(x => x.LanguageCode == App.ClientUiConfig.Language);
                SelectedLanguage = SelectedLanguageType?.LanguageName;
            }
            catch (Exception e)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                    e.Message,
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        /// Contains no await, so it finishes synchronously after setting the toggle.
        /// </summary>
        public async Task BiometricPromptEnable()
        {
            FingerprintAuthenticationEnabled = true;

            return;
        }

        public async Task BiometricPromptDisable()
        {
            FingerprintAuthenticationEnabled = false;

            return;
        }
    }
}
