using System;

namespace VelvoRix.Helpers
{
    /// <summary>
    /// Localization keys class
    /// </summary>
    public static class LocalizationKeys
    {
        /// <summary>
        /// Date Mask : MM/DD/YYYY
        /// </summary>
        public static string System_Common_DateMask = "System.Common.DateMask";

        /// <summary>
        /// Jquery Date Mask : mm/dd/yy
        /// </summary>
        public static string System_Common_Jquery_DateMask = "System.Common.Jquery.DateMask";

        /// <summary>
        /// VB Date Mask : MM/dd/yyyy
        /// </summary>
        public static string System_Common_VBDateFormat = "System.Common.VBDateFormat";

        /// <summary>
        /// Claim Description: Claim Description
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClaimDescription = "VelvoRix.ClaimSubmit.ClaimDescription";

        /// <summary>
        /// Claim Description: Description
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Description = "VelvoRix.ClaimSubmit.Description";

        /// <summary>
        /// Claim Taxable: Taxable
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Taxable = "VelvoRix.ClaimSubmit.Taxable";

        /// <summary>
        /// Claimant Type: Claimant Type
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClaimantType = "VelvoRix.ClaimSubmit.ClaimantType";

        /// <summary>
        /// Submit Claim: Limit
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Limit = "VelvoRix.ClaimSubmit.Limit";

        /// <summary>
        /// Submit Claim: Balance For
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BalanceFor = "VelvoRix.ClaimSubmit.BalanceFor";

        /// <summary>
        /// Submit Claim: Limit (N/A)
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Limit_NA = "VelvoRix.ClaimSubmit.Limit.NA";

        /// <summary>
        /// Add Details
        /// </summary>
        public static string VelvoRix_ClaimSubmit_AddDetails = "VelvoRix.ClaimSubmit.AddDetails";

        /// <summary>
        /// Additional Details (optional)
        /// </summary>
        public static string VelvoRix_ClaimSubmit_AdditionalDetails = "VelvoRix.ClaimSubmit.AdditionalDetails";

        /// <summary>
        /// Attachment
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Attachment = "VelvoRix.ClaimSubmit.Attachment";

        /// <summary>
        /// Claim Details
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClaimDetails = "VelvoRix.ClaimSubmit.ClaimDetails";

        /// <summary>
        /// Claim Nature
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClaimNature = "VelvoRix.ClaimSubmit.ClaimNature";

        /// <summary>
        /// Claim Receiver
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClaimReceiver = "VelvoRix.ClaimSubmit.ClaimReceiver";

        /// <summary>
        /// Clinic Details
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClinicDetails = "VelvoRix.ClaimSubmit.ClinicDetails";

        /// <summary>
        /// Clinic Name
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClinicName = "VelvoRix.ClaimSubmit.ClinicName";

        /// <summary>
        /// Current Balance: Current Balance
        /// </summary>
        public static string VelvoRix_ClaimSubmit_CurrentBalance = "VelvoRix.ClaimSubmit.CurrentBalance";

        /// <summary>
        /// Receipt Amount: Receipt Amount
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ReceiptAmount = "VelvoRix.ClaimSubmit.ReceiptAmount";

        /// <summary>
        /// Receipt Date: Receipt Date
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ReceiptDate = "VelvoRix.ClaimSubmit.ReceiptDate";

        /// <summary>
        /// Invoice Details
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ReceiptDetails = "VelvoRix.ClaimSubmit.ReceiptDetails";

        /// <summary>
        /// Currency
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ReceiptCurrency = "VelvoRix.ClaimSubmit.ReceiptCurrency";

        /// <summary>
        /// Receipt Number: Receipt Number
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ReceiptNumber = "VelvoRix.ClaimSubmit.ReceiptNumber";

        /// <summary>
        /// Submit: Spending Account
        /// </summary>
        public static string VelvoRix_ClaimSubmit_SpendingAccount = "VelvoRix.ClaimSubmit.SpendingAccount";

        /// <summary>
        /// Submit: Submit
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Submit = "VelvoRix.ClaimSubmit.Submit";

        /// <summary>
        /// Submit: Success
        /// </summary>
        public static string VelvoRix_ClaimSubmit_SubmitSuccess = "VelvoRix.ClaimSubmit.SubmitSuccess";

        /// <summary>
        /// Submit: Maximum number of attachements were exceeded
        /// </summary>
        public static string VelvoRix_ClaimSubmit_MaxNumberOfAttachementsError = "VelvoRix.ClaimSubmit.MaxNumberOfAttachementsError";

        /// <summary>
        /// Submit: File type is not supported
        /// </summary>
        public static string VelvoRix_ClaimSubmit_NotAllowedFileExtensionError = "VelvoRix.ClaimSubmit.NotAllowedFileExtension";

        /// <summary>
        /// Submit: File size is above limit
        /// </summary>
        public static string VelvoRix_ClaimSubmit_MaxFileSizeError = "VelvoRix.ClaimSubmit.MaxFileSizeError";

        /// <summary>
        /// Submit: Information
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Information = "VelvoRix.ClaimSubmit.Information";

        /// <summary>
        /// Submit: Information Popup
        /// </summary>
        public static string VelvoRix_ClaimSubmit_InformationPopup = "VelvoRix.ClaimSubmit.InformationPopup";

        /// <summary>
        /// Images: Take Photo
        /// </summary>
        public static string VelvoRix_ClaimSubmit_TakePhoto = "VelvoRix.ClaimSubmit.TakePhoto";

        /// <summary>
        /// Images: Pick From Library
        /// </summary>
        public static string VelvoRix_ClaimSubmit_PickPhoto = "VelvoRix.ClaimSubmit.PickPhoto";

        /// <summary>
        /// Options
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Options = "VelvoRix.ClaimSubmit.Options";

        /// <summary>
        /// Specify
        /// </summary>
        public static string VelvoRix_ClaimSubmit_PleaseSpecify = "VelvoRix.ClaimSubmit.PleaseSpecify";

        /// <summary>
        /// Select Provider...
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ProviderType = "VelvoRix.ClaimSubmit.ProviderType";

        /// <summary>
        /// Include tax in the benefits used
        /// </summary>
        public static string VelvoRix_ClaimSubmit_IncludeTax = "VelvoRix.ClaimSubmit.IncludeTax";


        /// <summary>
        /// Expense Cause
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ExpenseCause = "VelvoRix.ClaimSubmit.ExpenseCause";
        /// <summary>
        /// Receipt / Invoice
        /// </summary>
        public static string VelvoRix_ClaimSubmit_ClaimDocumentType = "VelvoRix.ClaimSubmit.ClaimDocumentType";
        /// <summary>
        /// Breakdown
        /// </summary>
        public static string VelvoRix_ClaimSubmit_Breakdown = "VelvoRix.ClaimSubmit.Breakdown";

        /// <summary>
        /// Name
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownName = "VelvoRix.ClaimSubmit.BreakdownName";

        /// <summary>
        /// Amount
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownAmount = "VelvoRix.ClaimSubmit.BreakdownAmount";

        /// <summary>
        /// + New Item
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownNewItem = "VelvoRix.ClaimSubmit.BreakdownNewItem";

        /// <summary>
        /// Edit
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownEdit = "VelvoRix.ClaimSubmit.BreakdownEdit";

        /// <summary>
        /// Delete
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownDelete = "VelvoRix.ClaimSubmit.BreakdownDelete";

        /// <summary>
        /// Cancel
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownCancel = "VelvoRix.ClaimSubmit.BreakdownCancel";

        /// <summary>
        /// Save
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownSave = "VelvoRix.ClaimSubmit.BreakdownSave";

        /// <summary>
        /// Delete Breakdown Item?
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownDeleteAlert = "VelvoRix.ClaimSubmit.BreakdownDeleteAlert";

        /// <summary>
        /// This receipt item will be deleted.
        /// </summary>
        public static string VelvoRix_ClaimSubmit_BreakdownDeletePrompt = "VelvoRix.ClaimSubmit.BreakdownDeletePrompt";
        //---------------------------------------------------- Benefit --------------------------------------------------------

        /// <summary>
        /// You Pay
        /// </summary>
        public static string VelvoRix_Benefit_YouPay = "VelvoRix.Benefit.YouPay";

        /// <summary>
        /// Company Funded
        /// </summary>
        public static string VelvoRix_Benefit_CompanyFunded = "VelvoRix.Benefit.CompanyFunded";

        /// <summary>
        /// Cost Of Benefit
        /// </summary>
        public static string VelvoRix_Benefit_CostOfBenefit = "VelvoRix.Benefit.CostOfBenefit";

