using System;
using System.Linq;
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
    /// <summary>
    /// Security Settings View model
    /// </summary>
    /// <seealso cref="VelvoRix.ViewModels.BaseViewModels.ViewModelBase" />
    public class SecuritySettingsViewModel : ViewModelBase
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// The information
        /// </summary>
        FormattedString _information;
        /// <summary>
        /// The terms description
        /// </summary>
        FormattedString _termsDescription;
        /// <summary>
        /// The cookie description
        /// </summary>
        FormattedString _cookieDescription;

        /// <summary>
        /// The terms checked image
        /// </summary>
        ImageSource _termsCheckedImage;
        /// <summary>
        /// The cookie checked image
        /// </summary>
        ImageSource _cookieCheckedImage;
        /// <summary>
        /// The is terms accepted
        /// </summary>
        bool _isTermsAccepted;
        /// <summary>
        /// The is cookie accepted
        /// </summary>
        bool _isCookieAccepted;

        /// <summary>
        /// The last login date
        /// </summary>
        string _lastLoginDate;
        /// <summary>
        /// The terms content
        /// </summary>
        string _termsContent;
        /// <summary>
        /// The cookie content
        /// </summary>
        string _cookieContent;

        /// <summary>
        /// The is terms enabled
        /// </summary>
        bool _isTermsEnabled;
        /// <summary>
        /// The is cookie policy enabled
        /// </summary>
        bool _isCookiePolicyEnabled;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Gets or sets the information.
        /// </summary>
        /// <value>
        /// The information.
        /// </value>
        public FormattedString Information
        {
            // Raises no change notice. The constructor sets it once, before binding, and it is not
            // replaced afterwards.
            get
            {
                return _information;
            }
            set
            {
                _information = value;
            }
        }

        /// <summary>
        /// Gets or sets the terms description.
        /// </summary>
        /// <value>
        /// The terms description.
        /// </value>
        public FormattedString TermsDescription
        {
            get
            {
                return _termsDescription;
            }
            set
            {
                _termsDescription = value;
            }
        }

        /// <summary>
        /// Gets or sets the cookie description.
        /// </summary>
        /// <value>
        /// The cookie description.
        /// </value>
        public FormattedString CookieDescription
        {
            get
            {
                return _cookieDescription;
            }
            set
            {
                _cookieDescription = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is terms accepted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is terms accepted; otherwise, <c>false</c>.
        /// </value>
        public bool IsTermsAccepted
        {
            get { return _isTermsAccepted; }
            set
            {
                // This flag and the checked image below are changed together by
                // TermsAcceptedCommand and must stay in step. Setting only one leaves the checkbox
                // showing the wrong state.
                _isTermsAccepted = value;
                OnPropertyChanged(nameof(IsTermsAccepted));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is cookie accepted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is cookie accepted; otherwise, <c>false</c>.
        /// </value>
        public bool IsCookieAccepted
        {
            get { return _isCookieAccepted; }
            set
            {
                _isCookieAccepted = value;
                OnPropertyChanged(nameof(IsCookieAccepted));
            }
        }

        /// <summary>
        /// Gets or sets the cookie checked image.
        /// </summary>
        /// <value>
        /// The cookie checked image.
        /// </value>
        public ImageSource CookieCheckedImage
        {
            get { return _cookieCheckedImage; }
            set
            {
                _cookieCheckedImage = value;
                OnPropertyChanged(nameof(CookieCheckedImage));
            }
        }

        /// <summary>
        /// Gets or sets the terms checked image.
        /// </summary>
        /// <value>
        /// The terms checked image.
        /// </value>
        public ImageSource TermsCheckedImage
        {
            get { return _termsCheckedImage; }
            set
            {
                _termsCheckedImage = value;
                OnPropertyChanged(nameof(TermsCheckedImage));
            }
        }

        /// <summary>
        /// Gets or sets the last login date.
        /// </summary>
        /// <value>
        /// The last login date.
        /// </value>
        public string LastLoginDate
        {
            get => _lastLoginDate;
            set
            {
                _lastLoginDate = value;

                OnPropertyChanged(nameof(LastLoginDate));
            }
        }

        /// <summary>
        /// Gets or sets the terms content.
        /// </summary>
        /// <value>
        /// The terms content.
        /// </value>
        public string TermsContent
        {
            get { return _termsContent; }
            set
            {
                _termsContent = value;
                OnPropertyChanged(nameof(TermsContent));
            }
        }

        /// <summary>
        /// Gets or sets the content of the cookie.
        /// </summary>
        /// <value>
        /// The content of the cookie.
        /// </value>
        public string CookieContent
        {
            get { return _cookieContent; }
            set
            {
                _cookieContent = value;
                OnPropertyChanged(nameof(CookieContent));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is terms enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is terms enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsTermsEnabled
        {
            // Set to true by LoadData only when terms are configured and the token does not show
            // them as accepted. It gates both the toggle and opening the terms page.
            get { return _isTermsEnabled; }
            set
            {
                _isTermsEnabled = value;
                OnPropertyChanged(nameof(IsTermsEnabled));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is cookie policy enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is cookie policy enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsCookiePolicyEnabled
        {
            // Set to true by LoadData only when the cookie notice is configured and the token does
            // not show it as accepted.
            get { return _isCookiePolicyEnabled; }
            set
            {
                _isCookiePolicyEnabled = value;
                OnPropertyChanged(nameof(IsCookiePolicyEnabled));
            }
        }

        /// <summary>
        /// Gets or sets the terms and cookies service.
        /// </summary>
        /// <value>
        /// The terms and cookies service.
        /// </value>
        public ITermsAndCookiesService TermsAndCookiesService { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is check box enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is check box enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsCheckBoxEnabled { get; set; }
        /// <summary>
        /// Gets or sets the cookie accepted command.
        /// </summary>
        /// <value>
        /// The cookie accepted command.
        /// </value>
        public ICommand CookieAcceptedCommand { get; set; }
        /// <summary>
        /// Gets or sets the terms accepted command.
        /// </summary>
        /// <value>
        /// The terms accepted command.
        /// </value>
        public ICommand TermsAcceptedCommand { get; set; }
        /// <summary>
        /// Gets or sets the save command.
        /// </summary>
        /// <value>
        /// The save command.
        /// </value>
        public ICommand SaveCommand { get; set; }
        /// <summary>
        /// Gets or sets the open cookie content command.
        /// </summary>
        /// <value>
        /// The open cookie content command.
        /// </value>
        public ICommand OpenCookieContentCommand { get; set; }
        /// <summary>
        /// Gets or sets the open terms content command.
        /// </summary>
        /// <value>
        /// The open terms content command.
        /// </value>
        public ICommand OpenTermsContentCommand { get; set; }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="SecuritySettingsViewModel"/> class.
        /// </summary>
        /// <param name="navigator">The navigator.</param>
        /// <param name="termsAndCookiesService">The terms and cookies service.</param>
        public SecuritySettingsViewModel(INavigationService navigator, ITermsAndCookiesService termsAndCookiesService) : base()
        {
            Navigator = navigator;
            TermsAndCookiesService = termsAndCookiesService;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_Header);

            // The last login time is read from Application.Current.Properties when present, and is
            // cast directly to DateTime. Any other stored type throws here, in the constructor.
            if (Application.Current.Properties != null && Application.Current.Properties.Count > 0 &&
                Application.Current.Properties.ContainsKey(Constants.LastLogin))
            {
                var date = (DateTime)Application.Current.Properties[Constants.LastLogin];
                // Only the date part is shown, in day/month/year form, for example "05/03/2024".
                // Without a stored login, today's UTC date is used.
                LastLoginDate = date.Date.ToString("dd/MM/yyyy");
            }
            else
            {
                LastLoginDate = DateTime.UtcNow.Date.ToString("dd/MM/yyyy");
            }

            // The date is a separate span so it can be coloured black on its own within the
            // surrounding text.
            Information = new FormattedString
            {

                Spans = {
                   new Span{ Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_LoginInformation) },
                   new Span{ Text = " "},
                   new Span{ Text = LastLoginDate,ForegroundColor = Color.Black },
                   new Span{ Text = " ." },
                   new Span{ Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_TermsInformation) }

                    }
            };

            CookieDescription = new FormattedString
            {
                Spans = {
                    new Span{ Text = LocalizationService.Translate (LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_CookieDescription) },
                    new Span{ Text = " " },
                    new Span{ Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_CookieLink ), ForegroundColor = Color.Red }
                }
            };

            TermsDescription = new FormattedString
            {
                Spans = {
                    new Span{ Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_TermsDescription) },
                    new Span{ Text = " " },
                    new Span{ Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_TermsLink), ForegroundColor = Color.Red }
                }
            };

            // Both checkboxes start unchecked. LoadData swaps in the active image for anything the
            // token shows as already accepted.
            CookieCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checked.png");
            TermsCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checked.png");

            CookieAcceptedCommand = new Command(() =>
            {
                // The toggle does nothing once the cookie notice is disabled, including when the
                // token shows it as already accepted, so an earlier acceptance cannot be cleared
                // here.
                if (IsCookiePolicyEnabled)
                {
                    IsCookieAccepted = !IsCookieAccepted;

                    if (IsCookieAccepted)
                    {
                        CookieCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checkedactive.png");
                    }
                    else
                    {
                        CookieCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checked.png");
                    }
                }
            });

            TermsAcceptedCommand = new Command(() =>
            {
                // Terms can only be ticked after the terms page has been opened, which sets
                // IsCheckBoxEnabled.
                if (IsTermsEnabled && IsCheckBoxEnabled)
                {
                    IsTermsAccepted = !IsTermsAccepted;

                    if (IsTermsAccepted)
                    {
                        TermsCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checkedactive.png");
                    }
                    else
                    {
                        TermsCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checked.png");
                    }
                }
            });

            SaveCommand = new Command(async () =>
            {
                // IsBusy blocks a second save while the first request is still running.
                if (IsBusy)
                    return;

                try
                {
                    // Saving is allowed when every enabled item has been accepted: cookies alone
                    // if terms are off, terms alone if cookies are off, or both. When both are
                    // disabled and neither is ticked, none of these holds and the error alert is
                    // shown.
                    if ((!IsTermsEnabled && IsCookieAccepted) || (!IsCookiePolicyEnabled && IsTermsAccepted) || (IsCookieAccepted && IsTermsAccepted))
                    {
                        IsBusy = true;
                        // The DTO sends the ticked state of each checkbox, not whether that item
                        // is enabled.
                        var AcceptedFlag = await TermsAndCookiesService.SetTermsAndCookiesAccepted(new TermsAndCookieNoticeDTO
                        {
                            TermsEnabled = IsTermsAccepted,
                            CookieNoticeEnabled = IsCookieAccepted
                        });
                        if (AcceptedFlag.DidSave)
                        {
                            var viewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
                            var modelView = viewFactory.Resolve<LoginViewModel>();
                            // The access token is decoded through a LoginViewModel resolved from
                            // the container, not through this view model.
                            var decodedData = (modelView.BindingContext as LoginViewModel).GetDecodedAccessToken(Settings.AccessToken);
                            // The benefits page is pushed only when marketing preferences are on
                            // and the token says they are not done yet. Otherwise the biometric
                            // prompt setup runs.
                            if (App.ClientUiConfig.MarketingPreferenceEnabled && decodedData != null && !decodedData.IsMarketingPreferenceCompleted)
                            {
                                await Navigator.PushAsync<EmployeeBenefitsViewModel>();
                            }
                            else
                            {
                                await (viewFactory.Resolve<LoginViewModel>().BindingContext as LoginViewModel).BiometricPromptSetup(viewFactory);
                            }

                            // This page is removed after the next page has been pushed, so back
                            // navigation skips it.
                            Navigator.RemoveFormStack<SecuritySettingsViewModel>();

                        }
                        // When the save is not confirmed, the flag is still reset so the user can
                        // try again.
                        IsBusy = false;
                    }
                    else
                    {

                        //To display the alert message 
                        await Application.Current.MainPage.Navigation.NavigationStack.Last()
                       .DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                                     LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_Error),
                                     LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                    }
                }
                catch (Exception)
                {
                    // An exception only clears the busy flag. No error is shown to the user.
                    IsBusy = false;
                }
            });

            OpenCookieContentCommand = new Command(async () =>
            {
                if (IsCookiePolicyEnabled)
                {
                    // Content is assigned after the push completes. The page raises a change
                    // notice for it, so the text still appears once set.
                    var ViewModel = await Navigator.PushAsync<CookieNoticeViewModel>();
                    ViewModel.CookieContent = CookieContent;
                }
            });

            OpenTermsContentCommand = new Command(async () =>
            {
                if (IsTermsEnabled)
                {
                    var ViewModel = await Navigator.PushAsync<TermsAndConditionsViewModel>();
                    ViewModel.TermsContent = TermsContent;
                    // Opening the terms page is what unlocks the terms checkbox.
                    IsCheckBoxEnabled = true;
                }
            });

            // LoadData is queued on the main thread rather than awaited, so the constructor
            // returns before the content and enabled flags are set.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await LoadData();

            });
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <returns></returns>
        async System.Threading.Tasks.Task LoadData()
        {
            // Shares IsBusy with SaveCommand, so a save that is already running would skip loading
            // entirely.
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;

                TermsContent = await TermsAndCookiesService.GetTermsAndConditionsContent();

                // The setting is changed before the cookie request. GetCookieNoticeContent may
                // read it, so this order must stay.
                Settings.ContentCategory = "CookieNotice";
                var cookieData = await TermsAndCookiesService.GetCookieNoticeContent();

                // A null result leaves the cookie content unset.
                if (cookieData != null)
                {
                    CookieContent = cookieData.Content;
                }

                var viewFactory = AutofacConfig.GetConfiguredContainer()
                        .Resolve<IViewFactory>();
                var modelView = viewFactory.Resolve<LoginViewModel>();
                var decodedData = (modelView.BindingContext as LoginViewModel).GetDecodedAccessToken(Settings.AccessToken);

                // When the token cannot be decoded, both items stay disabled. The save condition
                // then cannot be met, and saving always shows the error alert.
                if (decodedData != null)
                {
                    IsTermsEnabled = true;
                    IsCookiePolicyEnabled = true;

                    // The terms are disabled when the client configuration turns them off or the
                    // token already records them as accepted.
                    if (!App.ClientUiConfig.TermsEnabled || decodedData.IsTermsAccepted)
                    {
                        IsTermsEnabled = false;
                    }

                    if (!App.ClientUiConfig.CookieNoticeEnabled || decodedData.IsCookieNoticeAccepted)
                    {
                        IsCookiePolicyEnabled = false;
                    }

                    // Previously accepted items show as checked even though their acceptance flag
                    // stays false.
                    if (decodedData.IsCookieNoticeAccepted)
                    {
                        CookieCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checkedactive.png");
                    }

                    if (decodedData.IsTermsAccepted)
                    {
                        TermsCheckedImage = ImageSource.FromResource("VelvoRix.Resources.checkedactive.png");
                    }
                }

                IsBusy = false;
            }
            catch (Exception ex)
            {
                // Any failure leaves both items disabled, clears the busy flag and shows an error alert.
                IsBusy = false;
                await Application.Current.MainPage.Navigation.NavigationStack.Last()
                       .DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                                     ex.Message,
                                     LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
        }
        #endregion
    }

}
