/*
 * Runs the first-login contact-preferences step: three checkboxes start from App.ClientUiConfig
 * defaults, and ContinueCommand saves them. Saving takes two service calls, first the preferences,
 * then a marketing-preference completion flag for the current employee record. Only when both
 * report success does it resolve the login view model, await its biometric prompt setup and remove
 * this page from the stack. If either call reports failure the page stays with no message;
 * exceptions show a localized error alert with the exception text.
 */
using System;
using System.Linq;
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
    public class EmployeeBenefitsViewModel : ViewModelBase
    {
        /// <summary>
        /// Built once in the constructor as the localized message, a blank line, then the
        /// description; setting it raises no change notification.
        /// </summary>
        private FormattedString _benefitsMessage;
        private bool _prefferedEmailChecked;
        private bool _postalAddressChecked;
        private bool _prefferedNumberChecked;

        public FormattedString BenefitsMessage
        {
            get { return _benefitsMessage; }
            set
            {
                _benefitsMessage = value;
            }
        }

        public bool PrefferedEmailChecked
        {
            get => _prefferedEmailChecked;
            set
            {
                _prefferedEmailChecked = value;
                OnPropertyChanged(nameof(PrefferedEmailChecked));
            }
        }

        public bool PostalAddressChecked
        {
            get => _postalAddressChecked;
            set
            {
                _postalAddressChecked = value;
                OnPropertyChanged(nameof(PostalAddressChecked));
            }
        }

        public bool PrefferedNumberChecked
        {
            get => _prefferedNumberChecked;
            set
            {
                _prefferedNumberChecked = value;
                OnPropertyChanged(nameof(PrefferedNumberChecked));
            }
        }

        public IEmployeeBenefitsService EmployeeBenefitsServices { get; set; }

        /// <summary>
        /// Rebuilt on every Continue from the current checkbox values.
        /// </summary>
        public ContactPreferencesDTO EmployeeContactPreferences { get; set; }


        public ICommand ContinueCommand { get; set; }



        public EmployeeBenefitsViewModel(INavigationService navigator, IEmployeeBenefitsService employeeBenefitsServices)
        {
            Navigator = navigator;
            EmployeeBenefitsServices = employeeBenefitsServices;

            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_EmployeeBenefits_Header);
            BenefitsMessage = new FormattedString
            {
                Spans = {
                    new Span { Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_EmployeeBenefits_Message) },
                    new Span { Text = "\n\n" },
                    new Span { Text = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_EmployeeBenefits_Description) }
                }
            };


            ContinueCommand = new Command(async () =>
            {
                // Drops taps while a save is running.
                if (IsBusy)
                {
                    return;
                }
                try
                {
                    EmployeeContactPreferences = new ContactPreferencesDTO();

                    EmployeeContactPreferences.ReceiveEmails = PrefferedEmailChecked;
                    EmployeeContactPreferences.ReceivePhoneCalls = PrefferedNumberChecked;
                    EmployeeContactPreferences.ReceivePostalMail = PostalAddressChecked;

                    // Set after the DTO is built, so a second tap during the awaits below returns
                    // early.
                    IsBusy = true;

                    var saveResult = await EmployeeBenefitsServices.SaveEmployeeContactPreferences(EmployeeContactPreferences);
                    // If the save is not completed, the command skips the completion call and ends
                    // with IsBusy cleared and no message.
                    if (saveResult.IsCompleted)
                    {
                        var closeModel = await EmployeeBenefitsServices.SetMarketingPreferenceCompleted(new MarketingPreferenceDTO {
                                Employee_RecordID = App.ClientUiConfig.Employee_RecordID,
                                IsCompleted = true,
                            });
                        // A false SuccessFlag leaves the user on this page with no message.
                        if (closeModel.SuccessFlag)
                        {
                            // Resolves the login page through the view factory twice; the
                            // biometric setup awaited comes from the second page's binding
                            // context, and this page is removed only after that setup finishes.
                            var ViewFactory = AutofacConfig.GetConfiguredContainer().Resolve<IViewFactory>();
                            ViewFactory.Resolve<LoginViewModel>();
                            await (ViewFactory.Resolve<LoginViewModel>().BindingContext as LoginViewModel).BiometricPromptSetup(ViewFactory);
                            Navigator.RemoveFormStack<EmployeeBenefitsViewModel>();
                        }
                    }
                    // Reached on every path that does not throw, including both silent failure
                    // paths above.
                    IsBusy = false;
                }
                catch (Exception e)
                {
                    IsBusy = false;
                    await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }


            });

            //Employee Contact Preferences
            PrefferedEmailChecked = App.ClientUiConfig.MarketingPreferenceEmailDefault;
            // Defaults go through the setters, so each raises a change notification;
            // ContinueCommand reads the current values only when it runs.
            PrefferedNumberChecked = App.ClientUiConfig.MarketingPreferencePhoneDefault;
            PostalAddressChecked = App.ClientUiConfig.MarketingPreferencePostDefault;

        }


    }
}