        /// <summary>
        /// Allocation
        /// </summary>
        public static string VelvoRix_Benefit_Allocation = "VelvoRix.Benefit.Allocation";

        /// <summary>
        /// Primary Beneficiaries
        /// </summary>
        public static string VelvoRix_Benefit_PrimaryBeneficiaries = "VelvoRix.Benefit.PrimaryBeneficiaries";

        /// <summary>
        /// Secondary Beneficiaries
        /// </summary>
        public static string VelvoRix_Benefit_ContingentBeneficiaries = "VelvoRix.Benefit.ContingentBeneficiaries";

        /// <summary>
        /// Dependants
        /// </summary>
        public static string VelvoRix_Benefit_Dependants = "VelvoRix.Benefit.Dependants";

        /// <summary>
        /// Unable to load Benefits. Please try again.
        /// </summary>
        public static string VelvoRix_Benefit_UnableToLoadError = "VelvoRix.Benefit.UnableToLoadError";

        /// <summary>
        /// N/A
        /// </summary>
        public static string VelvoRix_Benefit_NA = "VelvoRix.Benefit.NA";

        /// <summary>
        /// of Salary
        /// </summary>
        public static string VelvoRix_Benefit_OfSalary = "VelvoRix.Benefit.OfSalary";

        /// <summary>
        /// Voucher
        /// </summary>
        public static string VelvoRix_Benefit_Voucher = "VelvoRix.Benefit.Voucher";

        /// <summary>
        /// Other
        /// </summary>
        public static string VelvoRix_Benefit_Other = "VelvoRix.Benefit.Other";


        //---------------------------------------------------- Notifications --------------------------------------------------------

        /// <summary>
        /// You have no notifications.
        /// </summary>
        public static string VelvoRix_Notifications_NoNotifications = "VelvoRix.Notifications.NoNotifications";

        /// <summary>
        /// Unable to load notifications.
        /// </summary>
        public static string VelvoRix_Notifications_UnableToLoadError = "VelvoRix.Notifications.UnableToLoadError";

        /// <summary>
        /// Unable to clear notifications. Please try again later.
        /// </summary>
        public static string VelvoRix_Notifications_UnableToPostError = "VelvoRix.Notifications.UnableToPostError";

        /// <summary>
        /// Clear All
        /// </summary>
        public static string VelvoRix_Notifications_ClearAllButton = "VelvoRix.Notifications.ClearAllButton";

        /// <summary>
        /// Search
        /// </summary>
        public static string VelvoRix_Notifications_Search = "VelvoRix.Notifications.Search";

        //---------------------------------------------------- Rewards --------------------------------------------------------

        /// <summary>
        /// Unable to get rewards history. Please try again later.
        /// </summary>
        public static string VelvoRix_Rewards_UnableToLoadError = "VelvoRix.Rewards.UnableToLoadError";

        /// <summary>
        /// Dashboard
        /// </summary>
        public static string VelvoRix_Rewards_Dashboard = "VelvoRix.Rewards.Dashboard";

        //----------------------------------------------- Dashboards-------------------------------------------------

        /// <summary>
        /// Unable to Load Claim Accounts!
        /// </summary>
        public static string VelvoRix_Dashboards_UnableToLoadError = "VelvoRix.Dashboards.UnableToLoadError";

        /// <summary>
        /// Total Available
        /// </summary>
        public static string VelvoRix_Dashboards_Total = "VelvoRix.Dashboards.Total";

        //---------------------------------------------------- FSA Statement --------------------------------------------------------

        /// <summary>
        /// There are no claims to show in your selected reporting period.
        /// </summary>
        public static string VelvoRix_ClaimSummary_NoClaimsRecordText = "VelvoRix.ClaimSummary.NoClaimsRecordText";

        /// <summary>
        /// Provider Type
        /// </summary>
        public static string VelvoRix_ClaimSummary_ProviderType = "VelvoRix.ClaimSummary.ProviderType";
        //---------------------------------------------------- Common --------------------------------------------------------

        /// <summary>
        /// Loading...
        /// </summary>
        public static string VelvoRix_Common_LoadingPopupText = "VelvoRix.Common.LoadingPopupText";

        /// <summary>
        /// Ok
        /// </summary>
        public static string VelvoRix_Common_Ok = "VelvoRix.Common.Ok";

        /// <summary>
        /// Yes
        /// </summary>
        public static string VelvoRix_Common_Yes = "VelvoRix.Common.Yes";

        /// <summary>
        /// No
        /// </summary>
        public static string VelvoRix_Common_No = "VelvoRix.Common.No";

        /// <summary>
        /// N/A
        /// </summary>
        public static string VelvoRix_Common_NA = "VelvoRix.Common.NA";

        /// <summary>
        /// Error
        /// </summary>
        public static string VelvoRix_Common_Error = "VelvoRix.Common.Error";

        /// <summary>
        /// Cancel
        /// </summary>
        public static string VelvoRix_Common_Cancel = "VelvoRix.Common.Cancel";

        /// <summary>
        /// Delete
        /// </summary>
        public static string VelvoRix_Common_Delete = "VelvoRix.Common.Delete";

        /// <summary>
        /// Connection error
        /// </summary>
        public static string VelvoRix_Common_ConnectionError = "VelvoRix.Common.ConnectionError";

        //---------------------------------------------------- Login --------------------------------------------------------

        /// <summary>
        /// Username
        /// </summary>
        public static string VelvoRix_LoginForm_Username = "VelvoRix.LoginForm.Username";

        /// <summary>
        /// Password
        /// </summary>
        public static string VelvoRix_LoginForm_Password = "VelvoRix.LoginForm.Password";

        /// <summary>
        /// Login
        /// </summary>
        public static string VelvoRix_LoginForm_LoginButton = "VelvoRix.LoginForm.LoginButton";

        /// <summary>
        /// Enter your PIN and click Login to proceed.
        /// </summary>
        public static string VelvoRix_LoginForm_EnterPin = "VelvoRix.LoginForm.EnterPin";

        /// <summary>
        /// Please enter your username and password.
        /// </summary>
        public static string VelvoRix_LoginForm_EnterUsernameAndPass = "VelvoRix.LoginForm.EnterUsernameAndPass";

        /// <summary>
        /// Please enter your username.
        /// </summary>
        public static string VelvoRix_LoginForm_EnterUsername = "VelvoRix.LoginForm.EnterUsername";

        /// <summary>
        /// Please enter your password.
        /// </summary>
        public static string VelvoRix_LoginForm_EnterPassword = "VelvoRix.LoginForm.EnterPassword";

        /// <summary>
        /// Place your finger on the sensor so we can proceed with fingerprint authentication.
        /// </summary>
        public static string VelvoRix_LoginForm_PlaceYourFinger = "VelvoRix.LoginForm.PlaceYourFinger";

        /// <summary>
        /// Forgot password?
        /// </summary>
        public static string VelvoRix_LoginForm_ForgotPassword = "VelvoRix.LoginForm.ForgotPassword";

        /// <summary>
        /// Sign in with Touch ID
        /// </summary>
        public static string VelvoRix_LoginForm_SignInWithTouchID = "VelvoRix.LoginForm.SignInWithTouchID";

        /// <summary>
        /// Password Expired
        /// </summary>
        public static string VelvoRix_LoginForm_PasswordExpired = "VelvoRix.LoginForm.PasswordExpired";

        /// <summary>
        /// Reset Password
        /// </summary>
        public static string VelvoRix_LoginForm_ResetPassword = "VelvoRix.LoginForm.ResetPassword";

        /// <summary>
        /// New Password
        /// </summary>
        public static string VelvoRix_LoginForm_NewPassword = "VelvoRix.LoginForm.NewPassword";

        /// <summary>
        /// Confirm Password
        /// </summary>
        public static string VelvoRix_LoginForm_ConfirmNewPassword = "VelvoRix.LoginForm.ConfirmNewPassword";

        /// <summary>
        /// Successful Reset
        /// </summary>
        public static string VelvoRix_LoginForm_SuccessfulReset = "VelvoRix.LoginForm.SuccessfulReset";

        /// <summary>
        /// Password Expired Details
        /// </summary>
        public static string VelvoRix_LoginForm_PasswordExpiredDetails = "VelvoRix.LoginForm.PasswordExpiredDetails";

        /// <summary>
        /// Passwords Not Matching Error
        /// </summary>
        public static string VelvoRix_LoginForm_PasswordsNotMatchingError = "VelvoRix.LoginForm.PasswordsNotMatchingError";


