/*
 * Declares the data shapes exchanged for login, provisioning, password reset with security
 * questions, notifications, payslips, spending accounts, claims, dashboards and user profile
 * state. None of the types has methods, so any rule about required values or matching lists lives
 * outside these classes, in the code that fills or reads them. Many types derive from TrackedDTO,
 * which adds audit strings on top of BaseDTO. Others nest one another, as ProvisioningLoginDTO
 * carries a ProvisioningServiceCredentialsDTO and SubmitClaimDTO carries breakdown and attachment
 * lists. Only LoginInformationDTO and MaritalStatusesDTO carry Newtonsoft.Json attributes that fix
 * their JSON key names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// The JsonProperty attributes map snake_case keys such as access_token onto these properties.
    /// Renaming a property therefore leaves the JSON it reads and writes unchanged, while changing
    /// a PropertyName changes it.
    /// </summary>
    public class LoginInformationDTO : ErrorDTO
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }
        [JsonProperty(PropertyName = "token_type")]
        public string TokenType { get; set; }
        [JsonProperty(PropertyName = "expires_in")]
        public int ExpiresIn { get; set; }
    }
    /// <summary>
    /// This type shares most identity fields with ProvisioningLoginInformationDTO, but derives from
    /// BaseDTO, names the environment Env instead of EnvironmentType and adds the acceptance and
    /// completion flags. Because they are separate types, values move between them only by copying
    /// member by member.
    /// </summary>
    public class LoginInformationMobileDTO : BaseDTO
    {
        public int EmployeeID { get; set; }
        /// <summary>
        /// Nullable, so a missing event ID stays null, whereas the non-nullable Guid members fall
        /// back to their default value when unset.
        /// </summary>
        public Guid? EmployeeEvent_RecordID { get; set; }
        public bool ShowWorkProfile { get; set; }
        public string Env { get; set; }
        public Guid Tenant_RecordID { get; set; }
        public string Language { get; set; }
        public Guid Employee_RecordID { get; set; }
        public bool IsProfileCompleted { get; set; }
        public bool IsTermsAccepted { get; set; }
        public bool IsCookieNoticeAccepted { get; set; }
        public bool IsEmailCapturePageViewed { get; set; }
        public bool IsMarketingPreferenceCompleted { get; set; }
        public bool IsOtherInfoCollectionCompleted { get; set; }
        public bool IsPasswordExpired { get; set; }
        public bool IsPrivacyPolicyAccepted { get; set; }
        public bool IsPrivacyPolicyViewed { get; set; }
        public bool IsMarketplace { get; set; }
        public bool IsOnline2 { get; set; }
    }
    /// <summary>
    /// The JsonProperty names equal the property names, so the JSON keys stay RecordID and Name
    /// even if the properties are renamed.
    /// </summary>
    public class MaritalStatusesDTO
    {
        [JsonProperty(PropertyName = "RecordID")]
        public int RecordID { get; set; }
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }
    }
    public class NotificationDTO : TrackedDTO
    {
        /// <summary>
        /// Received is a string, not a DateTime, so sorting notifications by it compares text.
        /// Read, Notified, Deleted and Saved are independent flags, and nothing here keeps them
        /// consistent.
        /// </summary>
        public string From { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string Received { get; set; }
        public bool Read { get; set; }
        public bool Notified { get; set; }
        public bool Deleted { get; set; }
        public bool Saved { get; set; }
    }

    /// <summary>
    /// The item list is not initialised, so it stays null until assigned or deserialized.
    /// ErrorMessage travels in the same object as the items.
    /// </summary>
    public class PayslipSummaryDTO : TrackedDTO
    {
        public List<EmployeePayslipItemDTO> EmployeePayslipItems { get; set; }
        public string ErrorMessage { get; set; }
        public string Parent_RecordID { get; set; }
    }
    public class PrivacyPolicyDTO
    {
        /// <summary>
        /// The two flags are independent, so IsAccepted can be true while IsViewed is false;
        /// nothing here enforces an order.
        /// </summary>
        public bool IsAccepted { get; set; }
        public bool IsViewed { get; set; }
    }
    /// <summary>
    /// Inherits every member of ProvisioningLoginInformationDTO, so one instance carries a full
    /// provisioning login result plus the logo path and currency symbol.
    /// </summary>
    public class ProvisioningClientUIConfigurationTypeDTO : ProvisioningLoginInformationDTO
    {
        public string LogoImagePath { get; set; }
        public string CurrencySymbol { get; set; }
    }

    public class ProvisioningLoginDTO
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int ScreenX { get; set; }
        public int ScreenY { get; set; }
        public string PreferredCulture { get; set; }
        public Guid Tenant_RecordID { get; set; }
        public string Env { get; set; }
        /// <summary>
        /// Keyed by int, so each key holds one answer, and calling Add twice with the same key
        /// throws. Newtonsoft.Json writes the int keys as JSON object property names, in string
        /// form.
        /// </summary>
        public Dictionary<int, string> SecurityAnswers { get; set; }
        /// <summary>
        /// Separate from the UserName and Password above, and null unless set.
        /// </summary>
        public ProvisioningServiceCredentialsDTO ServiceCredentials { get; set; }
    }
    public class ProvisioningServiceCredentialsDTO
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// AttemptsExceeded, LoadChallenge, LastTry and Success are independent booleans, and nothing
    /// in the type keeps them consistent with one another.
    /// </summary>
    public class ProvisioningLoginInformationDTO
    {
        public bool AttemptsExceeded { get; set; }
        public bool LoadChallenge { get; set; }
        public bool LastTry { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public int EmployeeID { get; set; }
        public Guid? EmployeeEvent_RecordID { get; set; }
        public bool ShowWorkProfile { get; set; }
        public string EnvironmentType { get; set; }
        public Guid Tenant_RecordID { get; set; }
        public Guid Employee_RecordID { get; set; }
        public string Language { get; set; }
    }
    public class ResetPasswordAuthResponseDTO
    {
        public ClientSecuritySettingsDTO ClientSecuritySettings { get; set; }
        public List<SecurityQuestionDTO> SecurityQuestions { get; set; }
        public string DateFormatString { get; set; }
    }
    /// <summary>
    /// Answers use a list of SecurityAnswerDTO, while ProvisioningLoginDTO sends answers as a
    /// dictionary and SaveSecurityInfoDTO as five fixed fields, so each request needs its own
    /// conversion.
    /// </summary>
    public class ResetPasswordDataDTO
    {
        public string PIN { get; set; }
        public string UserName { get; set; }
        public IList<SecurityAnswerDTO> Answers { get; set; }
        public string Password { get; set; }
    }
    public class ResetPasswordResultDTO
    {
        public bool SuccessFlag { get; set; }
        public int ResultCode { get; set; }
        /// <summary>
        /// Result and ResultCode are two separate ints that both default to 0; nothing here relates
        /// them.
        /// </summary>
        public int Result { get; set; }
        public string Message { get; set; }
    }
    public class SaveObjectResultDTO : TrackedDTO
    {
        public bool DidSave { get; set; }
        public List<string> ErrorMessages { get; set; }
        /// <summary>
        /// Typed object, while the other Parent_RecordID members in this file are strings. When
        /// deserialized with Newtonsoft.Json it holds whatever the serializer produces for an
        /// untyped member, not necessarily a string.
        /// </summary>
        public object Parent_RecordID { get; set; }
    }

    /// <summary>
    /// ErrorMessages and AlertMessages are public fields initialised to empty lists, so a new
    /// instance can be appended to without a null check. Newtonsoft.Json serializes public fields
    /// as well as properties, and by default it adds incoming items to an existing list instead of
    /// replacing it.
    /// </summary>
    public class SaveResultTypeDTO
    {
        public bool DidSave { get; set; }

        public List<string> ErrorMessages = new List<string>();

        public Guid RecordID { get; set; }
        public List<string> AlertMessages = new List<string>();
    }
    /// <summary>
    /// Holds five fixed answer slots beside a Questions array of any length. Nothing here ties the
    /// array's length or order to the answers.
    /// </summary>
    public class SaveSecurityInfoDTO
    {
        public string Answer1 { get; set; }
        public string Answer2 { get; set; }
        public string Answer3 { get; set; }
        public string Answer4 { get; set; }
        public string Answer5 { get; set; }
        public string NewPassword { get; set; }
        public string[] Questions { get; set; }
    }
    public class SecurityAnswerDTO
    {
        public int AnswerId { get; set; }
        public string AnswerText { get; set; }
    }
    public class SecurityQuestionDTO
    {
        public int Id { get; set; }
        public string QuestionText { get; set; }
    }
    public class SecurityChoicesDTO
    {
        public List<string> Questions { get; set; }
    }
    public class SecurityQuestionsResultDTO
    {
        public IList<SecurityQuestionDTO> Questions { get; set; }
    }
    /// <summary>
    /// EmployeeRelationship_RecordID is a string while LookupRelationshipType_RecordID is an int,
    /// so the two IDs take different forms. The nested balance and the accrual and benefit lists
    /// are null until assigned.
    /// </summary>
    public class SpendingAccountOverviewDTO : TrackedDTO
    {
        public string Name { get; set; }
        public string SpendingAccountType { get; set; }
        public int SpendingAccountDisplayOrder { get; set; }
        public bool CanQuickClaim { get; set; }
        public string EmployeeRelationship_RecordID { get; set; }
        public int LookupRelationshipType_RecordID { get; set; }
        public EmployeeSpendingAccountBalanceDTO EmployeeSpendingAccountBalance { get; set; }
        public List<EmployeeSpendingAccountAccrualDTO> EmployeeSpendingAccountAccruals { get; set; }
        public List<EmployeeSpendingAccountBenefitDTO> EmployeeSpendingAccountBenefits { get; set; }
        public string Parent_RecordID { get; set; }
    }
    public class SubmitClaimDTO : TrackedDTO
    {
        public string RecordID { get; set; }
        public string ClaimItem_RecordID { get; set; }
        public string ClaimSubItem_RecordID { get; set; }
        public string Claimant_RecordID { get; set; }
        /// <summary>
        /// ReceiptDate is a plain string, so no date format is checked here.
        /// IncurredAmountIncludedTax only records whether tax is inside IncurredAmount; no tax is
        /// computed.
        /// </summary>
        public string ReceiptDate { get; set; }
        public string ReceiptNumber { get; set; }
        public double IncurredAmount { get; set; }
        public string IncurredAmountCurrency_RecordID { get; set; }
        public bool IncurredAmountIncludedTax { get; set; }
        public string Clinic_RecordID { get; set; }
        public string ClinicName { get; set; }
        public string AdditionalInfo { get; set; }
        public string EmployeeSpendingAccount_RecordID { get; set; }
        public List<EmployeeClaimItemBreakdownDTO> EmployeeClaimItemBreakdowns { get; set; }
        public string ExpenseCause_RecordID { get; set; }
        public string ExpenseCauseReason { get; set; }
        public string ProviderType_RecordID { get; set; }
        public string Parent_RecordID { get; set; }
        public List<AttachmentsDTO> Attachments { get; set; }
        /// <summary>
        /// Nullable, so an omitted offset stays null and remains distinct from an offset of 0.
        /// </summary>
        public int? TimeZoneOffset { get; set; }
    }
    public class TenantDTO : BaseDTO
    {
        public string Name { get; set; }
        public string Industry { get; set; }
        public string Description { get; set; }
    }
    public class TermsAndCookieNoticeDTO
    {
        public bool TermsEnabled { get; set; }
        public bool CookieNoticeEnabled { get; set; }
    }
    /// <summary>
    /// The TrackedDto class is an abstract class that contain fields shared by all tracked Dto
    /// objects.
    /// </summary>
    public abstract class TrackedDTO : BaseDTO
    {
        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public string CreatedBy { get; set; }
        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public string CreatedOn { get; set; }
        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public string ModifiedOn { get; set; }
    }
    /// <summary>
    /// TRSTotalAmount is a nullable double, so a missing total is null rather than 0. Each TRSGroup
    /// carries its own nullable Total, and nothing here sums those into the dashboard total.
    /// </summary>
    public class TRSDashboardDTO : TrackedDTO
    {
        public string DashboardTitle { get; set; }
        public string TRSTotalDesc { get; set; }
        public double? TRSTotalAmount { get; set; }
        public List<TRSGroup> TRSGroup { get; set; }
        public string ErrorMessage { get; set; }
        public bool UseRequestedDate { get; set; }
        public string Parent_RecordID { get; set; }
    }

    /// <summary>
    /// Derives from TrackedDTO, so each group row carries the audit strings as well as its name,
    /// total and colour.
    /// </summary>
    public class TRSGroup : TrackedDTO
    {
        public string Name { get; set; }
        public double? Total { get; set; }
        public string LineGroupColor { get; set; }
        public string Parent_RecordID { get; set; }
    }

    /// <summary>
    /// Each acceptance flag and its date are separate members that nothing keeps in step. For
    /// example, TermsAccepted may be true while TermsAcceptedDate is null. FingerprintEnabled is a
    /// nullable bool, giving three states: true, false and unset.
    /// </summary>
    public class UserInformationDTO
    {
        #region Properties
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public bool Enabled { get; set; }
        public bool TermsAccepted { get; set; }
        public bool MarketingPreferenceCompleted { get; set; }
        public bool ProfileCompleted { get; set; }
        public bool EmailCaptureViewed { get; set; }
        public bool CookieNoticeAccepted { get; set; }
        public bool OtherInfoForFirstTimeUserCollected { get; set; }
        public bool PrivacyPolicyAccepted { get; set; }
        public bool PrivacyPolicyViewed { get; set; }
        public bool? FingerprintEnabled { get; set; }
        public int? FingerprintPrompt { get; set; }
        public DateTime? CookieNoticeAcceptedDate { get; set; }
        public DateTime? PrivacyPolicyAcceptedDate { get; set; }
        public DateTime? TermsAcceptedDate { get; set; }
        public bool _IsDeviceFingerprintCompatible { get; set; }
        #endregion Properties
    }
    /// <summary>
    /// UserLanguageTypeDTO class is a DTO class that represents a type of language that is supported
    /// by a system.
    /// </summary>
    public class UserLanguageTypeDTO
    {
        /// <summary>
        /// Gets or sets the name of the preferred language.
        /// </summary>
        /// <value>
        /// The name of the preferred language.
        /// </value>
        public string LanguageName { get; set; }
        /// <summary>
        /// Gets or sets the preferred language code.
        /// </summary>
        /// <value>
        /// The preferred language code.
        /// </value>
        public string LanguageCode { get; set; }
    }
}
