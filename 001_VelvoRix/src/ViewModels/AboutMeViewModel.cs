/*
 * Builds the state of the employee profile page: personal, contact and work details, dependants,
 * beneficiaries, per-line beneficiary allocations, and the employee's contact and marketing
 * preferences. The constructor derives the display flags from App.ClientUiConfig, forcing them all
 * on when App.IsOnline2 is false. It then starts the inherited LoadDataCommand, wires the commands
 * and calls Init. LoadData fetches each data set from its service in turn and passes it to a Build
 * method, which replaces the bound collection with a flat list of header rows, each followed by
 * its detail row when expanded. LoadPreferences fills the preference radio pairs from the benefits
 * service, and the Edit, Close and Continue commands move the page in and out of edit mode and
 * save through that same service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.AboutMe;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;
using VelvoRix.Interfaces;

namespace VelvoRix.ViewModels
{
    /// <summary>
    /// IsBusy, LoadDataCommand, LocalizationService, AppTheme and Navigator are not declared in
    /// this class and are used as inherited state. Every list the page shows is one flat
    /// ObservableCollection per section. Expanding or collapsing a row works by inserting or
    /// removing items in that collection, not by hiding them, so the order of rows in each
    /// collection matters to every expand command below.
    /// </summary>
    public class AboutMeViewModel : LoadViewModel
    {
        private FormattedString _benefitsMessage;
        /// <summary>
        /// These three opt-in flags mirror ReceiveEmails, ReceivePhoneCalls and ReceivePostalMail.
        /// LoadPreferences loads them from the preferences DTO, and ContinueCommand sends them back
        /// unchanged.
        /// </summary>
        private bool _prefferedEmailChecked;
        private bool _postalAddressChecked;
        private bool _prefferedNumberChecked;
        private bool _isMarketingPreferenceEnabled;
        private bool _showEmail;
        private bool _showMail;
        private bool _showPhone;
        private bool _showProfilePlusButton;
        /// <summary>
        /// These hold the DTO's home-versus-work choices as loaded. ContinueCommand does not read
        /// them; it sends the Is...Checked radio flags instead, so any edit made on the page
        /// reaches the server only through those flags.
        /// </summary>
        private bool _homeAddressPreferred;
        private bool _homeEmailPreferred;
        private bool _homePhonePreferred;
        /// <summary>
        /// These are the raw phone and email strings from the contact-preferences DTO.
        /// LoadPreferences uses them to decide whether a phone or email option can be checked, and
        /// appends them to the summary texts.
        /// </summary>
        private string _homeEmail;
        private string _workEmail;
        private string _homePhone;
        private string _workPhone;
        /// <summary>
        /// These are summary texts built by LoadPreferences from translated labels. A label may be
        /// followed by a space and the chosen phone number or email.
        /// </summary>
        private string _employeeMailPreference;
        private string _employeeEmailPreference;
        private string _employeeContactPreference;
        private string _marketingPreference;
        private bool _isPageInEditMode;
        private bool _showPrefferedEmail;
        private bool _showPostalAddress;
        private bool _showPrefferedNumber;
        /// <summary>
        /// These are the radio-button images for the three home/work pairs. They always get the
        /// radiochecked or radiounchecked resource, and they are kept in step with the matching
        /// Is...Checked flags by hand.
        /// </summary>
        private ImageSource _postalHomePreferenceChecked;
        private ImageSource _postalWorkPreferenceChecked;
        private ImageSource _emailHomePreferenceChecked;
        private ImageSource _emailWorkPreferenceChecked;
        private ImageSource _phoneHomePreferenceChecked;
        private ImageSource _phoneWorkPreferenceChecked;
        /// <summary>
        /// These are the radio selections for each pair. With a non-null DTO, LoadPreferences sets
        /// exactly one flag of the postal pair and at most one flag of each of the phone and email
        /// pairs. The tap commands can then only move a selection, never clear a pair.
        /// </summary>
        private bool _isHomePostalMailChecked;
        private bool _isWorkPostalMailChecked;
        private bool _isHomeEmailChecked;
        private bool _isWorkEmailChecked;
        private bool _isHomePhoneChecked;
        private bool _isWorkPhoneChecked;

        private bool _showMarketingSection;
        private bool _isContactSectionVisible;

        private bool _isProfileContactVisible;
        /// <summary>
        /// This is set once in the constructor. BuildPersonalItems reads it to decide whether the
        /// Contact item is added to PersonalItemsList at all.
        /// </summary>
        public bool IsProfileContactVisible
        {
            get { return _isProfileContactVisible; }
            // Like every property setter in this class, this one raises OnPropertyChanged even
            // when the new value equals the old one.
            set
            {
                _isProfileContactVisible = value;
                OnPropertyChanged(nameof(IsProfileContactVisible));
            }
        }

        /// <summary>
        /// LoadPreferences sets this to true at the start of each load. EditCommand overrides it,
        /// leaving it true only when both HomePhone and WorkPhone are blank.
        /// </summary>
        public bool IsContactSectionVisible
        {
            get { return _isContactSectionVisible; }
            set
            {
                _isContactSectionVisible = value;
                OnPropertyChanged(nameof(IsContactSectionVisible));
            }
        }

        /// <summary>
        /// This comes straight from ClientUiConfig.MarketingPreferenceEnabled in the constructor
        /// and is not changed afterwards.
        /// </summary>
        public bool ShowMarketingSection
        {
            get { return _showMarketingSection; }
            set
            {
                _showMarketingSection = value;
                OnPropertyChanged(nameof(ShowMarketingSection));
            }
        }

        /// <summary>
        /// PostalWorkMailCommand reads this flag as its guard. ContinueCommand sends it as
        /// HomeAddressPreferred, so false means work mail is preferred.
        /// </summary>
        public bool IsHomePostalMailChecked
        {
            get { return _isHomePostalMailChecked; }
            set
            {
                _isHomePostalMailChecked = value;
                OnPropertyChanged(nameof(IsHomePostalMailChecked));
            }
        }

        public bool IsWorkPostalMailChecked
        {
            get { return _isWorkPostalMailChecked; }
            set
            {
                _isWorkPostalMailChecked = value;
                OnPropertyChanged(nameof(IsWorkPostalMailChecked));
            }
        }

        public bool IsHomeEmailChecked
        {
            get { return _isHomeEmailChecked; }
            set
            {
                _isHomeEmailChecked = value;
                OnPropertyChanged(nameof(IsHomeEmailChecked));
            }
        }

        public bool IsWorkEmailChecked
        {
            get { return _isWorkEmailChecked; }
            set
            {
                _isWorkEmailChecked = value;
                OnPropertyChanged(nameof(IsWorkEmailChecked));
            }
        }

        public bool IsHomePhoneChecked
        {
            get { return _isHomePhoneChecked; }
            set
            {
                _isHomePhoneChecked = value;
                OnPropertyChanged(nameof(IsHomePhoneChecked));
            }
        }

        public bool IsWorkPhoneChecked
        {
            get { return _isWorkPhoneChecked; }
            set
            {
                _isWorkPhoneChecked = value;
                OnPropertyChanged(nameof(IsWorkPhoneChecked));
            }
        }

        /// <summary>
        /// PostalHomeMailCommand and LoadPreferences set these six image properties. Each one is
        /// bound to the radio icon of its option.
        /// </summary>
        public ImageSource PostalHomePreferenceChecked
        {
            get { return _postalHomePreferenceChecked; }
            set
            {
                _postalHomePreferenceChecked = value;
                OnPropertyChanged(nameof(PostalHomePreferenceChecked));
            }
        }

        public ImageSource PostalWorkPreferenceChecked
        {
            get { return _postalWorkPreferenceChecked; }
            set
            {
                _postalWorkPreferenceChecked = value;
                OnPropertyChanged(nameof(PostalWorkPreferenceChecked));
            }
        }
        public ImageSource EmailHomePreferenceChecked
        {
            get { return _emailHomePreferenceChecked; }
            set
            {
                _emailHomePreferenceChecked = value;
                OnPropertyChanged(nameof(EmailHomePreferenceChecked));
            }
        }

        public ImageSource EmailWorkPreferenceChecked
        {
            get { return _emailWorkPreferenceChecked; }
            set
            {
                _emailWorkPreferenceChecked = value;
                OnPropertyChanged(nameof(EmailWorkPreferenceChecked));
            }
        }

        public ImageSource PhoneHomePreferenceChecked
        {
            get { return _phoneHomePreferenceChecked; }
            set
            {
                _phoneHomePreferenceChecked = value;
                OnPropertyChanged(nameof(PhoneHomePreferenceChecked));
            }
        }

        public ImageSource PhoneWorkPreferenceChecked
        {
            get { return _phoneWorkPreferenceChecked; }
            set
            {
                _phoneWorkPreferenceChecked = value;
                OnPropertyChanged(nameof(PhoneWorkPreferenceChecked));
            }
        }

        public bool ShowPrefferedEmail
        {
            get { return _showPrefferedEmail; }
            set
            {
                _showPrefferedEmail = value;
                OnPropertyChanged(nameof(ShowPrefferedEmail));
            }
        }

        public bool ShowPostalAddress
        {
            get { return _showPostalAddress; }
            set
            {
                _showPostalAddress = value;
                OnPropertyChanged(nameof(ShowPostalAddress));
            }
        }

        public bool ShowPrefferedNumber
        {
            get { return _showPrefferedNumber; }
            set
            {
                _showPrefferedNumber = value;
                OnPropertyChanged(nameof(ShowPrefferedNumber));
            }
        }

        /// <summary>
        /// EditCommand sets this to true. CloseCommand sets it to false, and ContinueCommand sets
        /// it to false only after a save and reload that do not throw.
        /// </summary>
        public bool IsPageInEditMode
        {
            get { return _isPageInEditMode; }
            set
            {
                _isPageInEditMode = value;
                OnPropertyChanged(nameof(IsPageInEditMode));
            }
        }

        /// <summary>
        /// This holds the translated Home or Work mail label. Every LoadPreferences call with a
        /// non-null DTO sets it, because the postal branch always picks one of the two.
        /// </summary>
        public string EmployeeMailPreference
        {
            get { return _employeeMailPreference; }
            set
            {
                _employeeMailPreference = value;
                OnPropertyChanged(nameof(EmployeeMailPreference));
            }
        }

        public string EmployeeEmailPreference
        {
            get { return _employeeEmailPreference; }
            set
            {
                _employeeEmailPreference = value;
                OnPropertyChanged(nameof(EmployeeEmailPreference));
            }
        }

        /// <summary>
        /// This is the label with the number, or the NoDetails text. When a number exists but its
        /// display flag is off, LoadPreferences does not assign it, and the previous value stays.
        /// </summary>
        public string EmployeeContactPreference
        {
            get { return _employeeContactPreference; }
            set
            {
                _employeeContactPreference = value;
                OnPropertyChanged(nameof(EmployeeContactPreference));
            }
        }

        /// <summary>
        /// LoadPreferences sets this to the NoDetails text only when all three opt-ins are false,
        /// and does not clear it otherwise. EditCommand resets it to an empty string.
        /// </summary>
        public string MarketingPreference
        {
            get { return _marketingPreference; }
            set
            {
                _marketingPreference = value;
                OnPropertyChanged(nameof(MarketingPreference));
            }
        }

        public string HomeEmail
        {
            get { return _homeEmail; }
            set
            {
                _homeEmail = value;
                OnPropertyChanged(nameof(HomeEmail));
            }
        }

        public string WorkEmail
        {
            get { return _workEmail; }
            set
            {
                _workEmail = value;
                OnPropertyChanged(nameof(WorkEmail));
            }
        }

        public string HomePhone
        {
            get { return _homePhone; }
            set
            {
                _homePhone = value;
                OnPropertyChanged(nameof(HomePhone));
            }
        }

        public string WorkPhone
        {
            get { return _workPhone; }
            set
            {
                _workPhone = value;
                OnPropertyChanged(nameof(WorkPhone));
            }
        }

        public bool HomeAddressPreferred
        {
            get { return _homeAddressPreferred; }
            set
            {
                _homeAddressPreferred = value;
                OnPropertyChanged(nameof(HomeAddressPreferred));
            }
        }

        public bool HomeEmailPreferred
        {
            get { return _homeEmailPreferred; }
            set
            {
                _homeEmailPreferred = value;
                OnPropertyChanged(nameof(HomeEmailPreferred));
            }
        }

        public bool HomePhonePreferred
        {
            get { return _homePhonePreferred; }
            set
            {
                _homePhonePreferred = value;
                OnPropertyChanged(nameof(HomePhonePreferred));
            }
        }

        public FormattedString BenefitsMessage
        {
            get { return _benefitsMessage; }
            set
            {
                _benefitsMessage = value;
                OnPropertyChanged(nameof(BenefitsMessage));
            }
        }

        public bool PrefferedEmailChecked
        {
            get { return _prefferedEmailChecked; }
            set
            {
                _prefferedEmailChecked = value;
                OnPropertyChanged(nameof(PrefferedEmailChecked));
            }
        }

        public bool PostalAddressChecked
        {
            get { return _postalAddressChecked; }
            set
            {
                _postalAddressChecked = value;
                OnPropertyChanged(nameof(PostalAddressChecked));
            }
        }

        public bool PrefferedNumberChecked
        {
            get { return _prefferedNumberChecked; }
            set
            {
                _prefferedNumberChecked = value;
                OnPropertyChanged(nameof(PrefferedNumberChecked));
            }
        }

        /// <summary>
        /// The constructor sets this to true when any of the business phone, preference mail,
        /// personal email, personal phone or business email display flags is on.
        /// </summary>
        public bool IsMarketingPreferenceEnabled
        {
            get { return _isMarketingPreferenceEnabled; }
            set
            {
                _isMarketingPreferenceEnabled = value;
                OnPropertyChanged(nameof(IsMarketingPreferenceEnabled));
            }
        }

        /// <summary>
        /// LoadPreferences recomputes ShowEmail, ShowPhone and ShowMail from the display flags on
        /// each call.
        /// </summary>
        public bool ShowEmail
        {
            get { return _showEmail; }
            set
            {
                _showEmail = value;
                OnPropertyChanged(nameof(ShowEmail));
            }
        }

        public bool ShowPhone
        {
            get { return _showPhone; }
            set
            {
                _showPhone = value;
                OnPropertyChanged(nameof(ShowPhone));
            }
        }

        public bool ShowMail
        {
            get { return _showMail; }
            set
            {
                _showMail = value;
                OnPropertyChanged(nameof(ShowMail));
            }
        }

        /// <summary>
        /// This is the inverse of ClientUiConfig.MobileHideProfilePlusButton, fixed at
        /// construction.
        /// </summary>
        public bool ShowProfilePlusButton
        {
            get { return _showProfilePlusButton; }
            set
            {
                _showProfilePlusButton = value;
                OnPropertyChanged(nameof(ShowProfilePlusButton));
            }
        }

        /// <summary>
        /// These services are assigned once in the constructor from its parameters. LoadData and
        /// LoadPreferences call them; nothing else in this class does.
        /// </summary>
        public IEmployeeInformationService EmployeeInformationService { get; set; }
        public IEmployeeDependentsService EmployeeDependentsService { get; set; }
        public IEmployeeBeneficiaryService EmployeeBeneficiaryService { get; set; }
        public IEmployeeAllocationService EmployeeAllocationService { get; set; }
        public IEmployeeBenefitsService EmployeeBenefitsService { get; set; }
        public IMaritalStatusesServices MaritalStatusesServices { get; set; }

        /// <summary>
        /// These are read from Settings once, when the instance is created.
        /// </summary>
        public string ProfileWebAddress { get; } = Settings.ProfileWebAddress;
        public string ProfileWebTitle { get; } = Settings.ProfileWebTitle;

        /// <summary>
        /// This holds PersonalItem headers, each followed by its Item when expanded.
        /// BuildPersonalItems replaces the whole collection.
        /// </summary>
        public ObservableCollection<IPersonalDetails> PersonalItemsList { get; set; } = new ObservableCollection<IPersonalDetails>();
        /// <summary>
        /// Dependants, Beneficiaries and BeneficiaryAllocation hold PersonHeaderModel header rows.
        /// An expanded header is directly followed by its PersonViewModel detail row.
        /// </summary>
        public ObservableCollection<IPerson> Dependants { get; set; } = new ObservableCollection<IPerson>();
        public ObservableCollection<IPerson> Beneficiaries { get; set; } = new ObservableCollection<IPerson>();
        public ObservableCollection<IPerson> BeneficiaryAllocation { get; set; } = new ObservableCollection<IPerson>();

        /// <summary>
        /// This holds every allocation row, including detail rows that are currently collapsed out
        /// of BeneficiaryAllocation. ExpandBeneficiaryAllocationCommand looks here for the rows to
        /// insert back.
        /// </summary>
        public ObservableCollection<IPerson> TempBeneficiaryAllocation { get; set; } = new ObservableCollection<IPerson>();

        /// <summary>
        /// The expand commands clear these and then set them to the toggled header. They are plain
        /// auto-properties, so setting them raises no change notification.
        /// </summary>
        public IPersonalDetails SelectedPersonalItem { get; set; }
        public IPerson SelectedDependant { get; set; }
        public IPerson SelectedBeneficiary { get; set; }
        public IPerson SelectedBeneficiaryAllocation { get; set; }


        /// <summary>
        /// These keep the last data fetched by LoadData. They are passed to the Build methods, and
        /// BuildDependants also reads MaritalStatusesList directly.
        /// </summary>
        private IList<DependentDTO> DependentsList { get; set; }
        private IList<MaritalStatusesDTO> MaritalStatusesList { get; set; }
        private EmployeeInformationDTO EmployeeInformation { get; set; }
        private List<EmployeeBeneficiaryDTO> BeneficiaryDtos { get; set; }
        private List<EmployeeAllocationDTO> EmployeeAllocationDtos { get; set; }


        /// <summary>
        /// This and the two properties below report false while IsBusy is set, so a list counts as
        /// empty only once loading has finished. Their notifications come from the
        /// CollectionChanged handlers and from the end of LoadData.
        /// </summary>
        public bool IsDependantsListEmpty
        {
            get { return !IsBusy && !Dependants.Any(); }
        }

        public bool IsBeneficiariesListEmpty
        {
            get { return !IsBusy && !Beneficiaries.Any(); }
        }

        public bool IsBeneficiaryAllocationListEmpty
        {
            get { return !IsBusy && !BeneficiaryAllocation.Any(); }
        }

        /// <summary>
        /// The constructor sets these three. IsBeneficiariesTabDisplayed and
        /// IsBeneficiaryAllocationInfoDisplay both take ProfileBeneficiariesInfoDisplay, and
        /// IsProfileBeneficiariesInfoDisplay takes ProfileDependantInfoDisplay.
        /// </summary>
        public bool IsBeneficiariesTabDisplayed { get; set; }
        public bool IsProfileBeneficiariesInfoDisplay { get; set; }
        public bool IsBeneficiaryAllocationInfoDisplay { get; set; }

        /// <summary>
        /// These display flags are fixed in the constructor and copied into each built item.
        /// BuildDependants can later widen ProfileDependantDisplay and
        /// ProfileDependantDetailsDisplay from true-only dependant config flags.
        /// </summary>
        public bool ProfileEmployeeNameDisplay { get; set; }
        public bool ProfilePreferredNameDisplay { get; set; }
        public bool ProfileGenderDisplay { get; set; }
        public bool ProfileBirthDateDisplay { get; set; }
        public bool ProfilePersonalDetailsDisplay { get; set; }
        public bool ProfileHomeAddress1Display { get; set; }
        public bool ProfileHomeAddress2Display { get; set; }
        public bool ProfileHomeCityDisplay { get; set; }
        public bool ProfileHomeStateProvinceDisplay { get; set; }
        public bool ProfileHomePostalCodeDisplay { get; set; }
        public bool ProfileHomeCountryDisplay { get; set; }
        public bool ProfileHomeAddressDisplay { get; set; }

        public bool ProfileDependentRelationshipDisplay { get; set; }
        public bool ProfileDependentGenderDisplay { get; set; }
        public bool ProfileDependentBirthDateDisplay { get; set; }
        public bool ProfileDependentNameDisplay { get; set; }
        public bool ProfileDependantDisplay { get; set; }
        public bool ProfileDependantDetailsDisplay { get; set; }

        public bool ProfileBeneficiaryRelationshipDisplay { get; set; }
        public bool ProfileBeneficiaryNameDisplay { get; set; }

        /// <summary>
        /// The constructor creates every command except LoadDataCommand. The Build methods give
        /// each header row an ExpandCommand that forwards to the matching command here.
        /// </summary>
        public ICommand ExpandPersonalCommand { get; set; }
        public ICommand ExpandDependantsCommand { get; set; }
        public ICommand ExpandBeneficiariesCommand { get; set; }
        public ICommand ExpandBeneficiaryAllocationCommand { get; set; }
        public ICommand ContinueCommand { get; set; }
        public ICommand EditCommand { get; set; }
        public ICommand CloseCommand { get; set; }
        public ICommand PostalHomeMailCommand { get; set; }
        public ICommand PostalWorkMailCommand { get; set; }
        public ICommand HomeEmailCommand { get; set; }
        public ICommand WorkEmailCommand { get; set; }
        public ICommand HomePhoneCommand { get; set; }
        public ICommand WorkPhoneCommand { get; set; }

        /// <summary>
        /// The order here matters. The display flags are set before LoadDataCommand runs, because
        /// the Build methods copy them into every row. The expand commands are assigned after that
        /// call, which still works because the rows reach them only through lambdas that run when
        /// tapped.
        /// </summary>
        public AboutMeViewModel(INavigationService navigator, IEmployeeInformationService employeeInformationService, IEmployeeDependentsService dependentsService, IEmployeeBeneficiaryService beneficiaryService, IMaritalStatusesServices maritalStatusesServices, IEmployeeAllocationService employeeAllocationService, IEmployeeBenefitsService employeeBenefitsService)
        {
            Navigator = navigator;

            // Beneficiaries and allocation visibility both come from
            // ProfileBeneficiariesInfoDisplay.
            IsBeneficiariesTabDisplayed = App.ClientUiConfig.ProfileBeneficiariesInfoDisplay;
            IsProfileBeneficiariesInfoDisplay = App.ClientUiConfig.ProfileDependantInfoDisplay;
            IsBeneficiaryAllocationInfoDisplay = App.ClientUiConfig.ProfileBeneficiariesInfoDisplay;

            // When App.IsOnline2 is false, every profile display flag and IsProfileContactVisible
            // is forced on instead of being read from ClientUiConfig.
            if (!App.IsOnline2)
            {
                ProfileEmployeeNameDisplay = true;
                ProfilePreferredNameDisplay = true;
                ProfileGenderDisplay = true;
                ProfileBirthDateDisplay = true;
                ProfilePersonalDetailsDisplay = true;
                ProfileHomeAddress1Display = true;
                ProfileHomeAddress2Display = true;
                ProfileHomeCityDisplay = true;
                ProfileHomeStateProvinceDisplay = true;
                ProfileHomePostalCodeDisplay = true;
                ProfileHomeCountryDisplay = true;
                ProfileHomeAddressDisplay = true;

                ProfileDependentRelationshipDisplay = true;
                ProfileDependentGenderDisplay = true;
                ProfileDependentBirthDateDisplay = true;
                ProfileDependentNameDisplay = true;
                ProfileDependantDisplay = true;

                ProfileDependantDetailsDisplay = true;


                ProfileBeneficiaryRelationshipDisplay = true;
                ProfileBeneficiaryNameDisplay = true;
                IsProfileContactVisible = true;
            }
            else
            {
                ProfileEmployeeNameDisplay = App.ClientUiConfig.ProfileEmployeeNameDisplay;
                ProfilePreferredNameDisplay = App.ClientUiConfig.ProfilePreferredNameDisplay;
                ProfileGenderDisplay = App.ClientUiConfig.ProfileGenderDisplay;
                ProfileBirthDateDisplay = App.ClientUiConfig.ProfileBirthDateDisplay;
                // The personal section shows when any of its four own flags, or any of the smoker,
                // veteran, disabled or legal-name flags, is on. For example, with all name, gender
                // and birth-date flags off but EmployeeIsVeteranDisplay on, the section still
                // shows.
                ProfilePersonalDetailsDisplay = ProfileEmployeeNameDisplay || ProfilePreferredNameDisplay || ProfileGenderDisplay || ProfileBirthDateDisplay ||
                                                App.ClientUiConfig.EmployeeIsSmokerDisplay || App.ClientUiConfig.EmployeeIsVeteranDisplay ||
                                                App.ClientUiConfig.EmployeeIsDisabledDisplay || App.ClientUiConfig.EmployeeLegalNameDisplay;
                ProfileHomeAddress1Display = App.ClientUiConfig.ProfileHomeAddress1Display;
                ProfileHomeAddress2Display = App.ClientUiConfig.ProfileHomeAddress2Display;
                ProfileHomeCityDisplay = App.ClientUiConfig.ProfileHomeCityDisplay;
                ProfileHomeStateProvinceDisplay = App.ClientUiConfig.ProfileHomeStateProvinceDisplay;
                ProfileHomePostalCodeDisplay = App.ClientUiConfig.ProfileHomePostalCodeDisplay;
                ProfileHomeCountryDisplay = App.ClientUiConfig.ProfileHomeCountryDisplay;
                // The address block also counts EnrolStep1HomeStateProvinceDisplay, which
                // BuildPersonalItems likewise ORs into HomeStateProvinceDisplay for the contact
                // item.
                ProfileHomeAddressDisplay = ProfileHomeAddress1Display || ProfileHomeAddress2Display || ProfileHomeCityDisplay || ProfileHomeStateProvinceDisplay || ProfileHomePostalCodeDisplay || ProfileHomeCountryDisplay || App.ClientUiConfig.EnrolStep1HomeStateProvinceDisplay;
                // The Contact item is added when the address block, or any of the four phone and
                // email display flags, is on.
                IsProfileContactVisible = ProfileHomeAddressDisplay || App.ClientUiConfig.ProfilePersonalPhoneDisplay || App.ClientUiConfig.ProfilePersonalEmailDisplay || App.ClientUiConfig.ProfileBusinessPhoneDisplay || App.ClientUiConfig.ProfileBusinessEmailDisplay;
                ProfileDependentRelationshipDisplay = App.ClientUiConfig.ProfileDependentRelationshipDisplay;
                ProfileDependentGenderDisplay = App.ClientUiConfig.ProfileDependentGenderDisplay;
                ProfileDependentBirthDateDisplay = App.ClientUiConfig.ProfileDependentBirthDateDisplay;
                ProfileDependentNameDisplay = App.ClientUiConfig.ProfileDependentNameDisplay;
                // ProfileDependantDisplay includes the name flag but
                // ProfileDependantDetailsDisplay does not. With only ProfileDependentNameDisplay
                // on, dependant headers are listed, but ExpandDependantsCommand will not expand
                // them.
                ProfileDependantDisplay = ProfileDependentRelationshipDisplay || ProfileDependentGenderDisplay || ProfileDependentBirthDateDisplay || ProfileDependentNameDisplay;

                ProfileDependantDetailsDisplay = ProfileDependentRelationshipDisplay || ProfileDependentGenderDisplay || ProfileDependentBirthDateDisplay;
                
                ProfileBeneficiaryRelationshipDisplay = App.ClientUiConfig.ProfileBeneficiaryRelationshipDisplay;
                ProfileBeneficiaryNameDisplay = App.ClientUiConfig.ProfileBeneficiaryNameDisplay;
            }

            EmployeeInformationService = employeeInformationService;
            EmployeeDependentsService = dependentsService;
            EmployeeBeneficiaryService = beneficiaryService;
            MaritalStatusesServices = maritalStatusesServices;
            EmployeeAllocationService = employeeAllocationService;
            EmployeeBenefitsService = employeeBenefitsService;
            // The plus button is shown unless the config hides it.
            ShowProfilePlusButton = !App.ClientUiConfig.MobileHideProfilePlusButton;
            try
            {
                // IsMarketingPreferenceEnabled starts false and becomes true if any of the five
                // contact or mail display flags is on.
                IsMarketingPreferenceEnabled = false;
                if (App.ClientUiConfig.ProfileBusinessPhoneDisplay || App.ClientUiConfig.ProfilePreferenceMailDisplay ||
                    App.ClientUiConfig.ProfilePersonalEmailDisplay || App.ClientUiConfig.ProfilePersonalPhoneDisplay || App.ClientUiConfig.ProfileBusinessEmailDisplay)
                {
                    IsMarketingPreferenceEnabled = true;
                }
                ShowMarketingSection = App.ClientUiConfig.MarketingPreferenceEnabled;
                // This starts the initial load. Any exception thrown synchronously by the call is
                // caught and ignored here, and construction goes on to wire the commands.
                LoadDataCommand.Execute(null);
            }
            catch (Exception)
            {
            }
           
            // The postal pair acts as a radio pair. Tapping Home does something only while Work is
            // checked. Home then flips from false to true, gets the checked image, and Work is
            // unchecked. Tapping Home while it is already selected does nothing, so the pair can
            // never be left empty by tapping. The unchecked image is set first and replaced only
            // when the new value is true.
            PostalHomeMailCommand =  new Command(async () =>
            {
                try
                {
                    if (IsWorkPostalMailChecked)
                    {
                        IsHomePostalMailChecked = !IsHomePostalMailChecked;
                        var invert = IsHomePostalMailChecked;
                        PostalHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");

                        if (invert)
                        {
                            PostalHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                            PostalWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                            IsWorkPostalMailChecked = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors are shown as an alert on the last page of the main page's navigation
                    // stack, with translated title and button texts and the exception message as
                    // the body.
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }                
                return;
            });

            // This mirrors PostalHomeMailCommand with the roles swapped. It acts only while Home
            // is checked, and then moves the selection to Work.
            PostalWorkMailCommand = new Command(async () =>
            {
                try
                {
                    if (IsHomePostalMailChecked)
                    {
                        IsWorkPostalMailChecked = !IsWorkPostalMailChecked;
                        var invert = IsWorkPostalMailChecked;
                        PostalWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");

                        if (invert)
                        {
                            PostalWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                            PostalHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                            IsHomePostalMailChecked = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                return;
            });

            // Email selection follows the same guard. If LoadPreferences left both email flags
            // false, because no address was present or its display flag was off, neither
            // HomeEmailCommand nor WorkEmailCommand does anything, since each one needs the other
            // option checked.
            HomeEmailCommand = new Command(async () =>
            {
                try
                {
                    if (IsWorkEmailChecked)
                    {
                        IsHomeEmailChecked = !IsHomeEmailChecked;
                        var invert = IsHomeEmailChecked;
                        EmailHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");

                        if (invert)
                        {
                            EmailHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                            EmailWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                            IsWorkEmailChecked = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                return;
            });

            // This mirrors HomeEmailCommand. It acts only while Home email is checked, moving the
            // selection to Work.
            WorkEmailCommand = new Command(async () =>
            {
                try
                {
                    if (IsHomeEmailChecked)
                    {
                        IsWorkEmailChecked = !IsWorkEmailChecked;
                        var invert = IsWorkEmailChecked;
                        EmailWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");

                        if (invert)
                        {
                            EmailWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                            EmailHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                            IsHomeEmailChecked = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                return;
            });

            // Phone selection works like email. After a load with no phone selected, both phone
            // flags are false, and this command and WorkPhoneCommand both stay inactive.
            HomePhoneCommand = new Command(async () =>
            {
                try
                {
                    if (IsWorkPhoneChecked)
                    {
                        IsHomePhoneChecked = !IsHomePhoneChecked;
                        var invert = IsHomePhoneChecked;
                        PhoneHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");

                        if (invert)
                        {
                            PhoneHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                            PhoneWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                            IsWorkPhoneChecked = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                return;
            });

            // This mirrors HomePhoneCommand. It acts only while Home phone is checked, moving the
            // selection to Work.
            WorkPhoneCommand = new Command(async () =>
            {
                try
                {
                    if (IsHomePhoneChecked)
                    {
                        IsWorkPhoneChecked = !IsWorkPhoneChecked;
                        var invert = IsWorkPhoneChecked;
                        PhoneWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");

                        if (invert)
                        {
                            PhoneWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                            PhoneHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                            IsHomePhoneChecked = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                return;
            });

            // The parameter must be a PersonalItem, or the cast throws. Items whose
            // RoundIconVisiblity is false, such as the trailing blank item, are ignored.
            ExpandPersonalCommand = new Command(personalItem =>
            {
                var thisPersonalItem = (PersonalItem)personalItem;

                if (thisPersonalItem.RoundIconVisiblity)
                {
                    SelectedPersonalItem = null;
                    // The header's index is read before any change. Inserting or removing the
                    // detail at index + 1 leaves the header at that index.
                    var index = PersonalItemsList.IndexOf(thisPersonalItem);

                    if (thisPersonalItem.Item != null)
                    {
                        if (thisPersonalItem.IsExpanded)
                        {
                            // On collapse, the detail is removed by reference to the same Item
                            // object that was inserted. On expand, it is placed directly after the
                            // header.
                            PersonalItemsList.Remove(thisPersonalItem.Item);
                        }
                        else
                        {
                            PersonalItemsList.Insert(index + 1, thisPersonalItem.Item);
                        }
                    }

                    // The header is removed and inserted again at the same index after IsExpanded
                    // flips. The list then sees a replacement, and the row redraws with its new
                    // state.
                    PersonalItemsList.Remove(thisPersonalItem);
                    thisPersonalItem.IsExpanded = !thisPersonalItem.IsExpanded;
                    SelectedPersonalItem = thisPersonalItem;
                    PersonalItemsList.Insert(index, thisPersonalItem);
                }
            });

            // A dependant header expands only when its PersonalDetails allows details and its icon
            // is visible. Both are false for a dependant with an empty FirstName, such as the
            // empty entry appended by LoadData.
            ExpandDependantsCommand = new Command(person =>
            {
                var thisPerson = (PersonHeaderModel)person;

                if (thisPerson.PersonalDetails.ProfileDependantDetailsDisplay && thisPerson.RoundIconVisiblity)
                {
                    SelectedDependant = null;
                    var index = Dependants.IndexOf(thisPerson);

                    // Collapsing removes the detail row. Expanding inserts it after the header
                    // only when a Person exists, and the header is then re-inserted at the same
                    // index to refresh it.
                    if (thisPerson.IsExpanded)
                    {
                        Dependants.Remove(thisPerson.Person);
                    }
                    else if (thisPerson.Person != null)
                    {
                        Dependants.Insert(index + 1, thisPerson.Person);
                    }

                    Dependants.Remove(thisPerson);
                    thisPerson.IsExpanded = !thisPerson.IsExpanded;
                    SelectedDependant = thisPerson;
                    Dependants.Insert(index, thisPerson);
                }
            });

            // This works the same way as the dependant toggle, but it checks only
            // RoundIconVisiblity, which BuildBeneficiaries sets from a non-empty FirstName.
            ExpandBeneficiariesCommand = new Command(person =>
            {
                var thisPerson = (PersonHeaderModel)person;

                if (thisPerson.RoundIconVisiblity)
                {
                    SelectedBeneficiary = null;
                    var index = Beneficiaries.IndexOf(thisPerson);

                    if (thisPerson.IsExpanded)
                    {
                        Beneficiaries.Remove(thisPerson.Person);
                    }
                    else if (thisPerson.Person != null)
                    {
                        Beneficiaries.Insert(index + 1, thisPerson.Person);
                    }

                    Beneficiaries.Remove(thisPerson);
                    thisPerson.IsExpanded = !thisPerson.IsExpanded;
                    SelectedBeneficiary = thisPerson;
                    Beneficiaries.Insert(index, thisPerson);
                }
            });

            // Leaving edit mode reloads the preferences from the service. Any radio changes not
            // yet saved are replaced by the stored values.
            CloseCommand = new Command(async () =>
            {
                try
                {
                    IsPageInEditMode = false;
                    await LoadPreferences();
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
            });

            // Entering edit mode shows all three opt-in rows and clears the marketing summary. For
            // example, with HomePhone "" and WorkPhone "  ", both are blank, so
            // IsContactSectionVisible becomes true; if either holds a number, it becomes false.
            EditCommand = new Command(async () =>
            {
                try
                {
                    IsPageInEditMode = true;
                    MarketingPreference = string.Empty;
                    ShowPrefferedEmail = true;
                    ShowPrefferedNumber = true;
                    ShowPostalAddress = true;

                    if (string.IsNullOrWhiteSpace(HomePhone) && string.IsNullOrWhiteSpace(WorkPhone))
                    {
                        IsContactSectionVisible = true;
                    }
                    else
                    {
                        IsContactSectionVisible = false;
                    }
                   
                }
                catch (Exception e)
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
            });

            // The IsBusy guard stops a second save while one is running. IsBusy is cleared on both
            // paths. Edit mode ends only when the save and the reload finish without throwing, so
            // after an error the page stays editable.
            ContinueCommand = new Command(async () =>
            {
                if (IsBusy) return;

                try
                {
                    IsBusy = true;
                    // Home is sent as preferred exactly when the Home radio of each pair is
                    // checked. A false value therefore stands for the Work option, or for no
                    // selection in the phone and email pairs.
                    var updatePref = await EmployeeBenefitsService.SaveEmployeeContactPreferences(new ContactPreferencesDTO()
                    {
                        HomeAddressPreferred = IsHomePostalMailChecked,
                        HomeEmailPreferred = IsHomeEmailChecked,
                        HomePhonePreferred = IsHomePhoneChecked,
                        ReceiveEmails = PrefferedEmailChecked,
                        ReceivePhoneCalls = PrefferedNumberChecked,
                        ReceivePostalMail = PostalAddressChecked
                    });

                    // LoadPreferences sets and clears IsBusy itself and catches its own
                    // exceptions. After it returns, IsBusy is cleared again here.
                    await LoadPreferences();
                    IsBusy = false;
                    IsPageInEditMode = false;
                }
                catch (Exception e)
                {
                    IsBusy = false;
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), e.Message, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                return;
            });

            // An allocation header toggles every detail row of its line. The command scans
            // TempBeneficiaryAllocation, skips headers, and keeps PersonViewModel rows whose
            // LineRecordId is non-blank and equal to the header's. Any exception is caught and
            // ignored.
            ExpandBeneficiaryAllocationCommand = new Command(person =>
            {
                try
                {
                    var thisPerson = (PersonHeaderModel)person;
                    var index = BeneficiaryAllocation.IndexOf(thisPerson);

                    foreach (var item in TempBeneficiaryAllocation)
                    {
                        if (item is PersonHeaderModel) continue;
                        var xy = item as PersonViewModel;
                        // Matching by LineRecordId links each header to all detail rows of its
                        // line, including rows from later allocations that share that id.
                        if (xy == null || xy.PersonalDetails == null || string.IsNullOrWhiteSpace(xy.PersonalDetails.LineRecordId) || xy.PersonalDetails.LineRecordId != thisPerson.PersonalDetails.LineRecordId) continue;
                        // On collapse, each matching row is removed. On expand, each one is
                        // inserted right after the previous one, so a header at index 3 with two
                        // matching rows gets them at 4 and 5, in TempBeneficiaryAllocation order.
                        if (thisPerson.IsExpanded)
                        {
                            xy.IsExpanded = false;
                            // These IsExpanded notifications are raised on this view model, not on
                            // the row objects themselves.
                            OnPropertyChanged("IsExpanded");
                           
                            BeneficiaryAllocation.Remove(xy);
                        }
                        else
                        {
                            xy.IsExpanded = true;
                            OnPropertyChanged("IsExpanded");
                            
                            index++;
                            BeneficiaryAllocation.Insert(index, xy);
                        }

                    }

                    // The header is refreshed by inserting it again at its own index and then
                    // removing the old copy, which has shifted down by one. For example, a header
                    // at 2 is inserted at 2, and the copy now at 3 is removed.
                    thisPerson.IsExpanded = !thisPerson.IsExpanded;
                    OnPropertyChanged("IsExpanded");
                   
                    SelectedBeneficiaryAllocation = thisPerson;
                    var newindex = BeneficiaryAllocation.IndexOf(thisPerson);
                    BeneficiaryAllocation.Insert(newindex, thisPerson);
                    BeneficiaryAllocation.RemoveAt(newindex + 1);

                }
                catch (Exception)
                {

                }
            });

            // These handlers recompute the empty-state flags whenever the collections they are
            // attached to change.
            Dependants.CollectionChanged += (s, e) => OnPropertyChanged(nameof(IsDependantsListEmpty));
            Beneficiaries.CollectionChanged += (s, e) => OnPropertyChanged(nameof(IsBeneficiariesListEmpty));
            BeneficiaryAllocation.CollectionChanged += (s, e) => OnPropertyChanged(nameof(IsBeneficiaryAllocationListEmpty));

            // Init is called last, once all commands and handlers exist.
            Init(PageType.AboutMe);
        }

        /// <summary>
        /// This loads the contact preferences and turns them into radio selections and summary
        /// texts. If the DTO is null, only the visibility and image resets take effect. Any
        /// exception is swallowed after IsBusy is cleared.
        /// </summary>
        public async Task LoadPreferences()
        {
            try
            {
                IsBusy = true;
                IsContactSectionVisible = true;
                // The nested conditional reduces to personal OR business. For example, with
                // personal phone off and business phone on, ShowPhone is true. ShowEmail works the
                // same way.
                ShowPhone = App.ClientUiConfig.ProfilePersonalPhoneDisplay ? App.ClientUiConfig.ProfilePersonalPhoneDisplay : App.ClientUiConfig.ProfileBusinessPhoneDisplay ? App.ClientUiConfig.ProfileBusinessPhoneDisplay : false;
                ShowMail = App.ClientUiConfig.ProfilePreferenceMailDisplay;
                ShowEmail = App.ClientUiConfig.ProfilePersonalEmailDisplay ? App.ClientUiConfig.ProfilePersonalEmailDisplay : App.ClientUiConfig.ProfileBusinessEmailDisplay ? App.ClientUiConfig.ProfileBusinessEmailDisplay : false;


                // All six radio images are reset to unchecked before the fetch, and their
                // Is...Checked flags once it answers, so only the options set below are checked.
                PostalHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                PostalWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                EmailHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                EmailWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                PhoneHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");
                PhoneWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiounchecked.png");



                var dto = await EmployeeBenefitsService.GetEmployeeContactPreferences();
                if (dto != null)
                {
                    // All six selections are cleared before the DTO is applied, so leftovers from
                    // an earlier load or from edits cannot stay selected.
                    IsHomePostalMailChecked = IsWorkPostalMailChecked = IsHomeEmailChecked = IsWorkEmailChecked = IsHomePhoneChecked = IsWorkPhoneChecked = false;
                    HomeAddressPreferred = dto.HomeAddressPreferred;
                    HomePhonePreferred = dto.HomePhonePreferred;
                    HomeEmailPreferred = dto.HomeEmailPreferred;
                    HomePhone = dto.HomePhone;
                    WorkPhone = dto.WorkPhone;
                    HomeEmail = dto.HomeEmail;
                    WorkEmail = dto.WorkEmail;

                    // Each chained assignment gives the Show property and the Checked property the
                    // same DTO value. A row is therefore visible outside edit mode only when it is
                    // opted in.
                    ShowPrefferedEmail = PrefferedEmailChecked = dto.ReceiveEmails;
                    ShowPrefferedNumber = PrefferedNumberChecked = dto.ReceivePhoneCalls;
                    ShowPostalAddress = PostalAddressChecked = dto.ReceivePostalMail;

                    // With all three opt-ins false, the marketing summary becomes the NoDetails
                    // text.
                    if (!ShowPrefferedEmail && !ShowPrefferedNumber && !ShowPostalAddress)
                    {
                        MarketingPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Marketing_NoDetails);
                    }

                    // The postal pair is always resolved. HomeAddressPreferred false selects Work,
                    // whatever address data exists.
                    if (HomeAddressPreferred)
                    {
                        IsHomePostalMailChecked = true;
                        IsWorkPostalMailChecked = false;
                        PostalHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                        EmployeeMailPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Mail_Home);
                    }
                    else
                    {
                        IsWorkPostalMailChecked = true;
                        IsHomePostalMailChecked = false;
                        PostalWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                        EmployeeMailPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Mail_Work);
                    }

                    // Phone resolution works like this. When HomePhonePreferred is true and
                    // HomePhone is blank, the summary becomes NoDetails and nothing is checked.
                    // When HomePhone is present but ProfilePersonalPhoneDisplay is off, nothing is
                    // checked and the summary is left as it was. Only a present number with its
                    // flag on selects Home.
                    if (HomePhonePreferred)
                    {
                        if (!string.IsNullOrWhiteSpace(HomePhone))
                        {
                            if (App.ClientUiConfig.ProfilePersonalPhoneDisplay)
                            {
                                IsHomePhoneChecked = true;
                                PhoneHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                                // The summary joins the translated label, a space and the number,
                                // for example label + " " + "555 0100".
                                EmployeeContactPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Contact_Home) + " " + HomePhone;
                            }
                        }
                        else
                        {
                            EmployeeContactPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Contact_NoDetails);
                        }
                    }
                    else
                    {
                        // The Work branch applies the same rules, using WorkPhone and
                        // ProfileBusinessPhoneDisplay.
                        if (!string.IsNullOrWhiteSpace(WorkPhone))
                        {
                            if (App.ClientUiConfig.ProfileBusinessPhoneDisplay)
                            {
                                IsWorkPhoneChecked = true;
                                PhoneWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                                EmployeeContactPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Contact_Work) + " " + WorkPhone;
                            }
                        }
                        else
                        {
                            EmployeeContactPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Contact_NoDetails);
                        }
                    }

                    // Email resolution follows the phone rules. HomeEmailPreferred picks which
                    // address and which display flag are checked, and a blank address gives the
                    // NoDetails text.
                    if (HomeEmailPreferred)
                    {
                        if (!string.IsNullOrWhiteSpace(HomeEmail))
                        {
                            if (App.ClientUiConfig.ProfilePersonalEmailDisplay)
                            {
                                IsHomeEmailChecked = true;
                                EmailHomePreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                                EmployeeEmailPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Email_Home) + " " + HomeEmail;
                            }
                        }
                        else
                        {
                            EmployeeEmailPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Email_NoDetails);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(WorkEmail))
                        {
                            if (App.ClientUiConfig.ProfileBusinessEmailDisplay)
                            {
                                IsWorkEmailChecked = true;
                                EmailWorkPreferenceChecked = ImageSource.FromResource("VelvoRix.Resources.radiochecked.png");
                                EmployeeEmailPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Email_Work) + " " + WorkEmail;
                            }
                        }
                        else
                        {
                            EmployeeEmailPreference = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Preferences_Email_NoDetails);
                        }
                    }
                }
                
                IsBusy = false;
            }
            catch (Exception)
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// This rebuilds Beneficiaries as headers, each with a detail PersonViewModel. Only the
        /// first header starts expanded, with its detail right after it. Every DOB must match
        /// "yyyy-MM-dd HH:mm:ss"; a parse failure, or a null list, stops the build inside the try.
        /// Beneficiaries then keeps whatever rows were added before the failure, and no change
        /// notification is raised.
        /// </summary>
        private void BuildBeneficiaries(IEnumerable<EmployeeBeneficiaryDTO> beneficiaryDtos)
        {
            try
            {
                Beneficiaries = new ObservableCollection<IPerson>();

                foreach (var beneficiaryDto in beneficiaryDtos)
                {
                    // The header keeps the raw names, which may be empty, for its own row. The
                    // detail row replaces blank values with the translated NA text.
                    // RoundIconVisiblity is false for an empty FirstName, so
                    // ExpandBeneficiariesCommand ignores that header.
                    var personHeader = new PersonHeaderModel()
                    {
                        IsHeader = true,
                        IsVisible = true,
                        RoundIconVisiblity = !string.IsNullOrEmpty(beneficiaryDto.FirstName),
                        PersonalDetails = new PersonalDetailsViewModel()
                        {
                            FirstName = beneficiaryDto.FirstName,
                            LastName = beneficiaryDto.LastName,
                            AppTheme = AppTheme,
                            ProfileBeneficiaryNameDisplay = ProfileBeneficiaryNameDisplay,
                            ProfileBeneficiaryRelationshipDisplay = ProfileBeneficiaryRelationshipDisplay
                        },
                        Person = new PersonViewModel()
                        {
                            PersonalDetails = new PersonalDetailsViewModel()
                            {
                                FirstName =
                                    string.IsNullOrWhiteSpace(beneficiaryDto.FirstName)
                                        ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                        : beneficiaryDto.FirstName,
                                LastName =
                                    string.IsNullOrWhiteSpace(beneficiaryDto.LastName)
                                        ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                        : beneficiaryDto.LastName,
                                DateOfBirth = DateTime.ParseExact(beneficiaryDto.DOB, "yyyy-MM-dd HH:mm:ss",
                                    CultureInfo.InvariantCulture),
                                Gender =
                                    string.IsNullOrWhiteSpace(beneficiaryDto.Gender)
                                        ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                        : beneficiaryDto.Gender,
                                AppTheme = AppTheme,
                                ProfileBeneficiaryNameDisplay = ProfileBeneficiaryNameDisplay,
                                ProfileBeneficiaryRelationshipDisplay = ProfileBeneficiaryRelationshipDisplay
                            },
                            Relationship =
                                string.IsNullOrWhiteSpace(beneficiaryDto.RelationshipType_Name)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : beneficiaryDto.RelationshipType_Name,
                            NationalId =
                                string.IsNullOrWhiteSpace(beneficiaryDto.NationalID)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : beneficiaryDto.NationalID,
                            ShowDOB = App.ClientUiConfig.BeneficiaryDOBDisplay,
                            ShowNationalID = App.ClientUiConfig.BeneficiaryNationalIDDisplay,
                            AppTheme = AppTheme
                        }
                    };

                    // Each header gets its own command bound to the header object created in this
                    // iteration.
                    personHeader.ExpandCommand = new Command(() => ExpandBeneficiariesCommand.Execute(personHeader));

                    // The list is empty only for the first beneficiary. That one is added expanded
                    // with its detail row, and every later one is added collapsed.
                    if (!Beneficiaries.Any())
                    {
                        personHeader.IsExpanded = true;
                        Beneficiaries.Add(personHeader);
                        Beneficiaries.Add(personHeader.Person);
                    }
                    else
                    {
                        Beneficiaries.Add(personHeader);
                    }
                }

                OnPropertyChanged(nameof(Beneficiaries));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This rebuilds the allocation list. Allocations are grouped by Line_RecordID, and each
        /// one becomes a header and detail pair built from its beneficiaries. Only the first
        /// allocation of each distinct non-null id keeps a header; later ones with that id add only
        /// a detail row. Detail rows after the second header are then taken out of view.
        /// TempBeneficiaryAllocation keeps the full set, so they can be expanded back in.
        /// </summary>
        private void BuildBeneficiaryAllocation(IEnumerable<EmployeeAllocationDTO> employeeAllocationDTO)
        {
            try
            {
                BeneficiaryAllocation = new ObservableCollection<IPerson>();
                TempBeneficiaryAllocation = new ObservableCollection<IPerson>();
                List<AllocationBeneficiaryDTO> cop = null;
                var primBenef = string.Empty;
                var contBenef = string.Empty;
                // Null ids are excluded from distLines, so an allocation with a null Line_RecordID
                // never gets a header and is added only as a detail row.
                IEnumerable<string> distLines = employeeAllocationDTO.Where(x => x.Line_RecordID != null).Select(x => x.Line_RecordID).Distinct();
                // GroupBy keeps the order in which each id first appears, and null ids form a
                // group of their own. Allocations with the same id are therefore handled next to
                // each other.
                var toIEnum = employeeAllocationDTO.GroupBy(x => x.Line_RecordID).Select(x => x.ToList()).ToList();
                foreach (var allocations in toIEnum)
                {
                    List<AllocationBeneficiaryDTO> prim;
                    cop = new List<AllocationBeneficiaryDTO>();
                    foreach (var allocation in allocations)
                    {
                        // Entries with BeneficiaryType 1 go into the PrimeryBeneficiary text and
                        // entries with type 2 go into ContingentBeneficiary. Entries of other
                        // types appear in neither text, though AllocationBeneficiary still lists
                        // them.
                        prim = allocation.AllocationBeneficiaries.Where(x => x.BeneficiaryType == 1).ToList();
                        cop = allocation.AllocationBeneficiaries.Where(x => x.BeneficiaryType == 2).ToList();

                        foreach (var prima in prim)
                        {
                            // Each entry adds "First Last [60%], ". The Trim then removes the
                            // final space and TrimEnd removes the final comma, so "First Last
                            // [60%], " becomes "First Last [60%]".
                            primBenef = primBenef + prima.FirstName + " " + prima.LastName + " [" + prima.AllocationPercentage + "%], ";
                        }

                        primBenef = primBenef.Trim();
                        primBenef = primBenef.TrimEnd(',');

                        foreach (var contin in cop)
                        {
                            contBenef = contBenef + contin.FirstName + " " + contin.LastName + " [" + contin.AllocationPercentage + "%], ";
                        }

                        contBenef = contBenef.Trim();
                        contBenef = contBenef.TrimEnd(',');

                        // The header's LineRecordId is the raw id. The detail's LineRecordId falls
                        // back to the NA text when the id is blank. EffectiveDate parses
                        // RecordEffective exactly, so a value in another format throws and ends
                        // the build.
                        var allocationHeader = new PersonHeaderModel()
                        {
                            IsVisible = true,
                            RoundIconVisiblity = !string.IsNullOrEmpty(allocation.LineName),
                            PersonalDetails = new PersonalDetailsViewModel()
                            {
                                LineName = string.IsNullOrWhiteSpace(allocation.LineName) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : allocation.LineName,
                                IconSourceAllocation = ImageSource.FromResource("VelvoRix.Resources.allocation.png"),
                                LineRecordId = allocation.Line_RecordID,
                                AppTheme = AppTheme
                            },
                            Person = new PersonViewModel()
                            {
                                PersonalDetails = new PersonalDetailsViewModel()
                                {
                                    LineRecordId = string.IsNullOrWhiteSpace(allocation.Line_RecordID) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : allocation.Line_RecordID,
                                    EffectiveDate = DateTime.ParseExact(allocation.RecordEffective, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                                    AllocationBeneficiary = allocation.AllocationBeneficiaries.ToList(),
                                    PrimeryBeneficiary = string.IsNullOrWhiteSpace(primBenef) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : primBenef,
                                    ContingentBeneficiary = contBenef,
                                    AppTheme = AppTheme
                                },
                                AppTheme = AppTheme
                            }
                        };

                        // The summary strings are declared outside the loops, so they are reset
                        // here and the next allocation starts empty.
                        primBenef = string.Empty;
                        contBenef = string.Empty;

                        if (distLines.Contains(allocation.Line_RecordID))
                        {
                            allocationHeader.IsHeader = true;
                            allocationHeader.ExpandCommand = new Command(() => ExpandBeneficiaryAllocationCommand.Execute(allocationHeader));
                            // This drops only the remaining id that exactly matches the current id.
                            // It also materialises the list,
                            // so the deferred query is not evaluated again on each Contains call.
                            distLines = distLines.Where(x => x != allocation.Line_RecordID).ToList();

                            // Only the first header added is marked expanded. Its detail row
                            // follows it directly, matching that state.
                            if (!BeneficiaryAllocation.Any())
                            {
                                allocationHeader.IsExpanded = true;
                            }

                            BeneficiaryAllocation.Add(allocationHeader);
                            BeneficiaryAllocation.Add(allocationHeader.Person);
                        }
                        else
                        {
                            allocationHeader.IsHeader = false;
                            BeneficiaryAllocation.Add(allocationHeader.Person);
                        }
                    }
                }

                // TempBeneficiaryAllocation takes a full copy before any detail rows are removed
                // from view.
                foreach (var item in BeneficiaryAllocation)
                {
                    TempBeneficiaryAllocation.Add(item);
                }

                // Headers are counted while walking the copy, and every detail row met after the
                // second header is removed from the visible list. For example, H1 D1 H2 D2 D3 H3
                // D4 becomes H1 D1 H2 H3, matching the first header being the only one expanded.
                var countHeaders = 0;
                foreach (var item in TempBeneficiaryAllocation)
                {
                    if (item is PersonHeaderModel)
                    {
                        countHeaders++;
                    }
                    else
                    {
                        if (countHeaders <= 1 || !(item is PersonViewModel)) continue;
                        BeneficiaryAllocation.Remove(item);
                    }
                }

                // When there is at least one row, an invisible header is appended to both lists.
                // It has no icon and no ExpandCommand, and its empty LineRecordId matches no
                // detail row.
                if (TempBeneficiaryAllocation.Count > 0)
                {
                    PersonHeaderModel allocationHeader = new PersonHeaderModel()
                    {
                        IsVisible = false,
                        IsHeader = true,
                        RoundIconVisiblity = false,
                        PersonalDetails = new PersonalDetailsViewModel()
                        {
                            LineName = "",
                            IconSourceAllocation = "",
                            LineRecordId = "",
                            AppTheme = AppTheme
                        }
                    };
                    BeneficiaryAllocation.Add(allocationHeader);
                    TempBeneficiaryAllocation.Add(allocationHeader);
                }

                OnPropertyChanged(nameof(BeneficiaryAllocation));
                OnPropertyChanged(nameof(TempBeneficiaryAllocation));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This rebuilds Dependants. A header and a detail PersonViewModel are made for each DTO,
        /// but rows are added only while ProfileDependantDisplay is true. The first dependant
        /// starts expanded only when its details are allowed. Any parse or lookup failure ends the
        /// build, keeping the rows added so far.
        /// </summary>
        private void BuildDependants(IEnumerable<DependentDTO> dependentsList)
        {
            try
            {
                Dependants = new ObservableCollection<IPerson>();

                var dependantEditable = false;

                // Dependants count as editable only when DependentDOMDisplay is on. This only
                // affects whether a present date of marriage is shown.
                if (App.ClientUiConfig.DependentDOMDisplay)
                {
                    dependantEditable = true;
                }

                foreach (var dependentDto in dependentsList)
                {
                    // Both flags are ORed with their previous values on each pass. Once any
                    // dependant-related config flag makes them true, they stay true for this
                    // instance, including for later reloads. They are widened only when the list
                    // has at least one entry.
                    ProfileDependantDisplay = ProfileDependantDisplay || App.ClientUiConfig.DependantResideWithEmployeeDisplay || App.ClientUiConfig.DependentIsDisabledDisplay ||
                                               App.ClientUiConfig.DependentIsSmokerDisplay || App.ClientUiConfig.DependentFullTimeStudentDisplay || App.ClientUiConfig.DependentLegalNameDisplay ||
                                               App.ClientUiConfig.DependentNationalIDTypeDisplay || App.ClientUiConfig.DependentMaritalStatusDisplay || App.ClientUiConfig.DependentNationalIDDisplay || App.ClientUiConfig.DependentDOMDisplay;

                    ProfileDependantDetailsDisplay = ProfileDependantDetailsDisplay || App.ClientUiConfig.DependantResideWithEmployeeDisplay || App.ClientUiConfig.DependentIsDisabledDisplay ||
                                               App.ClientUiConfig.DependentIsSmokerDisplay || App.ClientUiConfig.DependentFullTimeStudentDisplay || App.ClientUiConfig.DependentLegalNameDisplay ||
                                               App.ClientUiConfig.DependentNationalIDTypeDisplay || App.ClientUiConfig.DependentMaritalStatusDisplay || App.ClientUiConfig.DependentNationalIDDisplay || App.ClientUiConfig.DependentDOMDisplay;

                    var personHeader = new PersonHeaderModel()
                    {
                        IsHeader = true,
                        IsVisible = true,
                        RoundIconVisiblity = !string.IsNullOrEmpty(dependentDto.FirstName)
                    };

                    // Details are allowed on a header only for a non-empty FirstName. The empty
                    // entry appended by LoadData therefore can never be expanded.
                    personHeader.PersonalDetails = new PersonalDetailsViewModel()
                    {
                        FirstName = dependentDto.FirstName,
                        LastName = dependentDto.LastName,
                        AppTheme = AppTheme,
                        ProfileDependentNameDisplay = ProfileDependentNameDisplay,
                        ProfileDependantDetailsDisplay = !string.IsNullOrEmpty(dependentDto.FirstName) && ProfileDependantDetailsDisplay
                    };

                    // The detail row replaces blank strings with the translated NA text. DOB must
                    // match the exact format, while DOM is parsed only when present. The marital
                    // status name is null when MaritalStatusesList is null or has no record with
                    // the dependant's id.
                    var dependantPerson = new PersonViewModel()
                    {
                        PersonalDetails = new PersonalDetailsViewModel()
                        {
                            FirstName =
                                string.IsNullOrWhiteSpace(dependentDto.FirstName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : dependentDto.FirstName,
                            LastName =
                                string.IsNullOrWhiteSpace(dependentDto.LastName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : dependentDto.LastName,
                            DateOfBirth =
                                DateTime.ParseExact(dependentDto.DOB, "yyyy-MM-dd HH:mm:ss",
                                    CultureInfo.InvariantCulture),
                            Gender =
                                string.IsNullOrWhiteSpace(dependentDto.Gender)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : dependentDto.Gender,
                            DependantLegalName =
                                string.IsNullOrWhiteSpace(dependentDto.LegalName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : dependentDto.LegalName,
                            DepandantMaritalStatus = MaritalStatusesList?.Where(x => x.RecordID == dependentDto.LookupMaritalStatus_RecordID)
                                .FirstOrDefault()?.Name,
                            DependantNationalId = string.IsNullOrWhiteSpace(dependentDto.NationalID)
                                ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                : dependentDto.NationalID,
                            LookupNationalIDType_Name =
                                string.IsNullOrWhiteSpace(dependentDto.LookupNationalIDType_Name)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : dependentDto.LookupNationalIDType_Name,
                            DependantDateOfMarriage =
                                !string.IsNullOrEmpty(dependentDto.DOM)
                                    ? (DateTime?)DateTime.ParseExact(dependentDto.DOM, "yyyy-MM-dd HH:mm:ss",
                                        CultureInfo.InvariantCulture)
                                    : null,
                            LocalizationService = LocalizationService,
                            AppTheme = AppTheme,
                            ProfileDependentRelationshipDisplay = ProfileDependentRelationshipDisplay,
                            ProfileDependentGenderDisplay = ProfileDependentGenderDisplay,
                            ProfileDependentBirthDateDisplay = ProfileDependentBirthDateDisplay,
                            ProfileDependentNameDisplay = ProfileDependentNameDisplay,
                            ProfileDependantDisplay = ProfileDependantDisplay,
                            ProfileDependantDetailsDisplay = !string.IsNullOrEmpty(dependentDto.FirstName) && ProfileDependantDetailsDisplay,
                            IsDependantDateOfMarriageVisible = string.IsNullOrEmpty(dependentDto.DOM) ? false : dependantEditable,
                        },
                        Relationship =
                            string.IsNullOrWhiteSpace(dependentDto.RelationshipType_Name)
                                ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                : dependentDto.RelationshipType_Name,
                        FullTimeStudent = dependentDto.IsFullTimeStudent,
                        ResidesWithEmployee = dependentDto.ResidesWithEmployee,
                        IsDisabled = dependentDto.IsDisabled.GetValueOrDefault(),
                        IsSmoker = dependentDto.IsSmoker.GetValueOrDefault(),
                        DependantResideWithEmployeeDisplay = App.ClientUiConfig.DependantResideWithEmployeeDisplay,
                        DependentIsDisabledDisplay = App.ClientUiConfig.DependentIsDisabledDisplay,
                        DependentIsSmokerDisplay = App.ClientUiConfig.DependentIsSmokerDisplay,
                        DependentIsFullTimeStudentDisplay = App.ClientUiConfig.DependentFullTimeStudentDisplay,
                        IsDependantLegalNameVisible = App.ClientUiConfig.DependentLegalNameDisplay,
                        IsDependantNationalIdTypeVisible = App.ClientUiConfig.DependentNationalIDTypeDisplay,
                        IsDepandantMaritalStatusVisible = App.ClientUiConfig.DependentMaritalStatusDisplay,
                        IsDependantNationalIdVisible = App.ClientUiConfig.DependentNationalIDDisplay,
                        LocalizationService = LocalizationService,
                        AppTheme = AppTheme
                    };

                    // The header's ExpandCommand forwards to ExpandDependantsCommand, passing the
                    // header object built in this pass.
                    personHeader.Person = dependantPerson;
                    var captureDependant = personHeader;
                    captureDependant.ExpandCommand = new Command(() => ExpandDependantsCommand.Execute(captureDependant));

                    // When ProfileDependantDisplay is false, no dependant rows are added, and
                    // Dependants stays empty.
                    if (ProfileDependantDisplay)
                    {
                        if (!Dependants.Any())
                        {
                            Dependants.Add(personHeader);
                            if (personHeader.PersonalDetails.ProfileDependantDetailsDisplay)
                            {
                                personHeader.IsExpanded = true;
                                Dependants.Add(personHeader.Person);  
                            }

                        }
                        else
                        {
                            Dependants.Add(personHeader);
                        } 
                    }
                }

                OnPropertyChanged(nameof(Dependants));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This builds the personal, contact and work items and a trailing blank item, then
        /// flattens them into PersonalItemsList. Personal and Contact are added only when their
        /// display flags allow. Any exception, such as a DOB or hire date that does not match
        /// "yyyy-MM-dd HH:mm:ss", ends the build, keeping the rows added so far.
        /// </summary>
        private void BuildPersonalItems(EmployeeInformationDTO employee)
        {
            try
            {
                var theString = string.Empty;
                if (!string.IsNullOrWhiteSpace(employee.PayRollGroup))
                {
                    // HTML tags and "&nbsp;" are stripped first, runs of whitespace are collapsed,
                    // and entities are decoded last. For example, "<p>Weekly   staff</p>" becomes
                    // "Weekly staff". Decoding last keeps an encoded "&lt;" from being read as a
                    // tag.
                    theString = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(employee.PayRollGroup, "<[^>]+>|&nbsp;", string.Empty).Trim(), @"\s{2,}", " "));
                }

                var baseSalaryString = string.Empty;
                // The formatted amount is used only when SalaryBaseAmount is present. When it is
                // null, BaseSalaryString takes the NA text instead.
                baseSalaryString = App.FormatCurrencyFunction(Convert.ToDouble(employee.SalaryBaseAmount), string.Empty);


                PersonalItemsList = new ObservableCollection<IPersonalDetails>();

                var personal = new List<PersonalItem>()
                {
                    new PersonalItem()
                    {
                        // Only this item starts with IsExpanded true, so its Item is added to the
                        // list right after it in the loop below.
                        Title = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Personal),
                        Type = "PersonalDetails",                        
                        IsExpanded = true,
                        IsHeader = true,
                        IsVisible = true,
                        RoundIconVisiblity = true,
                        IconSource = ImageSource.FromResource("VelvoRix.Resources.personaldetails.png"),
                        LocalizationService = LocalizationService,
                        AppTheme = AppTheme,

                        Item = new PersonalDetailsViewModel()
                        {
                            FirstName =
                                string.IsNullOrWhiteSpace(employee.FirstName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.FirstName,
                            LastName =
                                string.IsNullOrWhiteSpace(employee.LastName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.LastName,
                            DateOfBirth = DateTime.ParseExact(employee.DOB, "yyyy-MM-dd HH:mm:ss",
                                CultureInfo.InvariantCulture),
                            Gender =
                                string.IsNullOrWhiteSpace(employee.Gender)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.Gender,
                            Smoker = employee.IsSmoker,
                            Veteran = employee.IsVeteran,
                            LegalName =
                                string.IsNullOrWhiteSpace(employee.LegalName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.LegalName,
                            PreferredName =
                                string.IsNullOrWhiteSpace(employee.PreferredName)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.PreferredName,
                            IsDisabled = employee.IsDisabled,
                            PrefferedNameNotEmpty = !string.IsNullOrWhiteSpace(employee.PreferredName) && ProfilePreferredNameDisplay && (employee.PreferredName.Length > 0),
                            EmployeeIsSmokerDisplay = App.ClientUiConfig.EmployeeIsSmokerDisplay,
                            EmployeeIsVeteranDisplay = App.ClientUiConfig.EmployeeIsVeteranDisplay,
                            EmployeeIsDisabledDisplay = App.ClientUiConfig.EmployeeIsDisabledDisplay,
                            EmployeeLegalNameDisplay = App.ClientUiConfig.EmployeeLegalNameDisplay,
                            LocalizationService = LocalizationService,
                            AppTheme = AppTheme,
                            ProfileEmployeeNameDisplay = ProfileEmployeeNameDisplay,
                            ProfilePreferredNameDisplay = ProfilePreferredNameDisplay,
                            ProfileGenderDisplay = ProfileGenderDisplay,
                            ProfileBirthDateDisplay = ProfileBirthDateDisplay,
                            ProfilePersonalDetailsDisplay = ProfilePersonalDetailsDisplay
                        }
                    },

                    new PersonalItem()
                    {
                        Title = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Contact),
                        Type = "Contact",
                        IsHeader = true,
                        IsVisible = true,
                        RoundIconVisiblity = true,
                        IconSource = ImageSource.FromResource("VelvoRix.Resources.phone.png"),
                        LocalizationService = LocalizationService,
                        AppTheme = AppTheme,
                        Item = new ContactDetailsViewModel()
                        {
                            Country =
                                string.IsNullOrWhiteSpace(employee.HomeCountry)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomeCountry,
                            HomeAddress =
                                string.IsNullOrWhiteSpace(employee.HomeAddress1)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomeAddress1,
                            HomeAddress2 =
                                string.IsNullOrWhiteSpace(employee.HomeAddress2)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomeAddress2,
                            HomeAddress3 = string.IsNullOrWhiteSpace(employee.HomeAddress3)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomeAddress3,
                            PersonalPhone =
                                string.IsNullOrWhiteSpace(employee.HomePhone)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomePhone,
                            PersonalEmail =
                                string.IsNullOrWhiteSpace(employee.PersonalEmail)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.PersonalEmail,
                            BusinessPhone =
                                string.IsNullOrWhiteSpace(employee.WorkPhone)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.WorkPhone,
                            BusinessEmail =
                                string.IsNullOrWhiteSpace(employee.WorkEmail)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.WorkEmail,
                            Town =
                                string.IsNullOrWhiteSpace(employee.HomeCity)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomeCity,
                            State =
                                string.IsNullOrWhiteSpace(employee.HomeStateProvince)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomeStateProvince,
                            ZipCode =
                                string.IsNullOrWhiteSpace(employee.HomePostalCode)
                                    ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)
                                    : employee.HomePostalCode,
                            HomeStateProvinceDisplay = App.ClientUiConfig.EnrolStep1HomeStateProvinceDisplay || ProfileHomeStateProvinceDisplay,
                            IsHomeAddress3Visible = App.ClientUiConfig.EnrolStep1HomeAddress3Display,
                            IsPersonalPhoneVisible = App.ClientUiConfig.ProfilePersonalPhoneDisplay,
                            IsPersonalEmailVisible = App.ClientUiConfig.ProfilePersonalEmailDisplay,
                            IsBusinessPhoneVisible = App.ClientUiConfig.ProfileBusinessPhoneDisplay,
                            IsBusinessEmailVisible = App.ClientUiConfig.ProfileBusinessEmailDisplay,
                            IsPhoneSectionVisible = App.ClientUiConfig.ProfilePersonalPhoneDisplay || App.ClientUiConfig.ProfilePersonalEmailDisplay || App.ClientUiConfig.ProfileBusinessPhoneDisplay || App.ClientUiConfig.ProfileBusinessEmailDisplay,
                            LocalizationService = LocalizationService,
                            AppTheme = AppTheme,
                            ProfileHomeAddress1Display = ProfileHomeAddress1Display,
                            ProfileHomeAddress2Display = ProfileHomeAddress2Display,
                            ProfileHomeCityDisplay = ProfileHomeCityDisplay,
                            ProfileHomeStateProvinceDisplay = ProfileHomeStateProvinceDisplay,
                            ProfileHomePostalCodeDisplay = ProfileHomePostalCodeDisplay,
                            ProfileHomeCountryDisplay = ProfileHomeCountryDisplay,
                            ProfileHomeAddressDisplay = ProfileHomeAddressDisplay
                        }
                    },
                };

                
                // The work item's own IsVisible comes from ProfileWorkInfoDisplay. The loop adds
                // it regardless, leaving its display to that property. TargetAnnualIncome takes
                // the first non-null of MiscCompensation1 to 4, then MiscCompensation5 or 0. For
                // example, with 1 null and 2 set to 5000, it is 5000. HireDate stays null when
                // DateOfHire is null.
                var workDetails = new PersonalItem()
                {
                    Title = LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_Work),
                    Type = "Work",
                    IsHeader = true,
                    RoundIconVisiblity = true,
                    IsVisible = App.ClientUiConfig.ProfileWorkInfoDisplay,
                    IconSource = ImageSource.FromResource("VelvoRix.Resources.work.png"),
                    LocalizationService = LocalizationService,
                    AppTheme = AppTheme,
                    Item = new WorkDetailsViewModel()
                    {
                        EmployeeId = string.IsNullOrWhiteSpace(employee.EmployeeNumberID) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : employee.EmployeeNumberID,
                        PayrollGroup = string.IsNullOrWhiteSpace(employee.PayRollGroup) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : theString,
                        HireDate = employee.DateOfHire == null ? (DateTime?)null : DateTime.ParseExact(employee.DateOfHire, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                        BaseSalary = employee.SalaryBaseAmount.GetValueOrDefault(),
                        TargetAnnualIncome = (employee.MiscCompensation1 ?? employee.MiscCompensation2) ?? (employee.MiscCompensation3 ?? employee.MiscCompensation4) ?? employee.MiscCompensation5.GetValueOrDefault(),
                        BaseSalaryCurrency = employee.SalaryBaseCurrencySymbol,
                        EnrolmentStatus = string.IsNullOrWhiteSpace(employee.EmploymentStatus) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : employee.EmploymentStatus,
                        PayType = string.IsNullOrWhiteSpace(employee.PayType) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : employee.PayType,
                        BaseSalaryFrequancy = string.IsNullOrWhiteSpace(employee.SalaryBaseFrequency) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA) : employee.SalaryBaseFrequency,
                        WorkInfoDisplay = App.ClientUiConfig.ProfileWorkInfoDisplay,
                        SalaryBaseAmountDisplay = App.ClientUiConfig.EnrolStep1SalaryBaseAmountDisplay,
                        IsEnrolmentStatusVisible = App.ClientUiConfig.EnrolStep1EmploymentStatusDisplay,
                        IsPayrollGroupVisible = App.ClientUiConfig.EnrolStep1PayrollGroupDisplay,
                        IsPayTypeVisible = App.ClientUiConfig.EnrolStep1PayTypeDisplay,
                        IsBaseSalaryFrequancyVisible = App.ClientUiConfig.EnrolStep1SalaryBaseFrequencyDisplay,
                        DateOfHireDisplay = App.ClientUiConfig.EnrolStep1DateofHireDisplay,
                        EmployeeNumberDisplay = App.ClientUiConfig.EnrolStep1EmployeeNumberDisplay,
                        EarningsHeaderDisplay = App.ClientUiConfig.EnrolStep1SalaryBaseAmountDisplay || App.ClientUiConfig.EnrolStep1MiscCompensation2Display || App.ClientUiConfig.EnrolStep1PayTypeDisplay,
                        PayrollHeaderDisplay = App.ClientUiConfig.EnrolStep1EmployeeNumberDisplay || App.ClientUiConfig.EnrolStep1DateofHireDisplay,
                        TargetAnnualIncomeDisplay = App.ClientUiConfig.EnrolStep1MiscCompensation2Display,
                        BaseSalaryString = employee.SalaryBaseAmount == null ? (LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA)) : employee.SalaryBaseCurrencySymbol + baseSalaryString,
                        LocalizationService = LocalizationService,
                        AppTheme = AppTheme
                    }
                };

                personal.Add(workDetails);
                // The trailing blank item has no icon, so ExpandPersonalCommand ignores taps on
                // it. It is added after the work item.
                personal.Add(new PersonalItem()
                {
                    Title = "",
                    Type = "",
                    IsHeader = true,
                    RoundIconVisiblity = false,
                    IsVisible = true,
                    IconSource = ""
                });

                // Each item gets an ExpandCommand that forwards itself to ExpandPersonalCommand.
                // Items are then filtered by type, and the Work and blank items are always added.
                foreach (var item in personal)
                {
                    item.ExpandCommand = new Command(() => ExpandPersonalCommand.Execute(item));

                    if (item.Type == "PersonalDetails")
                    {
                        if (ProfilePersonalDetailsDisplay)
                        {
                            PersonalItemsList.Add(item);
                        }
                    }
                    else if (item.Type == "Contact")
                    {
                        if (IsProfileContactVisible)
                        {
                            PersonalItemsList.Add(item);
                        }
                    }
                    else if (item.Type != "Contact")
                    {
                        PersonalItemsList.Add(item);
                    }

                    // The Item of any expanded item is appended next, which at build time means
                    // only the personal details Item.
                    if (item.IsExpanded)
                    {
                        PersonalItemsList.Add(item.Item);
                    }
                }

                OnPropertyChanged(nameof(PersonalItemsList));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The IsBusy guard ignores a reload that starts while one is running. Services are awaited
        /// one after another. Any exception from them sets the error flag, and no Build method
        /// runs. The Build methods catch their own failures, so they never raise this alert.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy) return;

            IsBusy = true;
            var error = false;

            try
            {
                EmployeeInformation = await EmployeeInformationService.GetEmployeeInformation();
                DependentsList = await EmployeeDependentsService.GetDependents();

                if (DependentsList != null)
                {
                    // An entry with empty names is appended only when there are two or more
                    // dependants. Because its FirstName is empty, its header gets no icon and
                    // cannot be expanded.
                    if (DependentsList.Count() > 1)
                    {
                        // DOB must still match "yyyy-MM-dd HH:mm:ss", because BuildDependants
                        // parses every DOB with ParseExact and any failure aborts the whole build.
                        DependentsList.Add(new DependentDTO {
                            FirstName= "",
                            LastName= "",
                            Gender= "",
                            LegalName= "",
                            DOB = "2014-06-10 12:00:00",
                            RelationshipType_Name= "",
                            NationalID= ""
                        });
                    }
                }
                
                // Marital statuses are fetched before BuildDependants runs, because it looks up
                // each dependant's status name in this list.
                MaritalStatusesList = await MaritalStatusesServices.GetMaritalStatuses();
                BeneficiaryDtos = await EmployeeBeneficiaryService.GetBeneficiaries();
                EmployeeAllocationDtos = await EmployeeAllocationService.GetAllocations();

                if (BeneficiaryDtos != null)
                {
                    // As with dependants, an entry with empty names is appended only when there
                    // are two or more beneficiaries. Its empty FirstName leaves its header without
                    // an icon.
                    if (BeneficiaryDtos.Count() > 1)
                    {
                        BeneficiaryDtos.Add(new EmployeeBeneficiaryDTO
                        {
                            FirstName = "",
                            LastName= "",
                            Gender= "",
                            DOB = "2014-06-10 12:00:00",
                            RelationshipType_Name= "",
                            NationalID= ""
                        });
                    }
                }

                // Each Build method replaces its own collection. The display flags they read were
                // set in the constructor, and BuildDependants may widen two of them.
                BuildPersonalItems(EmployeeInformation);
                BuildDependants(DependentsList);
                BuildBeneficiaries(BeneficiaryDtos);
                BuildBeneficiaryAllocation(EmployeeAllocationDtos);
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                // A single generic alert reports any load failure, with no exception details.
                await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_UnableToLoadError), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }

            // IsBusy is cleared before the empty-state notifications are raised, so the three
            // IsXxxListEmpty getters now give their real values.
            IsBusy = false;
            
            OnPropertyChanged(nameof(IsDependantsListEmpty));
            OnPropertyChanged(nameof(IsBeneficiariesListEmpty));
            OnPropertyChanged(nameof(IsBeneficiaryAllocationListEmpty));
        }
        /// <summary>
        /// This only delegates to the base class. Texts already built with
        /// LocalizationService.Translate are not rebuilt here.
        /// </summary>
        public override void TranslationChanged()
        {
            base.TranslationChanged();
        }
    }
}