        /// <summary>
        /// Login Title
        /// </summary>
        public static string VelvoRix_LoginForm_Title = "VelvoRix.LoginForm.Title";
        /// <summary>
        /// Delete
        /// </summary>
        public static string VelvoRix_LoginForm_Delete = "VelvoRix.LoginForm.Delete";
        //---------------------------------------------------- AboutMe --------------------------------------------------------

        /// <summary>
        /// [N/A]
        /// </summary>
        public static string VelvoRix_AboutMe_NA = "VelvoRix.AboutMe.NA";

        //---- Personal ----

        /// <summary>
        /// Personal Details
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_Header = "VelvoRix.AboutMe.Personal.Header";

        /// <summary>
        /// Personal
        /// </summary>
        public static string VelvoRix_AboutMe_Personal = "VelvoRix.AboutMe.Personal";

        /// <summary>
        /// First Name
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_FirstName = "VelvoRix.AboutMe.Personal.FirstName";

        /// <summary>
        /// Last Name
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_LastName = "VelvoRix.AboutMe.Personal.LastName";

        /// <summary>
        /// Prefered Name
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_PrefferedName = "VelvoRix.AboutMe.Personal.PrefferedName";

        /// <summary>
        /// Legal Name
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_LegalName = "VelvoRix.AboutMe.Personal.LegalName";

        /// <summary>
        /// Gender
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_Gender = "VelvoRix.AboutMe.Personal.Gender";

        /// <summary>
        /// BirthDate
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_BirthDate = "VelvoRix.AboutMe.Personal.BirthDate";

        /// <summary>
        /// isTobaccoUser
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_isTobaccoUser = "VelvoRix.AboutMe.Personal.isTobaccoUser";

        /// <summary>
        /// isVeteran
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_isVeteran = "VelvoRix.AboutMe.Personal.isVeteran";

        /// <summary>
        /// IsDisabled
        /// </summary>
        public static string VelvoRix_AboutMe_Personal_IsDisabled = "VelvoRix.AboutMe.Personal.IsDisabled";

        //----- Contact ------

        /// <summary>
        /// Contact Details
        /// </summary>
        public static string VelvoRix_AboutMe_Contact = "VelvoRix.AboutMe.Contact";

        /// <summary>
        /// Home Address
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_HomeAddress = "VelvoRix.AboutMe.Contact.HomeAddress";

        /// <summary>
        /// Phone and Email
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_PhoneAndEmail = "VelvoRix.AboutMe.Contact.PhoneAndEmail";

        /// <summary>
        /// HomeAddress1
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_HomeAddress1 = "VelvoRix.AboutMe.Contact.HomeAddress1";

        /// <summary>
        /// HomeAddress2
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_HomeAddress2 = "VelvoRix.AboutMe.Contact.HomeAddress2";

        /// <summary>
        /// HomeAddress3
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_HomeAddress3 = "VelvoRix.AboutMe.Contact.HomeAddress3";

        /// <summary>
        /// Town/City
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_TownCity = "VelvoRix.AboutMe.Contact.TownCity";

        /// <summary>
        /// Province
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_Province = "VelvoRix.AboutMe.Contact.Province";

        /// <summary>
        /// PostalCode
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_PostalCode = "VelvoRix.AboutMe.Contact.PostalCode";

        /// <summary>
        /// Country
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_Country = "VelvoRix.AboutMe.Contact.Country";

        /// <summary>
        /// Personal Phone
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_PersonalPhone = "VelvoRix.AboutMe.Contact.PersonalPhone";

        /// <summary>
        /// Personal Email
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_PersonalEmail = "VelvoRix.AboutMe.Contact.PersonalEmail";

        /// <summary>
        /// Business Phone
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_BusinessPhone = "VelvoRix.AboutMe.Contact.BusinessPhone";

        /// <summary>
        /// Business Email
        /// </summary>
        public static string VelvoRix_AboutMe_Contact_BusinessEmail = "VelvoRix.AboutMe.Contact.BusinessEmail";


        //------ Work -----


        /// <summary>
        /// Work Particulars
        /// </summary>
        public static string VelvoRix_AboutMe_Work = "VelvoRix.AboutMe.Work";

        /// <summary>
        /// Payroll
        /// </summary>
        public static string VelvoRix_AboutMe_Work_Payroll = "VelvoRix.AboutMe.Work.Payroll";

        /// <summary>
        /// Employee ID
        /// </summary>
        public static string VelvoRix_AboutMe_Work_EmployeeID = "VelvoRix.AboutMe.Work.EmployeeID";

        /// <summary>
        /// PayrollGroup
        /// </summary>
        public static string VelvoRix_AboutMe_Work_PayrollGroup = "VelvoRix.AboutMe.Work.PayrollGroup";

        /// <summary>
        /// EmployeeNumber
        /// </summary>
        public static string VelvoRix_AboutMe_Work_EmployeeNumber = "VelvoRix.AboutMe.Work.EmployeeNumber";

        /// <summary>
        /// DateOfHire
        /// </summary>
        public static string VelvoRix_AboutMe_Work_DateOfHire = "VelvoRix.AboutMe.Work.DateOfHire";

        /// <summary>
        /// Earnings
        /// </summary>
        public static string VelvoRix_AboutMe_Work_Earnings = "VelvoRix.AboutMe.Work.Earnings";

        /// <summary>
        /// Pay Type
        /// </summary>
        public static string VelvoRix_AboutMe_Work_PayType = "VelvoRix.AboutMe.Work.PayType";

        /// <summary>
        /// Base Salary
        /// </summary>
        public static string VelvoRix_AboutMe_Work_BaseSalary = "VelvoRix.AboutMe.Work.BaseSalary";

        /// <summary>
        /// BaseSalaryFrequancy
        /// </summary>
        public static string VelvoRix_AboutMe_Work_BaseSalaryFrequancy = "VelvoRix.AboutMe.Work.BaseSalaryFrequancy";

        /// <summary>
        /// Enrolment Status
        /// </summary>
        public static string VelvoRix_AboutMe_Work_EnrolmentStatus = "VelvoRix.AboutMe.Work.EnrolmentStatus";

        /// <summary>
        /// Annual Base Salary
        /// </summary>
        public static string VelvoRix_AboutMe_Work_AnnualBaseSalary = "VelvoRix.AboutMe.Work.AnnualBaseSalary";

        /// <summary>
        /// Target Annual Income
        /// </summary>
        public static string VelvoRix_AboutMe_Work_TargetAnnualIncome = "VelvoRix.AboutMe.Work.TargetAnnualIncome";


        //----- Dependant -----

        /// <summary>
        /// Dependant Details
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_Header = "VelvoRix.AboutMe.Dependant.Header";

        /// <summary>
        /// Relationship
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_Relationship = "VelvoRix.AboutMe.Dependant.Relationship";

        /// <summary>
        /// Gender
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_Gender = "VelvoRix.AboutMe.Dependant.Gender";

        /// <summary>
        /// BirthDate
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_BirthDate = "VelvoRix.AboutMe.Dependant.BirthDate";

        /// <summary>
        /// Full Legal Name
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_FullLegalName = "VelvoRix.AboutMe.Dependant.FullLegalName";

        /// <summary>
        /// Marital Status
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_MaritalStatus = "VelvoRix.AboutMe.Dependant.MaritalStatus";

        /// <summary>
        /// NationalId
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_NationalId = "VelvoRix.AboutMe.Dependant.NationalId";

        /// <summary>
        /// DateOfMarrige
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_DateOfMarrige = "VelvoRix.AboutMe.Dependant.DateOfMarrige";

        /// <summary>
        /// IsFullTimeStudent
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_IsFullTimeStudent = "VelvoRix.AboutMe.Dependant.IsFullTimeStudent";

        /// <summary>
        /// ResidesWithEmployee
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_ResidesWithEmployee = "VelvoRix.AboutMe.Dependant.ResidesWithEmployee";

        /// <summary>
        /// isTobaccoUser
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_isTobaccoUser = "VelvoRix.AboutMe.Dependant.isTobaccoUser";

        /// <summary>
        /// IsDisabled
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_IsDisabled = "VelvoRix.AboutMe.Dependant.IsDisabled";

        /// <summary>
        /// [NA]
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_NA = "VelvoRix.AboutMe.Dependant.NA";


        /// <summary>
        /// LookupNationalIDTypeName
        /// </summary>
        public static string VelvoRix_AboutMe_Dependant_LookupNationalIDTypeName = "VelvoRix.AboutMe.Dependant.LookupNationalIDTypeName";

        //----- Beneficiary -----

