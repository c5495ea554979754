/*
 * Stores the app's configuration and per-user state as key/value pairs through the cross-platform
 * settings plugin, and exposes each entry as a static, typed property. Each stored property reads
 * with GetValueOrDefault, which falls back to a per-property default when the key has no value.
 * Every one except the read-only RSAKeyString writes with AddOrUpdateValue, so after the first
 * write, later reads return the written value instead of the default. Most keys are the property's
 * own name taken with nameof, and two are private string constants. The analytics constants,
 * SelectedMenuName and SpecialCharacters exist only in memory and are never stored.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;

namespace VelvoRix.Helpers
{
    /// <summary>Settings to be used across the application.</summary>
    public static class Settings
    {
        /// <summary>
        /// Storage key for GeneralSettings. Because it is a fixed literal and not nameof, renaming
        /// the property keeps values that were already saved; changing this string makes those
        /// saved values unreachable.
        /// </summary>
        private const string SettingsKey = "settings_key";
        /// <summary>
        /// Fixed storage key for AuthorizationKey. Like SettingsKey, it keeps the key the same if
        /// the property is renamed.
        /// </summary>
        private const string AuthorizationKeyKey = "AuthorizationKey";

        /// <summary>
        /// Absolute base address returned by ServiceBaseUri until another value is stored. Most
        /// endpoint defaults below are relative paths beginning with a slash, while
        /// ProvisioningServiceUriDefault is absolute.
        /// </summary>
        private static readonly string ServiceBaseUriDefault = "https://api.benefits.example";

        /// <summary>
        /// Every accessor in this class goes through this getter. It asks CrossSettings.Current
        /// again on each use and keeps no cached instance here, so every read and write goes
        /// straight to the plugin's platform store.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        #region Setting Constants
        /// <summary>
        /// Compile-time constants that are never stored. Public const values are copied into any
        /// assembly that references them when it is compiled, so editing a literal here only
        /// reaches those assemblies after they are rebuilt. The exact spelling of each literal is
        /// the value consumers receive.
        /// </summary>
        public const string AnalyticsUserPropertyClient = "Client";
        public const string AnalyticsUserPropertyClientClaims = "ClientClaims";
        public const string AnalyticsEventClaims = "Claims";
        public const string AnalyticsEventClaimsSucess = "ClaimsSucess";
        public const string AnalyticsEventClaimsFail = "ClaimsFail";
        /// <summary>
        /// Fallback for GeneralSettings. It sits in this region but no property in the region uses
        /// it.
        /// </summary>
        private static readonly string SettingsDefault = string.Empty;

        /// <summary>
        /// Key is nameof(ServiceBaseUri), that is "ServiceBaseUri". Renaming the property to, say,
        /// ApiBase would change the key to "ApiBase", and any previously saved address would no
        /// longer be read; the getter would return ServiceBaseUriDefault instead. The same holds
        /// for every nameof-keyed property below.
        /// </summary>
        public static string ServiceBaseUri
        {
            get
            {
                // When nothing is stored under "ServiceBaseUri", this returns
                // ServiceBaseUriDefault. Once the setter has written a value, that value is
                // returned until it is written again.
                return AppSettings.GetValueOrDefault(nameof(ServiceBaseUri), ServiceBaseUriDefault);
            }
            set
            {
                // Replaces any existing entry or adds a new one under the same key that the getter
                // reads, so the value is visible to the next read.
                AppSettings.AddOrUpdateValue(nameof(ServiceBaseUri), value);
            }
        }


        #endregion

        /// <summary>
        /// A single free-form string entry. Its key comes from SettingsKey and not from the
        /// property name.
        /// </summary>
        public static string GeneralSettings
        {
            get

            {
                // Returns string.Empty, taken from SettingsDefault, until a value has been
                // written.
                return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
            }
            set

            {
                AppSettings.AddOrUpdateValue(SettingsKey, value);
            }
        }

        #region Home Screen web info
        ////benefits
        private static readonly string WebApplicationAddressDefault = "http://google.com";
        /// <summary>
        /// The address and title pair for this screen entry. The address falls back to
        /// WebApplicationAddressDefault, and the title falls back to string.Empty.
        /// </summary>
        public static string BenefitsWebAddress
        {
            get { return AppSettings.GetValueOrDefault(nameof(BenefitsWebAddress), WebApplicationAddressDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(BenefitsWebAddress), value); }
        }

        /// <summary>
        /// An empty title is what callers get when nothing has been stored, so it is not a sign
        /// that a write failed.
        /// </summary>
        public static string BenefitsWebTitle
        {
            get { return AppSettings.GetValueOrDefault(nameof(BenefitsWebTitle), string.Empty); }
            set { AppSettings.AddOrUpdateValue(nameof(BenefitsWebTitle), value); }
        }

        ////my profile
        public static string ProfileWebAddress
        {
            // Uses the same fallback address as BenefitsWebAddress but has its own key. Setting
            // one address never changes the other.
            get { return AppSettings.GetValueOrDefault(nameof(ProfileWebAddress), WebApplicationAddressDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ProfileWebAddress), value); }
        }

        public static string ProfileWebTitle
        {
            get { return AppSettings.GetValueOrDefault(nameof(ProfileWebTitle), string.Empty); }
            set { AppSettings.AddOrUpdateValue(nameof(ProfileWebTitle), value); }
        }
        #endregion


        #region Service URIs

        /// <summary>
        /// From here to the end of the region, each endpoint has a private default path and a
        /// public property keyed by its own name. Storing a value overrides the path for that
        /// endpoint only.
        /// </summary>
        private static readonly string DependantsServiceUriDefault = "/Employee/Dependent";
        public static string DependantsServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(DependantsServiceUri), DependantsServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(DependantsServiceUri), value); }
        }

        /// <summary>
        /// Stored as a double under the key "UnlimitedBalance". Reads and writes both use the
        /// double overloads, which keeps the stored type the same as the type read back.
        /// </summary>
        private static readonly double UnlimitedBalanceDefault = 999999999;
        public static double UnlimitedBalance
        {
            get { return AppSettings.GetValueOrDefault(nameof(UnlimitedBalance), UnlimitedBalanceDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(UnlimitedBalance), value); }
        }

		private static readonly string MaritalStatusesServiceUriDefault = "/Employee/MaritalStatuses";
		/// <summary>
		/// Same read/write pattern as the other endpoints. The tab indentation changes nothing at
		/// runtime.
		/// </summary>
		public static string MaritalStatusesServiceUri
		{
			get { return AppSettings.GetValueOrDefault(nameof(MaritalStatusesServiceUri), MaritalStatusesServiceUriDefault); }
			set { AppSettings.AddOrUpdateValue(nameof(MaritalStatusesServiceUri), value); }
		}

        private static readonly string DeviceServiceUriDefault = "/Employee/Device";
        public static string DeviceServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(DeviceServiceUri), DeviceServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(DeviceServiceUri), value); }
        }

        private static readonly string AllocationServiceUriDefault = "/Employee/Allocation";
        public static string AllocationServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(AllocationServiceUri), AllocationServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AllocationServiceUri), value); }
        }

        private static readonly string InformationServiceUriDefault = "/Employee/Information";
        public static string InformationServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(InformationServiceUri), InformationServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(InformationServiceUri), value); }
        }

		private static readonly string BeneficiaryServiceUriDefault = "/Employee/Beneficiary";
		public static string BeneficiaryServiceUri
		{
			get { return AppSettings.GetValueOrDefault(nameof(BeneficiaryServiceUri), BeneficiaryServiceUriDefault); }
			set { AppSettings.AddOrUpdateValue(nameof(BeneficiaryServiceUri), value); }
		}

        private static readonly string BenefitsMatrixServiceUriDefault = "/Employee/BenefitsMatrix";
        public static string BenefitsMatrixServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(BenefitsMatrixServiceUri), BenefitsMatrixServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(BenefitsMatrixServiceUri), value); }
        }

        private static readonly string ClientUiConfigServiceUriDefault = "/Employee/ClientUIConfig";
        public static string ClientUiConfigServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(ClientUiConfigServiceUri), ClientUiConfigServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ClientUiConfigServiceUri), value); }
        }

        private static readonly string SetClientUiConfigServiceUriDefault = "/Employee/SetClientUIConfig";
        public static string SetClientUiConfigServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(SetClientUiConfigServiceUri), SetClientUiConfigServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SetClientUiConfigServiceUri), value); }
        }

        /// <summary>
        /// This default is a plain literal, not a path beginning with a slash like its neighbours,
        /// and AppServiceKeyDefault holds the same literal.
        /// </summary>
        private static readonly string FutureBenefitsMatrixServiceUriDefault = "test service";
        public static string FutureBenefitsMatrixServiceUri
        {
            // Returns the literal above until a value is stored under
            // "FutureBenefitsMatrixServiceUri".
            get { return AppSettings.GetValueOrDefault(nameof(FutureBenefitsMatrixServiceUri), FutureBenefitsMatrixServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(FutureBenefitsMatrixServiceUri), value); }
        }

        private static readonly string PayslipSummaryServiceUriDefault = "/Employee/PayslipSummary";
        public static string PayslipSummaryServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(PayslipSummaryServiceUri), PayslipSummaryServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(PayslipSummaryServiceUri), value); }
        }

        private static readonly string SpendingAccountOverviewServiceUriDefault = "/Employee/SpendingAccountOverview";
        public static string SpendingAccountOverviewServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(SpendingAccountOverviewServiceUri), SpendingAccountOverviewServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SpendingAccountOverviewServiceUri), value); }
        }

        private static readonly string TenantsServiceUriDefault = "/Employee/Tenants";
        public static string TenantsServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(TenantsServiceUri), TenantsServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(TenantsServiceUri), value); }
        }

        private static readonly string TRSDashboardServiceUriDefault = "/Employee/TRSDashboard";
        public static string TRSDashboardServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(TRSDashboardServiceUri), TRSDashboardServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(TRSDashboardServiceUri), value); }
        }


        private static readonly string TRSDataServiceUriDefault = "/Employee/TRSData";
        public static string TRSDataServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(TRSDataServiceUri), TRSDataServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(TRSDataServiceUri), value); }
        }

        private static readonly string FSAStatementAndClaimHistoryServiceUriDefault = "/Employee/FSAStatementAndClaimHistory";
        public static string FSAStatementAndClaimHistoryServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(FSAStatementAndClaimHistoryServiceUri), FSAStatementAndClaimHistoryServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(FSAStatementAndClaimHistoryServiceUri), value); }
        }

        private static readonly string ClaimInformationServiceUriDefault = "/Employee/ClaimInformation";
        public static string ClaimInformationServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(ClaimInformationServiceUri), ClaimInformationServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ClaimInformationServiceUri), value); }
        }


        /// <summary>
        /// This one default is shared by two properties: RemoveAttachmentUri and ClaimServiceUri.
        /// </summary>
        private static readonly string ClaimServiceUriDefault = "/Employee/Claim";
        /// <summary>
        /// Falls back to the same path as ClaimServiceUri. It is stored under the key
        /// "RemoveAttachmentUri", so after either property is written the two can return different
        /// values.
        /// </summary>
        public static string RemoveAttachmentUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(RemoveAttachmentUri), ClaimServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(RemoveAttachmentUri), value); }
        }

        /// <summary>
        /// Reads ClaimServiceUriDefault under the key "ClaimServiceUri". Writing
        /// RemoveAttachmentUri does not affect what this returns.
        /// </summary>
        public static string ClaimServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(ClaimServiceUri), ClaimServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ClaimServiceUri), value); }
        }

        private static readonly string SecurityDefaultQuestionsUriDefault = "/Employee/DefaultSecurityQuestions";
        public static string SecurityDefaultQuestionsUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(SecurityDefaultQuestionsUri), SecurityDefaultQuestionsUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SecurityDefaultQuestionsUri), value); }
        }

        private static readonly string SecurityQuestionsUriDefault = "/Employee/SecurityQuestions";
        public static string SecurityQuestionsUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(SecurityQuestionsUri), SecurityQuestionsUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SecurityQuestionsUri), value); }
        }

        private static readonly string GetSecurityQuestionsChoicesUriDefault = "/Employee/SecurityChoices";
        public static string GetSecurityQuestionsChoicesUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(GetSecurityQuestionsChoicesUri), GetSecurityQuestionsChoicesUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(GetSecurityQuestionsChoicesUri), value); }
        }

        private static readonly string SetSecurityQuestionsChoicesUriDefault = "/Employee/SetSecurityChoices";
        public static string SetSecurityQuestionsChoicesUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(SetSecurityQuestionsChoicesUri), SetSecurityQuestionsChoicesUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SetSecurityQuestionsChoicesUri), value); }
        }

        private static readonly string SetMarketingPreferenceCompletedDefault = "/Employee/MarketingPreference";
        public static string SetMarketingPreferenceCompleted
        {
            get { return AppSettings.GetValueOrDefault(nameof(SetMarketingPreferenceCompleted), SetMarketingPreferenceCompletedDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SetMarketingPreferenceCompleted), value); }
        }

        private static readonly string SetTermsAndCookieNoticeAcceptedDefault = "/Employee/TermsAndCookieNoticeAccepted";
        public static string SetTermsAndCookieNoticeAccepted
        {
            get { return AppSettings.GetValueOrDefault(nameof(SetTermsAndCookieNoticeAccepted), SetTermsAndCookieNoticeAcceptedDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SetTermsAndCookieNoticeAccepted), value); }
        }

        private static readonly string SetPrivacyPolicyDefault = "/Employee/PrivacyPolicy";
        public static string SetPrivacyPolicy
        {
            get { return AppSettings.GetValueOrDefault(nameof(SetPrivacyPolicy), SetPrivacyPolicyDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SetPrivacyPolicy), value); }
        }

        private static readonly string SetPrivacyPolicyViewedDefault = "/Employee/PrivacyPolicyViewed";
        public static string SetPrivacyPolicyViewed
        {
            get { return AppSettings.GetValueOrDefault(nameof(SetPrivacyPolicyViewed), SetPrivacyPolicyViewedDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SetPrivacyPolicyViewed), value); }
        }

        private static readonly string GetTermsAndConditionsContentDefault = "/Employee/TermsAndConditions";
        public static string GetTermsAndConditionsContent
        {
            get { return AppSettings.GetValueOrDefault(nameof(GetTermsAndConditionsContent), GetTermsAndConditionsContentDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(GetTermsAndConditionsContent), value); }
        }

        /// <summary>
        /// The default path ends in a query parameter with no value, so whatever text is appended
        /// directly to this string becomes the Category argument. For example, appending "Terms"
        /// gives ".../LegalContent?Category=Terms".
        /// </summary>
        private static readonly string GetLegalContentDefault = "/Employee/LegalContent?Category=";
        public static string GetLegalContent
        {
            get { return AppSettings.GetValueOrDefault(nameof(GetLegalContent), GetLegalContentDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(GetLegalContent), value); }
        }

        /// <summary>
        /// A standalone string entry that is empty until written. Nothing in this class joins it to
        /// GetLegalContent.
        /// </summary>
        public static string ContentCategory
        {
            get { return AppSettings.GetValueOrDefault(nameof(ContentCategory), string.Empty); }
            set { AppSettings.AddOrUpdateValue(nameof(ContentCategory), value); }
        }

        private static readonly string SaveEmployeeContactPreferencesDefault = "/Employee/ContactPreferences";
        public static string SaveEmployeeContactPreferences
        {
            get { return AppSettings.GetValueOrDefault(nameof(SaveEmployeeContactPreferences), SaveEmployeeContactPreferencesDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SaveEmployeeContactPreferences), value); }
        }

        private static readonly string ResetPasswordUriDefault = "/Employee/ResetPassword";
        public static string ResetPasswordUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(ResetPasswordUri), ResetPasswordUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ResetPasswordUri), value); }
        }

        private static readonly string SelfResetPasswordUriDefault = "/Employee/SelfResetPassword";
        public static string SelfResetPasswordUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(SelfResetPasswordUri), SelfResetPasswordUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(SelfResetPasswordUri), value); }
        }

        private static readonly string ConfirmIdentityUriDefault = "/Employee/ForgotSecurityQuestions";
        public static string ConfirmIdentityUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(ConfirmIdentityUri), ConfirmIdentityUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ConfirmIdentityUri), value); }
        }

        /// <summary>
        /// Returns the same literal as FutureBenefitsMatrixServiceUriDefault until a value is
        /// stored under "AppServiceKey".
        /// </summary>
        private static readonly string AppServiceKeyDefault = "test service";
        public static string AppServiceKey
        {
            get { return AppSettings.GetValueOrDefault(nameof(AppServiceKey), AppServiceKeyDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AppServiceKey), value); }
        }

        /// <summary>
        /// The only endpoint default in this region that is an absolute address and not a path
        /// relative to ServiceBaseUri.
        /// </summary>
        private static readonly string ProvisioningServiceUriDefault = "https://portal.benefits.example/svc/Provisioning.asmx";
        public static string ProvisioningServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(ProvisioningServiceUri), ProvisioningServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ProvisioningServiceUri), value); }
        }

        /// <summary>
        /// Relative path for authentication requests. The key is "AuthentificationServiceUri",
        /// spelled exactly as the property name.
        /// </summary>
        private static readonly string AuthentificationServiceUriDefault = "/authenticate/oauth";
        public static string AuthentificationServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(AuthentificationServiceUri), AuthentificationServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AuthentificationServiceUri), value); }
        }

        private static readonly string NotificationsServiceUriDefault = "/Employee/Messages";
        public static string NotificationsServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(NotificationsServiceUri), NotificationsServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(NotificationsServiceUri), value); }
        }

        private static readonly string LogoutServiceUriDefault = "/Employee/Logout";
        public static string LogoutServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(LogoutServiceUri), LogoutServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(LogoutServiceUri), value); }
        }

        private static readonly string CorrespondenceTypesServiceUriDefault = "/Employee/CorrespondenceTypes";
        public static string CorrespondenceTypesServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(CorrespondenceTypesServiceUri), CorrespondenceTypesServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(CorrespondenceTypesServiceUri), value); }
        }

        private static readonly string CorrespondenceDocumentsServiceUriDefault = "/Employee/CorrespondenceDocuments";
        public static string CorrespondenceDocumentsServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(CorrespondenceDocumentsServiceUri), CorrespondenceDocumentsServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(CorrespondenceDocumentsServiceUri), value); }
        }

        private static readonly string CorrespondenceDocumentServiceUriDefault = "/Employee/CorrespondenceDocument";
        public static string CorrespondenceDocumentServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(CorrespondenceDocumentServiceUri), CorrespondenceDocumentServiceUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(CorrespondenceDocumentServiceUri), value); }
        }
        #endregion

        #region Header Bar
        /// <summary>
        /// An empty string means no logo address has been stored yet.
        /// </summary>
        private static readonly string AppLogoUrlDefault = "";
        public static string AppLogoUrl
        {
            get { return AppSettings.GetValueOrDefault(nameof(AppLogoUrl), AppLogoUrlDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AppLogoUrl), value); }
        }
        #endregion

        #region Authorization Token Properties
        /// <summary>
        /// Returned whenever no value is stored under AuthorizationKeyKey, so reads never come back
        /// empty before the first write.
        /// </summary>
        private static readonly string AuthorizationKeyDefault = "AUTHORIZATION_KEY_PLACEHOLDER";
        /// <summary>
        /// The one property in this region whose storage key is a constant and not nameof, so a
        /// rename keeps the stored value.
        /// </summary>
        public static string AuthorizationKey
        {
            get { return AppSettings.GetValueOrDefault(AuthorizationKeyKey, AuthorizationKeyDefault); }
            set { AppSettings.AddOrUpdateValue(AuthorizationKeyKey, value); }
        }

        /// <summary>
        /// Empty until a token is written. Callers can't tell "never set" apart from "set to empty"
        /// by the value alone.
        /// </summary>
        private static readonly string AccessTokenDefault = "";
        public static string AccessToken
        {
            get { return AppSettings.GetValueOrDefault(nameof(AccessToken), AccessTokenDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AccessToken), value); }
        }

        /// <summary>
        /// Fallback for FingerprintAuthenticationEnabled. It is declared here, but the property
        /// that uses it comes after TokenType.
        /// </summary>
        private static readonly bool FingerprintAuthenticationValue = false;
        /// <summary>
        /// Boolean stored under "Notifications", with a literal false as its fallback and no named
        /// default field.
        /// </summary>
        public static bool Notifications
        {
            get { return AppSettings.GetValueOrDefault(nameof(Notifications), false); }
            set { AppSettings.AddOrUpdateValue(nameof(Notifications), value); }
        }

        private static readonly string TokenTypeDefault = "";
        public static string TokenType
        {
            get { return AppSettings.GetValueOrDefault(nameof(TokenType), TokenTypeDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(TokenType), value); }
        }

        /// <summary>
        /// Reads FingerprintAuthenticationValue, declared above Notifications, as its fallback.
        /// That value is false, so the flag reads false until it is set.
        /// </summary>
        public static bool FingerprintAuthenticationEnabled
        {
            get { return AppSettings.GetValueOrDefault(nameof(FingerprintAuthenticationEnabled), FingerprintAuthenticationValue); }
            set { AppSettings.AddOrUpdateValue(nameof(FingerprintAuthenticationEnabled), value); }
        }

        /// <summary>
        /// Integer entry that returns 100 until written. Reads and writes both use the int
        /// overloads.
        /// </summary>
        private static readonly int TokenExpiresInDefault = 100;
        public static int TokenExpiresIn
        {
            get { return AppSettings.GetValueOrDefault(nameof(TokenExpiresIn), TokenExpiresInDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(TokenExpiresIn), value); }
        }

        /// <summary>
        /// Returned as the client identifier until a value is stored under "ClientId".
        /// </summary>
        private static readonly string ClientIdDefault = "CLIENT_ID_PLACEHOLDER";
        public static string ClientId
        {
            get { return AppSettings.GetValueOrDefault(nameof(ClientId), ClientIdDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ClientId), value); }
        }

        /// <summary>
        /// Returned until a value is stored under "ClientSecret". Like every entry here, it goes
        /// through the same settings store as the other properties.
        /// </summary>
        private static readonly string ClientSecretDefault = "test";
        public static string ClientSecret
        {
            get { return AppSettings.GetValueOrDefault(nameof(ClientSecret), ClientSecretDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ClientSecret), value); }
        }

        /// <summary>
        /// The grant type string returned until overwritten. It is read under the key "GrantType".
        /// </summary>
        private static readonly string GrantTypeDefault = "pin";
        public static string GrantType
        {
            get { return AppSettings.GetValueOrDefault(nameof(GrantType), GrantTypeDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(GrantType), value); }
        }

        private static readonly string EmployeeFirstNameDefault = "";
        public static string EmployeeFirstName
        {
            get { return AppSettings.GetValueOrDefault(nameof(EmployeeFirstName), EmployeeFirstNameDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(EmployeeFirstName), value); }
        }

        private static readonly string EmployeeLastNameDefault = "";
        public static string EmployeeLastName
        {
            get { return AppSettings.GetValueOrDefault(nameof(EmployeeLastName), EmployeeLastNameDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(EmployeeLastName), value); }
        }

        private static readonly string UsernameDefault = "";
        public static string Username
        {
            get { return AppSettings.GetValueOrDefault(nameof(Username), UsernameDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(Username), value); }
        }

        /// <summary>
        /// Empty until written. Every read returns whatever text was last stored under "Password".
        /// </summary>
        private static readonly string PasswordDefault = "";
        public static string Password
        {
            get { return AppSettings.GetValueOrDefault(nameof(Password), PasswordDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(Password), value); }
        }

        /// <summary>
        /// Uses an inline empty-string fallback and no named default field.
        /// </summary>
        public static string PIN
        {
            get { return AppSettings.GetValueOrDefault(nameof(PIN), ""); }
            set { AppSettings.AddOrUpdateValue(nameof(PIN), value); }
        }

        /// <summary>
        /// A fixed GUID-formatted string that UserId returns until a value is stored under
        /// "UserId".
        /// </summary>
        private static readonly string UserIdDefault = "77777777-7777-7777-7777-777777777777";
        public static string UserId
        {
            get { return AppSettings.GetValueOrDefault(nameof(UserId), UserIdDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(UserId), value); }
        }
        #endregion

        #region Local Preferences
		/// <summary>
		/// Language code with an inline fallback of "en-us". It is returned unchanged until
		/// AppLanguage is written.
		/// </summary>
		public static string AppLanguage
		{
			get { return AppSettings.GetValueOrDefault(nameof(AppLanguage), "en-us"); }
			set { AppSettings.AddOrUpdateValue(nameof(AppLanguage), value); }
		}

        /// <summary>
        /// Returns "red" until a scheme name is written. The value is stored as text, so nothing
        /// here checks it against a fixed set of schemes.
        /// </summary>
        public static string AppColorScheme
        {
            get { return AppSettings.GetValueOrDefault(nameof(AppColorScheme), "red"); }
            set { AppSettings.AddOrUpdateValue(nameof(AppColorScheme), value); }
        }

        /// <summary>
        /// The three localization endpoints follow the same private default plus nameof-keyed
        /// property pattern as the service paths.
        /// </summary>
        private static readonly string LocalizationServiceValidLanguagesUriDefault = "/Employee/ValidLanguages";
        public static string LocalizationServiceValidLanguagesUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(LocalizationServiceValidLanguagesUri), LocalizationServiceValidLanguagesUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(LocalizationServiceValidLanguagesUri), value); }
        }

        private static readonly string LocalizationServiceCustomResourceStringsUriDefault = "/Employee/GetCustomResourceStrings";
        public static string LocalizationServiceCustomResourceStringsUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(LocalizationServiceCustomResourceStringsUri), LocalizationServiceCustomResourceStringsUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(LocalizationServiceCustomResourceStringsUri), value); }
        }

        private static readonly string LocalizationServiceSavePreferredLanguageUriDefault = "/Employee/SavePreferredLanguage";
        public static string LocalizationServiceSavePreferredLanguageUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(LocalizationServiceSavePreferredLanguageUri), LocalizationServiceSavePreferredLanguageUriDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(LocalizationServiceSavePreferredLanguageUri), value); }
        }

        /// <summary>
        /// The device token and channel id are empty until written. An empty result means nothing
        /// has been stored, or an empty string was stored.
        /// </summary>
        private static readonly string DeviceTokenDefault = string.Empty;
		public static string DeviceToken
		{
			get { return AppSettings.GetValueOrDefault(nameof(DeviceToken), DeviceTokenDefault); }
			set { AppSettings.AddOrUpdateValue(nameof(DeviceToken), value); }
		}

        private static readonly string ChannelIdDefault = string.Empty;
		public static string ChannelId
		{
			get { return AppSettings.GetValueOrDefault(nameof(ChannelId), ChannelIdDefault); }
			set { AppSettings.AddOrUpdateValue(nameof(ChannelId), value); }
		}

        /// <summary>
        /// Returns -1 until an integer is written under "DeviceType".
        /// </summary>
        private static readonly int DeviceTypeDefault = -1;
		public static int DeviceType
		{
			get { return AppSettings.GetValueOrDefault(nameof(DeviceType), DeviceTypeDefault); }
			set { AppSettings.AddOrUpdateValue(nameof(DeviceType), value); }
		}

        //Personal details
        public static bool PrefferedEmailChecked
        {
            get { return AppSettings.GetValueOrDefault(nameof(PrefferedEmailChecked), false); }
            set { AppSettings.AddOrUpdateValue(nameof(PrefferedEmailChecked), value); }
        }

        public static bool PostalAddressChecked
        {
            get { return AppSettings.GetValueOrDefault(nameof(PostalAddressChecked), false); }
            set { AppSettings.AddOrUpdateValue(nameof(PostalAddressChecked), value); }
        }

        public static bool PrefferedNumberChecked
        {
            get { return AppSettings.GetValueOrDefault(nameof(PrefferedNumberChecked), false); }
            set { AppSettings.AddOrUpdateValue(nameof(PrefferedNumberChecked), value); }
        }

        /// <summary>
        /// Contact and remember-password flags each default to false through an inline literal, and
        /// each is read and written under its own property name.
        /// </summary>
        public static bool RememberPasswordOnMobileAppEnabled
        {
            get { return AppSettings.GetValueOrDefault(nameof(RememberPasswordOnMobileAppEnabled), false); }
            set { AppSettings.AddOrUpdateValue(nameof(RememberPasswordOnMobileAppEnabled), value); }
        }

        /// <summary>
        /// The property name ends in "URI" in upper case, so the key is "GetUserInfoServiceURI".
        /// Keys are case-sensitive strings, so changing the case when renaming breaks the link to
        /// saved values.
        /// </summary>
        private static readonly string GetUserInfoDefault = "/Employee/GetUserInfo";
        public static string GetUserInfoServiceURI
        {
            get { return AppSettings.GetValueOrDefault(nameof(GetUserInfoServiceURI), GetUserInfoDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(GetUserInfoServiceURI), value); }
        }

        private static readonly string FingerprintEnabledDefault = "/Employee/FingerprintEnabled";
        public static string FingerprintEnabledServiceURI
        {
            get { return AppSettings.GetValueOrDefault(nameof(FingerprintEnabledServiceURI), FingerprintEnabledDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(FingerprintEnabledServiceURI), value); }
        }

        private static readonly string FingerprintPromptDefault = "/Employee/FingerprintPrompt";

        public static string FingerprintPromptServiceURI
        {
            get { return AppSettings.GetValueOrDefault(nameof(FingerprintPromptServiceURI), FingerprintPromptDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(FingerprintPromptServiceURI), value); }
        }

        private static readonly string EmployeeEnrolmentEligibilitiesDefault = "/Employee/GetEnrolmentEligibilities";
        public static string EmployeeEnrolmentEligibilitiesServiceURI
        {
            get { return AppSettings.GetValueOrDefault(nameof(EmployeeEnrolmentEligibilitiesServiceURI), EmployeeEnrolmentEligibilitiesDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(EmployeeEnrolmentEligibilitiesServiceURI), value); }
        }

        private static readonly string HomeCarouselDefault = "/Employee/GetHomePageCarousalItemsForMobile";
        public static string HomeCarouselServiceUri
        {
            get { return AppSettings.GetValueOrDefault(nameof(HomeCarouselServiceUri), HomeCarouselDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(HomeCarouselServiceUri), value); }
        }

        /// <summary>
        /// Read-only through this class: with no setter, a value can only be present in the store
        /// if something else wrote under the key "RSAKeyString".
        /// </summary>
        public static string RSAKeyString
        {
            get
            {
                // Returns the stored string if one exists under the key, and otherwise the inline
                // literal.
                return AppSettings.GetValueOrDefault(nameof(RSAKeyString), "RSA_KEY_PLACEHOLDER");
            }
        }
        #endregion

        #region SignalR
        /// <summary>
        /// The notification options are five booleans, each defaulting to false and each stored
        /// under its own name.
        /// </summary>
        private static readonly bool AllowNotificationsDefault = false;
        public static bool AllowNotifications
        {
            get { return AppSettings.GetValueOrDefault(nameof(AllowNotifications), AllowNotificationsDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AllowNotifications), value); }
        }

        private static readonly bool ShowInNotificationCenterDefault = false;
        public static bool ShowInNotificationCenter
        {
            get { return AppSettings.GetValueOrDefault(nameof(ShowInNotificationCenter), ShowInNotificationCenterDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ShowInNotificationCenter), value); }
        }

        private static readonly bool EnableSoundsDefault = false;
        public static bool EnableSounds
        {
            get { return AppSettings.GetValueOrDefault(nameof(EnableSounds), EnableSoundsDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(EnableSounds), value); }
        }

        private static readonly bool ShowBadgeAppIconDefault = false;
        public static bool ShowBadgeAppIcon
        {
            get { return AppSettings.GetValueOrDefault(nameof(ShowBadgeAppIcon), ShowBadgeAppIconDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ShowBadgeAppIcon), value); }
        }

        private static readonly bool ShowOnLockScreenDefault = false;
        public static bool ShowOnLockScreen
        {
            get { return AppSettings.GetValueOrDefault(nameof(ShowOnLockScreen), ShowOnLockScreenDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(ShowOnLockScreen), value); }
        }

        /// <summary>
        /// Inline false fallback. It is not part of the style group below.
        /// </summary>
        public static bool IsUserNameSaved
        {
            get { return AppSettings.GetValueOrDefault(nameof(IsUserNameSaved), false); }
            set { AppSettings.AddOrUpdateValue(nameof(IsUserNameSaved), value); }
        }

        /// <summary>
        /// Of the three style flags, only BannersStyleSelected defaults to true, so on a fresh
        /// store exactly one style reads as selected. The setters don't clear each other, so
        /// callers that set one flag must clear the other two themselves.
        /// </summary>
        private static readonly bool NoStyleSelectedDefault = false;
        public static bool NoStyleSelected
        {
            get { return AppSettings.GetValueOrDefault(nameof(NoStyleSelected), NoStyleSelectedDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(NoStyleSelected), value); }
        }

        /// <summary>
        /// Defaults to true, unlike its two neighbours.
        /// </summary>
        private static readonly bool BannersStyleSelectedDefault = true;
        public static bool BannersStyleSelected
        {
            get { return AppSettings.GetValueOrDefault(nameof(BannersStyleSelected), BannersStyleSelectedDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(BannersStyleSelected), value); }
        }

        private static readonly bool AlertsStyleSelectedDefault = false;
        public static bool AlertsStyleSelected
        {
            get { return AppSettings.GetValueOrDefault(nameof(AlertsStyleSelected), AlertsStyleSelectedDefault); }
            set { AppSettings.AddOrUpdateValue(nameof(AlertsStyleSelected), value); }
        }

        /// <summary>
        /// A plain static field, not a stored setting: it starts as "" each time the process starts
        /// and is not kept between runs.
        /// </summary>
        public static string SelectedMenuName = "";



        #endregion

        #region Barcode Properties
        /// <summary>
        /// Empty until written. An empty value means no document id is stored.
        /// </summary>
        public static string PreviewDocumentId
        {
            get { return AppSettings.GetValueOrDefault(nameof(PreviewDocumentId), ""); }
            set { AppSettings.AddOrUpdateValue(nameof(PreviewDocumentId), value); }
        }
        #endregion

        #region Logout Properties
        /// <summary>
        /// Long entry with an inline fallback of 20. Reading and writing both use the long
        /// overloads, so the value keeps its type.
        /// </summary>
        public static long AppTimeout
        {
            get { return AppSettings.GetValueOrDefault(nameof(AppTimeout), 20L); }
            set { AppSettings.AddOrUpdateValue(nameof(AppTimeout), value); }
        }

        /// <summary>
        /// Captured once, when the static fields of this class are first initialized. It is not
        /// recomputed on each read.
        /// </summary>
        private static readonly DateTime LoginTimeValue = DateTime.UtcNow;
        public static DateTime LoginTime
        {
            // Until LoginTime is written, every read returns the same instant captured in
            // LoginTimeValue, not the current time.
            get { return AppSettings.GetValueOrDefault(nameof(LoginTime), LoginTimeValue); }
            set { AppSettings.AddOrUpdateValue(nameof(LoginTime), value); }
        }
        /// <summary>
        /// A fixed string that is never stored. Because it is static readonly and not const, it is
        /// read at runtime, not copied into other assemblies when they compile.
        /// </summary>
        public static readonly string SpecialCharacters = "!@#$%&";
        #endregion
    }
}