        /// <summary>
        /// Beneficiary Details
        /// </summary>
        public static string VelvoRix_AboutMe_Beneficiary_Header = "VelvoRix.AboutMe.Beneficiary.Header";

        /// <summary>
        /// Relationship
        /// </summary>
        public static string VelvoRix_AboutMe_Beneficiary_Relationship = "VelvoRix.AboutMe.Beneficiary.Relationship";

        /// <summary>
        /// Gender
        /// </summary>
        public static string VelvoRix_AboutMe_Beneficiary_Gender = "VelvoRix.AboutMe.Beneficiary.Gender";

        /// <summary>
        /// DateOfBirth
        /// </summary>
        public static string VelvoRix_AboutMe_Beneficiary_DateOfBirth = "VelvoRix.AboutMe.Beneficiary.DateOfBirth";

        /// <summary>
        /// NationalID
        /// </summary>
        public static string VelvoRix_AboutMe_Beneficiary_NationalID = "VelvoRix.AboutMe.Beneficiary.NationalID";



        /// <summary>
        /// Unable to load AboutMe. Please try again later.
        /// </summary>
        public static string VelvoRix_AboutMe_UnableToLoadError = "VelvoRix.AboutMe.UnableToLoadError";

        /// <summary>
        /// [N/A]
        /// </summary>
        public static string VelvoRix_AboutMe_Beneficiary_NA = "VelvoRix.AboutMe.Beneficiary.NA";



        /// <summary>
        /// EffectiveDate
        /// </summary>
        public static string VelvoRix_AboutMe_BeneficiaryAllocation_EffectiveDate = "VelvoRix.AboutMe.BeneficiaryAllocation.EffectiveDate";

        /// <summary>
        /// Primary Beneficiary
        /// </summary>
        public static string VelvoRix_AboutMe_BeneficiaryAllocation_PrimeryBeneficiary = "VelvoRix.AboutMe.BeneficiaryAllocation.PrimeryBeneficiary";

        /// <summary>
        /// Contingent Beneficiary
        /// </summary>
        public static string VelvoRix_AboutMe_BeneficiaryAllocation_ContingentBeneficiary = "VelvoRix.AboutMe.BeneficiaryAllocation.ContingentBeneficiary";

        /// <summary>
        /// Allocation Percentages: 
        /// </summary>
        public static string VelvoRix_AboutMe_BeneficiaryAllocation_Header = "VelvoRix.AboutMe.BeneficiaryAllocation.Header";

        /// <summary>
        /// [N/A]
        /// </summary>
        public static string VelvoRix_AboutMe_BeneficiaryAllocation_NA = "VelvoRix.AboutMe.BeneficiaryAllocation.NA";



        /// <summary>
        /// Communication Preferences
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Header = "VelvoRix.AboutMe.Preferences.Header";

        /// <summary>
        /// Mail
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Mail = "VelvoRix.AboutMe.Preferences.Mail";

        /// <summary>
        /// Home
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Mail_Home = "VelvoRix.AboutMe.Preferences.Mail.Home";

        /// <summary>
        /// Work
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Mail_Work = "VelvoRix.AboutMe.Preferences.Mail.Work";

        /// <summary>
        /// E-mail
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Email = "VelvoRix.AboutMe.Preferences.Email";

        /// <summary>
        /// Home
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Email_Home = "VelvoRix.AboutMe.Preferences.Email.Home";

        /// <summary>
        /// Work
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Email_Work = "VelvoRix.AboutMe.Preferences.Email.Work";

        /// <summary>
        /// No e-mail details available
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Email_NoDetails = "VelvoRix.AboutMe.Preferences.Email.NoDetails";

        /// <summary>
        /// Contact
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Contact = "VelvoRix.AboutMe.Preferences.Contact";

        /// <summary>
        /// Home
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Contact_Home = "VelvoRix.AboutMe.Preferences.Contact.Home";

        /// <summary>
        /// Work
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Contact_Work = "VelvoRix.AboutMe.Preferences.Contact.Work";

        /// <summary>
        /// No contact details available
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Contact_NoDetails = "VelvoRix.AboutMe.Preferences.Contact.NoDetails";

        /// <summary>
        /// Edit
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Edit = "VelvoRix.AboutMe.Preferences.Edit";

        /// <summary>
        /// Save Preferences
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_SavePreferences = "VelvoRix.AboutMe.Preferences.SavePreferences";

        /// <summary>
        /// Close
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Close = "VelvoRix.AboutMe.Preferences.Close";

        /// <summary>
        /// Marketing
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Marketing = "VelvoRix.AboutMe.Preferences.Marketing";

        /// <summary>
        /// No details available
        /// </summary>
        public static string VelvoRix_AboutMe_Preferences_Marketing_NoDetails = "VelvoRix.AboutMe.Preferences.Marketing.NoDetails";

        //---------------------------------------------------- ProfileSetting --------------------------------------------------------

        /// <summary>
        /// Preferences
        /// </summary>
        public static string VelvoRix_Settings_Preferences = "VelvoRix.Settings.Preferences";

        /// <summary>
        /// Notifications
        /// </summary>
        public static string VelvoRix_Settings_Notifications = "VelvoRix.Settings.Notifications";

        /// <summary>
        /// Security
        /// </summary>
        public static string VelvoRix_Settings_Security = "VelvoRix.Settings.Security";

        /// <summary>
        /// Language
        /// </summary>
        public static string VelvoRix_Settings_Language = "VelvoRix.Settings.Language";

        /// <summary>
        /// Powersave Mode
        /// </summary>
        public static string VelvoRix_Settings_PowersaveMode = "VelvoRix.Settings.PowersaveMode";

        /// <summary>
        /// Email
        /// </summary>
        public static string VelvoRix_Settings_Email = "VelvoRix.Settings.Email";

        /// <summary>
        /// Push
        /// </summary>
        public static string VelvoRix_Settings_Push = "VelvoRix.Settings.Push";

        /// <summary>
        /// SMS
        /// </summary>
        public static string VelvoRix_Settings_SMS = "VelvoRix.Settings.SMS";

        /// <summary>
        /// Touch ID
        /// </summary>
        public static string VelvoRix_Settings_Fingerprint = "VelvoRix.Settings.Fingerprint";

        /// <summary>
        /// Allow Notifications
        /// </summary>
        public static string VelvoRix_Settings_AllowNotifications = "VelvoRix.Settings.AllowNotifications";

        /// <summary>
        /// Show in Notification Center
        /// </summary>
        public static string VelvoRix_Settings_ShowInNotificationCenter = "VelvoRix.Settings.ShowInNotificationCenter";

        /// <summary>
        /// Sounds
        /// </summary>
        public static string VelvoRix_Settings_Sounds = "VelvoRix.Settings.Sounds";

        /// <summary>
        /// Badge App Icon
        /// </summary>
        public static string VelvoRix_Settings_BadgeAppIcon = "VelvoRix.Settings.BadgeAppIcon";

        /// <summary>
        /// Show on Lock Screen
        /// </summary>
        public static string VelvoRix_Settings_ShowOnLockScreen = "VelvoRix.Settings.ShowOnLockScreen";

        /// <summary>
        /// If you turn off banners, you will not see alerts right away.
        /// </summary>
        public static string VelvoRix_Settings_ShowAlertsDescription = "VelvoRix.Settings.ShowAlertsDescription";

        /// <summary>
        /// Alerts Style
        /// </summary>
        public static string VelvoRix_Settings_AlertsStyle = "VelvoRix.Settings.AlertsStyle";

        /// <summary>
        /// None
        /// </summary>
        public static string VelvoRix_Settings_None = "VelvoRix.Settings.None";

        /// <summary>
        /// Banners
        /// </summary>
        public static string VelvoRix_Settings_Banners = "VelvoRix.Settings.Banners";

        /// <summary>
        /// Alerts
        /// </summary>
        public static string VelvoRix_Settings_Alerts = "VelvoRix.Settings.Alerts";

        /// <summary>
        /// Banners briefly appear at the top of the screen. Alerts stay on the screen until you dismiss them.
        /// </summary>
        public static string VelvoRix_Settings_AlertsFooter = "VelvoRix.Settings.AlertsFooter";


        //---------------------------------------------------- Home --------------------------------------------------------

        /// <summary>
        /// Welcome, {0}
        /// </summary>
        public static string VelvoRix_Home_WelcomeText = "VelvoRix.Home.WelcomeText";

        /// <summary>
        /// Welcome
        /// </summary>
        public static string VelvoRix_Home_Welcome = "VelvoRix.Home.Welcome";

        /// <summary>
        /// About Me
        /// </summary>
        public static string VelvoRix_Home_AboutMe = "VelvoRix.Home.AboutMe";

        /// <summary>
        /// Benefit
        /// </summary>
        public static string VelvoRix_Home_Benefits = "VelvoRix.Home.Benefits";

        //---------------------------------------------------- Claim details --------------------------------------------------------

        /// <summary>
        /// Claim Number
        /// </summary>
        public static string VelvoRix_ClaimDetails_ClaimNumber = "VelvoRix.ClaimDetails.ClaimNumber";

        /// <summary>
        /// Employee Name
        /// </summary>
        public static string VelvoRix_ClaimDetails_EmployeeName = "VelvoRix.ClaimDetails.EmployeeName";

        /// <summary>
        /// Employee ID
        /// </summary>
        public static string VelvoRix_ClaimDetails_EmployeeID = "VelvoRix.ClaimDetails.EmployeeID";

        /// <summary>
        /// Description
        /// </summary>
        public static string VelvoRix_ClaimDetails_Description = "VelvoRix.ClaimDetails.Description";

        /// <summary>
        /// Claimant
        /// </summary>
        public static string VelvoRix_ClaimDetails_Claimant = "VelvoRix.ClaimDetails.Claimant";

        /// <summary>
        /// Clinic
        /// </summary>
        public static string VelvoRix_ClaimDetails_Clinic = "VelvoRix.ClaimDetails.Clinic";

        /// <summary>
        /// Details
        /// </summary>
        public static string VelvoRix_ClaimDetails_Details = "VelvoRix.ClaimDetails.Details";

        /// <summary>
        /// Receipt Date
        /// </summary>
        public static string VelvoRix_ClaimDetails_ReceiptDate = "VelvoRix.ClaimDetails.ReceiptDate";

        /// <summary>
        /// Receipt Number
        /// </summary>
        public static string VelvoRix_ClaimDetails_ReceiptNumber = "VelvoRix.ClaimDetails.ReceiptNumber";

        /// <summary>
        /// ReceiptAmount
        /// </summary>
        public static string VelvoRix_ClaimDetails_ReceiptAmount = "VelvoRix.ClaimDetails.ReceiptAmount";

        /// <summary>
        /// Claimable Amount
        /// </summary>
        public static string VelvoRix_ClaimDetails_ClaimableAmount = "VelvoRix.ClaimDetails.ClaimableAmount";

        /// <summary>
        /// ExpenseCause
        /// </summary>
        public static string VelvoRix_ClaimDetails_ExpenseCause = "VelvoRix.ClaimDetails.ExpenseCause";

        /// <summary>
        /// Submission Date
        /// </summary>
        public static string VelvoRix_ClaimDetails_SubmissionDate = "VelvoRix.ClaimDetails.SubmissionDate";

        /// <summary>
        /// Status Date
        /// </summary>
        public static string VelvoRix_ClaimDetails_StatusDate = "VelvoRix.ClaimDetails.StatusDate";

        /// <summary>
        /// Status
        /// </summary>
        public static string VelvoRix_ClaimDetails_Status = "VelvoRix.ClaimDetails.Status";

        /// <summary>
        /// StatusReason
        /// </summary>
        public static string VelvoRix_ClaimDetails_StatusReason = "VelvoRix.ClaimDetails.StatusReason";

        /// <summary>
        /// Payment Method
        /// </summary>
        public static string VelvoRix_ClaimDetails_PaymentMethod = "VelvoRix.ClaimDetails.PaymentMethod";

        /// <summary>
        /// Payment Status
        /// </summary>
        public static string VelvoRix_ClaimDetails_PaymentStatus = "VelvoRix.ClaimDetails.PaymentStatus";

        /// <summary>
        /// Payment Date
        /// </summary>
        public static string VelvoRix_ClaimDetails_PaymentDate = "VelvoRix.ClaimDetails.PaymentDate";

        /// <summary>
        /// Unable to load claim details. Please try again later.
        /// </summary>
        public static string VelvoRix_ClaimDetails_UnableToLoadError = "VelvoRix.ClaimDetails.UnableToLoadError";

        /// <summary>
        /// Unlimited
        /// </summary>
        public static string VelvoRix_ClaimDetails_Unlimited = "VelvoRix.ClaimDetails.Unlimited";

        /// <summary>
        /// Current Year Benefit Details:
        /// </summary>
        public static string VelvoRix_ClaimDetails_CurrentYearBenefits = "VelvoRix.ClaimDetails.CurrentYearBenefits";

        /// <summary>
        /// Year
        /// </summary>
        public static string VelvoRix_ClaimDetails_Year = "VelvoRix.ClaimDetails.Year";

        /// <summary>
        /// Attachments
        /// </summary>
        public static string VelvoRix_ClaimDetails_Attachments = "VelvoRix.ClaimDetails.Attachments";


        //---------------------------------------------------- Page names --------------------------------------------------------

        /// <summary>
        /// About me
        /// </summary>
        public static string VelvoRix_PageName_AboutMe = "VelvoRix.PageName.AboutMe";

        /// <summary>
        /// Benefits
        /// </summary>
        public static string VelvoRix_PageName_Benefits = "VelvoRix.PageName.Benefits";

        /// <summary>
        /// Claims
        /// </summary>
        public static string VelvoRix_PageName_Claims = "VelvoRix.PageName.Claims";

        /// <summary>
        /// SubmitClaim
        /// </summary>
        public static string VelvoRix_PageName_ClaimSubmit = "VelvoRix.PageName.ClaimSubmit";

        /// <summary>
        /// Home
        /// </summary>
        public static string VelvoRix_PageName_Home = "VelvoRix.PageName.Home";

        /// <summary>
        /// FSA Statement
        /// </summary>
        public static string VelvoRix_PageName_FSAStatement = "VelvoRix.PageName.FSAStatement";

        /// <summary>
        /// Notification
        /// </summary>
        public static string VelvoRix_PageName_Notifications = "VelvoRix.PageName.Notifications";

        /// <summary>
        /// Rewards
        /// </summary>
        public static string VelvoRix_PageName_Rewards = "VelvoRix.PageName.Rewards";

        /// <summary>
        /// Settings
        /// </summary>
        public static string VelvoRix_PageName_Settings = "VelvoRix.PageName.Settings";

        /// <summary>
        /// Logout
        /// </summary>
        public static string VelvoRix_PageName_Logout = "VelvoRix.PageName.Logout";

        /// <summary>
        /// Login
        /// </summary>
        public static string VelvoRix_PageName_Login = "VelvoRix.PageName.Login";

        /// <summary>
        /// FsaStatement
        /// </summary>
        public static string VelvoRix_PageName_FsaStatement = "VelvoRix.PageName.FsaStatement";

        /// <summary>
        /// SubmitClaim
        /// </summary>
        public static string VelvoRix_PageName_SubmitClaim = "VelvoRix.PageName.SubmitClaim";

        /// <summary>
        /// ResetPassword
        /// </summary>
        public static string VelvoRix_PageName_ResetPassword = "VelvoRix.PageName.ResetPassword";

        /// <summary>
        /// SecurityQuestions
        /// </summary>
        public static string VelvoRix_PageName_SecurityQuestions = "VelvoRix.PageName.SecurityQuestions";

        /// <summary>
        /// PageDisplay
        /// </summary>
        public static string VelvoRix_PageName_PageDisplay = "VelvoRix.PageName.PageDisplay";

        /// <summary>
        /// ExternalLink
        /// </summary>
        public static string VelvoRix_PageName_ExternalLink = "VelvoRix.PageName.ExternalLink";

        /// <summary>
        /// Documents
        /// </summary>
        public static string VelvoRix_PageName_Documents = "VelvoRix.PageName.Documents";

        /// <summary>
        /// View Document
        /// </summary>
        public static string VelvoRix_PageName_ViewDocument = "VelvoRix.PageName.ViewDocument";

        /// <summary>
        /// Add Document
        /// </summary>
        public static string VelvoRix_PageName_AddDocument = "VelvoRix.PageName.AddDocument";

        /// <summary>
        /// TRSDashboard
        /// </summary>
        public static string VelvoRix_PageName_TRSDashboard = "VelvoRix.PageName.TRSDashboard";

        /// <summary>
        /// Privacy Policy
        /// </summary>
        public static string VelvoRix_PageName_PrivacyPolicy = "VelvoRix.PageName.PrivacyPolicy";

        //---------------------------------------------------- FSA Statement --------------------------------------------------------

        /// <summary>
        /// Available Balance
        /// </summary>
        public static string VelvoRix_FSAStatement_AvailableBalance = "VelvoRix.FSAStatement.AvailableBalance";

        /// <summary>
        /// Initial Balance
        /// </summary>
        public static string VelvoRix_FSAStatement_InitialBalance = "VelvoRix.FSAStatement.InitialBalance";

        /// <summary>
        /// Election
        /// </summary>
        public static string VelvoRix_FSAStatement_Election = "VelvoRix.FSAStatement.Election";

        /// <summary>
        /// ElectionSpent
        /// </summary>
        public static string VelvoRix_FSAStatement_ElectionSpent = "VelvoRix.FSAStatement.ElectionSpent";

        /// <summary>
        /// ElectionPending
        /// </summary>
        public static string VelvoRix_FSAStatement_ElectionPending = "VelvoRix.FSAStatement.ElectionPending";

        /// <summary>
        /// EOIPending
        /// </summary>
        public static string VelvoRix_FSAStatement_EOIPending = "VelvoRix.FSAStatement.EOIPending";

        /// <summary>
        /// Claims
        /// </summary>
        public static string VelvoRix_FSAStatement_Claims = "VelvoRix.FSAStatement.Claims";

        /// <summary>
        /// ClaimsSpent
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimsSpent = "VelvoRix.FSAStatement.ClaimsSpent";

        /// <summary>
        /// ClaimsPending
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimsPending = "VelvoRix.FSAStatement.ClaimsPending";

        /// <summary>
        /// Allocations
        /// </summary>
        public static string VelvoRix_FSAStatement_Allocations = "VelvoRix.FSAStatement.Allocations";

        /// <summary>
        /// Benefits
        /// </summary>
        public static string VelvoRix_FSAStatement_Benefits = "VelvoRix.FSAStatement.Benefits";

        /// <summary>
        /// Name
        /// </summary>
        public static string VelvoRix_FSAStatement_Name = "VelvoRix.FSAStatement.Name";

        /// <summary>
        /// Description
        /// </summary>
        public static string VelvoRix_FSAStatement_Description = "VelvoRix.FSAStatement.Description";

        /// <summary>
        /// Taxable
        /// </summary>
        public static string VelvoRix_FSAStatement_Taxable = "VelvoRix.FSAStatement.Taxable";

        /// <summary>
        /// Claimant Type
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimantType = "VelvoRix.FSAStatement.ClaimantType";

        /// <summary>
        /// Limit
        /// </summary>
        public static string VelvoRix_FSAStatement_Limit = "VelvoRix.FSAStatement.Limit";

        /// <summary>
        /// Employee
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimantType_Employee = "VelvoRix.FSAStatement.ClaimantType.Employee";

        /// <summary>
        /// Spouse
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimantType_Spouse = "VelvoRix.FSAStatement.ClaimantType.Spouse";

        /// <summary>
        /// Domestic Partner
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimantType_DomesticPartner = "VelvoRix.FSAStatement.ClaimantType.DomesticPartner";

        /// <summary>
        /// Child
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimantType_Child = "VelvoRix.FSAStatement.ClaimantType.Child";

        /// <summary>
        /// Other
        /// </summary>
        public static string VelvoRix_FSAStatement_ClaimantType_Other = "VelvoRix.FSAStatement.ClaimantType.Other";

        /// <summary>
        /// Submit
        /// </summary>
        public static string VelvoRix_FSAStatement_Submit = "VelvoRix.FSAStatement.Submit";



        /// <summary>
        /// Unable to load FSA Statement records. Please try again later.
        /// </summary>
        public static string VelvoRix_FsaStatement_UnableToLoadError = "VelvoRix.FsaStatement.UnableToLoadError";

        //----------Reset Password -------------

        /// <summary>
        /// Please provide your username and answer to your security questions. Your new password will be sent to your preferred contact method on file.
        /// </summary>
        public static string VelvoRix_ResetPassword_Instructions = "VelvoRix.ResetPassword.Instructions";

        /// <summary>
        /// In order to log in to ELMEVEX you must first validate your identity by entering the authorisation PIN that we have sent to your mobile phone number ending in {0} by text message and click Login.
        /// </summary>
        public static string VelvoRix_ResetPassword_InstructionsAuthText = "VelvoRix.ResetPassword.InstructionsAuthText";

        /// <summary>
        /// Incorrect details provided, please try again.
        /// </summary>
        public static string VelvoRix_ResetPassword_WrongDataError = "VelvoRix.ResetPassword.WrongDataError";

        /// <summary>
        /// Please enter your new password below and click reset to proceed.
        /// </summary>
        public static string VelvoRix_ResetPassword_InstructionsResetText = "VelvoRix.ResetPassword.InstructionsResetText";

        /// <summary>
        /// PIN
        /// </summary>
        public static string VelvoRix_ResetPassword_PIN = "VelvoRix.ResetPassword.PIN";

        /// <summary>
        /// Username
        /// </summary>
        public static string VelvoRix_ResetPassword_Username = "VelvoRix.ResetPassword.Username";

        /// <summary>
        /// New Password
        /// </summary>
        public static string VelvoRix_ResetPassword_NewPassword = "VelvoRix.ResetPassword.NewPassword";

        /// <summary>
        /// Confirm New Password
        /// </summary>
        public static string VelvoRix_ResetPassword_ConfirmNewPassword = "VelvoRix.ResetPassword.ConfirmNewPassword";

        /// <summary>
        /// New Passwords do not match
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordsNotMatchingError = "VelvoRix.ResetPassword.PasswordsNotMatchingError";

        /// <summary>
        /// Reset
        /// </summary>
        public static string VelvoRix_ResetPassword_ResetButton = "VelvoRix.ResetPassword.ResetButton";

        /// <summary>
        /// Submit
        /// </summary>
        public static string VelvoRix_ResetPassword_SubmitButton = "VelvoRix.ResetPassword.SubmitButton";

        /// <summary>
        /// Password Strength
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordStrength = "VelvoRix.ResetPassword.PasswordStrength";

        /// <summary>
        /// Very Weak
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordStrength_VeryWeak = "VelvoRix.ResetPassword.PasswordStrength.VeryWeak";

        /// <summary>
        /// Weak
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordStrength_Weak = "VelvoRix.ResetPassword.PasswordStrength.Weak";

        /// <summary>
        /// Medium
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordStrength_Medium = "VelvoRix.ResetPassword.PasswordStrength.Medium";

        /// <summary>
        /// Strong
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordStrength_Strong = "VelvoRix.ResetPassword.PasswordStrength.Strong";

        /// <summary>
        /// VeryStrong
        /// </summary>
        public static string VelvoRix_ResetPassword_PasswordStrength_VeryStrong = "VelvoRix.ResetPassword.PasswordStrength.VeryStrong";

        //---------------- Confirm Identity --------------------

        /// <summary>
        /// CONFIRM IDENTITY
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_Header = "VelvoRix.ConfirmIdentity.Header";

        /// <summary>
        /// Your account indicates that you are authorised to receive login information at this time. In order to log in to ELMEVEX you must first validate your identity by entering two details listed below.
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_InstructionsText = "VelvoRix.ConfirmIdentity.InstructionsText";

        /// <summary>
        /// Date of Birth
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_DOB = "VelvoRix.ConfirmIdentity.DOB";

        /// <summary>
        /// Employee ID
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_EmployeeNumber = "VelvoRix.ConfirmIdentity.EmployeeNumber";

        /// <summary>
        /// Government ID
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_GovernmentID = "VelvoRix.ConfirmIdentity.GovernmentID";

        /// <summary>
        /// Employee ID
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_EmployeeID = "VelvoRix.ConfirmIdentity.EmployeeID";

        /// <summary>
        /// Submit
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_SubmitButton = "VelvoRix.ConfirmIdentity.SubmitButton";

        /// <summary>
        /// Incorrect details provided, please try again.
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_WrongInfoError = "VelvoRix.ConfirmIdentity.WrongInfoError";

        /// <summary>
        /// A temporary password will be sent to your mobile phone number ending [x234].
        /// </summary>
        public static string VelvoRix_ConfirmIdentity_TempPassPrompt = "VelvoRix.ConfirmIdentity.TempPassPrompt";

        //------------- Security Questions ------------

        /// <summary>
        /// SECURITY QUESTIONS
        /// </summary>
        public static string VelvoRix_SecurityQuestions_Title = "VelvoRix.SecurityQuestions.Title";

        /// <summary>
        /// Asking security questions protects your account and ensures your personal profile cannot be stolen by a third party. Please provide answers to the following questions.
        /// </summary>
        public static string VelvoRix_SecurityQuestions_Details = "VelvoRix.SecurityQuestions.Details";

        /// <summary>
        /// Question
        /// </summary>
        public static string VelvoRix_SecurityQuestions_QuestionLabel = "VelvoRix.SecurityQuestions.QuestionLabel";

        /// <summary>
        /// Please Select
        /// </summary>
        public static string VelvoRix_SecurityQuestions_PlaceholderSelect = "VelvoRix.SecurityQuestions.PlaceholderSelect";

        /// <summary>
        /// Answer
        /// </summary>
        public static string VelvoRix_SecurityQuestions_AnswerLabel = "VelvoRix.SecurityQuestions.AnswerLabel";

        /// <summary>
        /// Required
        /// </summary>
        public static string VelvoRix_SecurityQuestions_PlaceholderRequired = "VelvoRix.SecurityQuestions.PlaceholderRequired";

        /// <summary>
        /// Submit
        /// </summary>
        public static string VelvoRix_SecurityQuestions_SubmitButton = "VelvoRix.SecurityQuestions.SubmitButton";

        /// <summary>
        /// Forgot your answers?
        /// </summary>
        public static string VelvoRix_SecurityQuestions_ForgotAnswers = "VelvoRix.SecurityQuestions.ForgotAnswers";

        /// <summary>
        /// Incorrect security answer provided, please try again.
        /// </summary>
        public static string VelvoRix_SecurityQuestions_InvalidSecurityAnswer = "VelvoRix.SecurityQuestions.InvalidSecurityAnswer";

        /// <summary>
        /// Please note that you will be locked out of your account should this question be answered incorrectly three times in a row.
        /// </summary>
        public static string VelvoRix_SecurityQuestions_MaximumAttemptWarning = "VelvoRix.SecurityQuestions.MaximumAttemptWarning";

        /// <summary>
        /// Please contact Customer Service on {0} and we will assist you in recovering access to your account.
        /// </summary>
        public static string VelvoRix_SecurityQuestions_ContactCustService = "VelvoRix.SecurityQuestions.ContactCustService";

        //------------- Documents ------------

        /// <summary>
        /// Search
        /// </summary>
        public static string VelvoRix_Documents_Search = "VelvoRix.Documents.Search";

        /// <summary>
        /// MaxLength Error
        /// </summary>
        public static string VelvoRix_Documents_MaxLength_Error = "VelvoRix.Documents.MaxLength.Error";

        /// <summary>
        /// Please select a type
        /// </summary>
        public static string VelvoRix_Documents_PleaseSelectDocType = "VelvoRix.Documents.PleaseSelectDocType";

        /// <summary>
        /// Document Name
        /// </summary>
        public static string VelvoRix_Documents_DocumentName = "VelvoRix.Documents.DocumentName";

        /// <summary>
        /// Enter document name
        /// </summary>
        public static string VelvoRix_Documents_DocumentNamePlaceholder = "VelvoRix.Documents.DocumentNamePlaceholder";

        /// <summary>
        /// Document Description
        /// </summary>
        public static string VelvoRix_Documents_DocumentDescription = "VelvoRix.Documents.DocumentDescription";

        /// <summary>
        /// Document description
        /// </summary>
        public static string VelvoRix_Documents_DocumentDescriptionPlaceholder = "VelvoRix.Documents.DocumentDescriptionPlaceholder";

        /// <summary>
        /// Submit
        /// </summary>
        public static string VelvoRix_Documents_Submit = "VelvoRix.Documents.Submit";

        /// <summary>
        /// Unable to load document types. Please, try again later.
        /// </summary>
        public static string VelvoRix_Document_UnableToLoadDocumentTypes = "VelvoRix.Documents.UnableToLoadDocumentTypes";

        /// <summary>
        /// Document submitted successfully.
        /// </summary>
        public static string VelvoRix_Document_SubmitSuccess = "VelvoRix.Documents.SubmitSuccess";

        /// <summary>
        /// AllowedFileTypes
        /// </summary>
        public static string VelvoRix_Document_AllowedFileTypes = "VelvoRix.Documents.AllowedFileTypes";

        /// <summary>
        /// AllowedFileSize
        /// </summary>
        public static string VelvoRix_Document_AllowedFileSize = "VelvoRix.Documents.AllowedFileSize";

        /// <summary>
        /// Submit: File type is not supported
        /// </summary>
        public static string VelvoRix_Document_NotAllowedFileExtensionError = "VelvoRix.Documents.NotAllowedFileExtension";

        /// <summary>
        /// Submit: File size is above limit
        /// </summary>
        public static string VelvoRix_Document_MaxFileSizeError = "VelvoRix.Documents.MaxFileSizeError";

        /// <summary>
        /// Are you sure you want to delete the file?
        /// </summary>
        public static string VelvoRix_Document_AreYouSureDelete = "VelvoRix.Documents.AreYouSureDelete";

        /// <summary>
        /// Unable to load documents. Please, try again later.
        /// </summary>
        public static string VelvoRix_Document_UnableToLoadError = "VelvoRix.Document.UnableToLoadError";

        /// <summary>
        /// You have no documents.
        /// </summary>
        public static string VelvoRix_Document_NoDocuments = "VelvoRix.Document.NoDocuments";

        /// <summary>
        /// Unable to load document. Please try again later.
        /// </summary>
        public static string VelvoRix_ViewDocument_UnableToLoadError = "VelvoRix.ViewDocument.UnableToLoadError";


        //---------------------------------------------------- First Time Login --------------------------------------------------------

        /// <summary>
        /// Security Questions
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_Title = "VelvoRix.FirstTimeLogin.SecurityQuestions.Title";

        /// <summary>
        /// SECURITY QUESTIONS
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_Header = "VelvoRix.FirstTimeLogin.SecurityQuestions.Header";

        /// <summary>
        /// Select Question
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_PlaceHolder = "VelvoRix.FirstTimeLogin.SecurityQuestions.PlaceHolder";

        /// <summary>
        /// Answer
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityAnswers_PlaceHolder = "VelvoRix.FirstTimeLogin.SecurityAnswers.PlaceHolder";

        /// <summary>
        /// Answer required
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_Required = "VelvoRix.FirstTimeLogin.SecurityQuestions.Required";

        /// <summary>
        /// Answers on Security Questions should be unique
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_AnswersIdentical = "VelvoRix.FirstTimeLogin.SecurityQuestions.AnswersIdentical";

        /// <summary>
        /// Answer should be at least 3 characters long
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_LessCharacters = "VelvoRix.FirstTimeLogin.SecurityQuestions.LessCharacters";

        /// <summary>
        /// Save
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecurityQuestions_Save = "VelvoRix.FirstTimeLogin.SecurityQuestions.Save";

        /// <summary>
        /// CHANGE PASSWORD
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_Header = "VelvoRix.FirstTimeLogin.ChangePassword.Header";

        /// <summary>
        /// Change Password
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_Title = "VelvoRix.FirstTimeLogin.ChangePassword.Title";

        /// <summary>
        /// Your new password must be kept secure and different from your previous passwords (where applicable). In an effort to protect your account please enter the requested characters below.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_Instructions = "VelvoRix.FirstTimeLogin.ChangePassword.Instructions";

        /// <summary>
        /// Save
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_Save = "VelvoRix.FirstTimeLogin.ChangePassword.Save";

        /// <summary>
        /// Minimum: 8 Character. 1 Lowercase, 1 Uppercase, 1 Numeral, 1 Special/Extended(^, $, *, ., [, ], {, }, (, ), ?, -, “, !, #, \, /, %)
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_Requirement = "VelvoRix.FirstTimeLogin.ChangePassword.Requirement";

        /// <summary>
        /// Password do not match
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_ErrorMessage = "VelvoRix.FirstTimeLogin.ChangePassword.ErrorMessage";

        /// <summary>
        /// New password must be kept secure and different from your previous passwords (where applicable)
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePassword_MinimumValidationErrorMessage = "VelvoRix.FirstTimeLogin.ChangePassword.MinimumValidationErrorMessage";

        /// <summary>
        /// Congratulations
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_Title = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.Title";

        /// <summary>
        /// You've successfully changed your password.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_CongratsMessage = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.CongratsMessage";

        /// <summary>
        /// You're now able to fully activate your ELMEVEX account. As a result, you will enjoy more control over your current benefit elections, beneficiary information and personal details such as current residential address, personal and business email address.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_ActivationMessage = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.ActivationMessage";

        /// <summary>
        /// View and manage your benefits
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_BenefitsMessage = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.BenefitsMessage";

        /// <summary>
        /// View Benefits
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_Benefits = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.Benefits";

        /// <summary>
        /// Get Started
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_Start = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.Start";

        /// <summary>
        /// You will automatically be redirected to the ELMEVEX homepage in {0} seconds.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_ChangePasswordSuccess_AutoRedirectMessage = "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.AutoRedirectMessage";

        /// <summary>
        /// Activate Benefits
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_Title = "VelvoRix.FirstTimeLogin.EmployeeBenefits.Title";

        /// <summary>
        /// PERSONAL INFORMATION
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_Header = "VelvoRix.FirstTimeLogin.EmployeeBenefits.Header";

        /// <summary>
        /// Please make sure that the information below is valid and up to date. This information will be used to enact communication regarding your claims, details including current balance, processing and reporting etc.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_Message = "VelvoRix.FirstTimeLogin.EmployeeBenefits.Message";

        /// <summary>
        /// Please provide your preferred contact method below and click Save to continue.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_Description = "VelvoRix.FirstTimeLogin.EmployeeBenefits.Description";

        /// <summary>
        /// Preffered Email
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_PrefferedEmail = "VelvoRix.FirstTimeLogin.EmployeeBenefits.PrefferedEmail";

        /// <summary>
        /// Postal Address
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_PostalAddress = "VelvoRix.FirstTimeLogin.EmployeeBenefits.PostalAddress";

        /// <summary>
        /// Preffered Phone
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_PrefferedPhone = "VelvoRix.FirstTimeLogin.EmployeeBenefits.PrefferedPhone";

        /// <summary>
        /// Continue
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_Continue = "VelvoRix.FirstTimeLogin.EmployeeBenefits.Continue";

        /// <summary>
        /// Save
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_EmployeeBenefits_Save = "VelvoRix.FirstTimeLogin.EmployeeBenefits.Save";

        /// <summary>
        /// Security Settings
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_Header = "VelvoRix.FirstTimeLogin.SecuritySettings.Header";

        /// <summary>
        /// LOGIN INFORMATION
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_LoginInformation = "VelvoRix.FirstTimeLogin.SecuritySettings.LoginInformation";

        /// <summary>
        /// Terms, Policies &amp; Cookies
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_TermsInformation = "VelvoRix.FirstTimeLogin.SecuritySettings.TermsInformation";

        /// <summary>
        /// Before you move on to completing your account activation please read and agree to our terms of and use policies.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_TermsDescription = "VelvoRix.FirstTimeLogin.SecuritySettings.TermsDescription";

        /// <summary>
        /// View Terms of Use
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_TermsLink = "VelvoRix.FirstTimeLogin.SecuritySettings.TermsLink";

        /// <summary>
        /// ELMEVEX uses two types of cookies for the primary purpose of providing a safe and optimal browsing service.
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_CookieDescription = "VelvoRix.FirstTimeLogin.SecuritySettings.CookieDescription";

        /// <summary>
        /// View Cookie Notice
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_CookieLink = "VelvoRix.FirstTimeLogin.SecuritySettings.CookieLink";

        /// <summary>
        /// Next
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_Next = "VelvoRix.FirstTimeLogin.SecuritySettings.Next";

        /// <summary>
        /// Error
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_Error = "VelvoRix.FirstTimeLogin.SecuritySettings.Error";

        /// <summary>
        /// ELMEVEX GENERAL TERMS &amp; CONDITIONS:
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_TermsContent_Header = "VelvoRix.FirstTimeLogin.SecuritySettings.TermsContent.Header";

        /// <summary>
        /// COOKIE NOTICE
        /// </summary>
        public static string VelvoRix_FirstTimeLogin_SecuritySettings_CookieNotice_Header = "VelvoRix.FirstTimeLogin.SecuritySettings.CookieNotice.Header";

        /// <summary>
        /// Device Unsupported!
        /// </summary>
        public static string VelvoRix_DeviceUnsupportedTitle = "VelvoRix.DeviceUnsupportedTitle";

        /// <summary>
        /// Your mobile device is not currently supported.
        /// </summary>
        public static string VelvoRix_DeviceUnsupportedMessage = "VelvoRix.DeviceUnsupportedMessage";

        /// <summary>
        /// Login Failed!
        /// </summary>
        public static string VelvoRix_LoginUnAuthorized_Title = "VelvoRix.LoginUnAuthorized.Title";

        /// <summary>
        /// Sorry, your account does not appear to be authorised to access this mobile application.
        /// </summary>
        public static string VelvoRix_LoginUnAuthorized_Message = "VelvoRix.LoginUnAuthorized.Message";

        /// <summary>
        /// Privacy Policy
        /// </summary>
        public static string VelvoRix_PrivacyPolicy_Text = "VelvoRix.PrivacyPolicy.Text";

        /// <summary>
        /// PRIVACY POLICY
        /// </summary>
        public static string VelvoRix_PrivacyPolicy_Header = "VelvoRix.PrivacyPolicy.Header";
        /// <summary>
        /// PRIVACY POLICY
        /// </summary>
        public static string VelvoRix_PrivacyPolicy_ErrorMessage_Title = "VelvoRix.PrivacyPolicy.ErrorMessageTitle";

        /// <summary>
        /// You have not accepted the company's privacy policy.
        /// </summary>
        public static string VelvoRix_PrivacyPolicy_ErrorMessage = "VelvoRix.PrivacyPolicy.ErrorMessage";

        /// <summary>
        /// I have read and accept.
        /// </summary>
        public static string VelvoRix_PrivacyPolicy_Accept = "VelvoRix.PrivacyPolicy.Accept";

        /// <summary>
        /// Decline
        /// </summary>
        public static string VelvoRix_PrivacyPolicy_Decline = "VelvoRix.PrivacyPolicy.Decline";


        //---------------------------------------------------- Maintenance Banner--------------------------------------------------------

        /// <summary>
        /// System Maintenance
        /// </summary>
        public static string VelvoRix_MaintenanceBanner_Header = "VelvoRix.MaintenanceBanner.Header";

        /// <summary>
        /// Online access to this product is currently under maintenance. Please try later.
        /// </summary>
        public static string VelvoRix_MaintenanceBanner_Body = "VelvoRix.MaintenanceBanner.Body";


        //---------------------------------------------------- Fingerprint Prompt --------------------------------------------------------

        /// <summary>
        /// Fingerprint
        /// </summary>
        public static string VelvoRix_FingerprintPrompt_Header = "VelvoRix.FingerprintPrompt.Header";

        /// <summary>
        /// Would you like to login using your fingerprint next time?
        /// </summary>
        public static string VelvoRix_FingerprintPrompt_Body = "VelvoRix.FingerprintPrompt.Body";

        /// <summary>
        /// Yes, Definitely!
        /// </summary>
        public static string VelvoRix_FingerprintPrompt_YesButton = "VelvoRix.FingerprintPrompt.YesButton";

        /// <summary>
        /// No, Thank you.
        /// </summary>
        public static string VelvoRix_FingerprintPrompt_NoButton = "VelvoRix.FingerprintPrompt.NoButton";

        /// <summary>
        /// Remind me Later
        /// </summary>
        public static string VelvoRix_FingerprintPrompt_RemindLaterButton = "VelvoRix.FingerprintPrompt.RemindLaterButton";

        //---------------------------------------------------- Fingerprint AuthenticationPopup --------------------------------------------------------

        /// <summary>
        /// Please authenticated
        /// </summary>
        public static string VelvoRix_FingerprintAuthenticationPopup_Header = "VelvoRix.FingerprintAuthenticationPopup.Header";

        /// <summary>
        /// Please authenticated using your {0} to proceed.
        /// </summary>
        public static string VelvoRix_FingerprintAuthenticationPopup_Body = "VelvoRix.FingerprintAuthenticationPopup.Body";

        /// <summary>
        /// Place your finger on the sensor so we can proceed with fingerprint authentication.
        /// </summary>
        public static string VelvoRix_FingerprintAuthenticationPopup_PlaceFinger = "VelvoRix.FingerprintAuthenticationPopup.PlaceFinger";
        #region Enrolment Eligibilities

        /// <summary>
        /// TEXT: CurrentEvent
        /// </summary>
        public static string VelvoRix_EnrolmentEligibilities_CurrentEvent = "VelvoRix.EnrolmentEligibilities.CurrentEvent";

        /// <summary>
        /// TEXT: JoinerEvent
        /// </summary>
        public static string VelvoRix_EnrolmentEligibilities_JoinerEvent = "VelvoRix.EnrolmentEligibilities.JoinerEvent";

        /// <summary>
        /// TEXT: RenewalEvent
        /// </summary>
        public static string VelvoRix_EnrolmentEligibilities_RenewalEvent = "VelvoRix.EnrolmentEligibilities.RenewalEvent";
        #endregion
    }
}
