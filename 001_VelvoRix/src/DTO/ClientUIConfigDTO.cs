/*
 * Holds one client's user-interface settings as a flat set of public auto-properties: mostly
 * booleans, plus some strings and ints, one nullable bool and a list of MenuItemDTO. There is no
 * constructor, method or validation, so each property holds whatever was last assigned, and a new
 * instance carries the type defaults of false, 0 or null. No property reads or depends on another.
 * Related settings, such as a Display flag and its Required, EditOE or ReadOnly partner, can
 * therefore be set in any order and in any combination. The using directive is needed only for the
 * List<MenuItemDTO> in MenuItemDtos.
 */
using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// The class is mutable and has no constructor, so setters or an object initializer fill it in.
    /// A property that was never set looks the same as one explicitly set to its default. The one
    /// exception is MobileAppSubmitACliamDisplay, a bool? whose null is distinct from false.
    /// </summary>
    public class ClientUIConfigDTO
    {
        /// <summary>
        /// Each non-nullable bool property in this class starts as false on a new instance.
        /// Anything keyed on one of them stays off until something assigns true.
        /// </summary>
        public bool QuickEnrollmentTermsDisplay { get; set; }

        public bool EnrolStep2TaxModellerDisplay { get; set; }

        public bool DisabledSiteSecurty { get; set; }

        public bool IsJITCSSUsed { get; set; }

        public bool QualifyingEvent { get; set; }

        /// <summary>
        /// Stored as plain text with no parsing or checking here, and null until assigned. Code
        /// that formats dates with it must cope with null and with a pattern that does not parse.
        /// EnableDateFormatByRole is a separate flag near the end, and nothing here combines the
        /// two.
        /// </summary>
        public string DateFormat { get; set; }

        /// <summary>
        /// CurrencySymbol and CurrencyFormat are independent strings. This class does not join them
        /// or weigh them against CurrencyFormatOverrideByResourceString or OverrideCurrencySetting;
        /// any precedence among those four is decided by whoever reads them.
        /// </summary>
        public string CurrencySymbol { get; set; }

        public string CurrencyFormat { get; set; }

        public bool RoleToLanguageEnable { get; set; }

        /// <summary>
        /// Like every flag here, this has no effect inside the class. Setting it true does not
        /// clear or change CurrencySymbol or CurrencyFormat.
        /// </summary>
        public bool CurrencyFormatOverrideByResourceString { get; set; }

        public bool CoverageEffectiveDateDisplay { get; set; }

        public bool CoverageExpirationDateDisplay { get; set; }

        public bool MaximumSpendWidgetDisplay { get; set; }

        public bool FlexCreditsAllowanceEnable { get; set; }

        public bool EnrolStep3CurrentCoverageDisplay { get; set; }

        public bool ActionToHomePage { get; set; }

        public bool BeneficiaryLastName2Display { get; set; }

        public bool ClaimSubmissionDateDisplay { get; set; }

        public bool ClaimReceiptCurrencyReadOnly { get; set; }

        public bool ProfilePersonalPhoneDisplay { get; set; }

        public bool ProfilePersonalEmailDisplay { get; set; }

        public bool ProfileBusinessPhoneDisplay { get; set; }

        public bool ProfileBusinessEmailDisplay { get; set; }

        public bool ProfilePreferenceMailDisplay { get; set; }

        public bool ProfilePersonalPhoneReadOnly { get; set; }

        public bool ProfilePersonalEmailReadOnly { get; set; }

        public bool ProfileBusinessPhoneReadOnly { get; set; }

        public bool ProfileBusinessEmailReadOnly { get; set; }

        public bool ProfileContactInfoDisplay { get; set; }

        public bool ProfileBeneficiariesInfoDisplay { get; set; }

        public bool ProfileSecurityInfoDisplay { get; set; }

        public bool ProfileWorkInfoDisplay { get; set; }

        public bool ProfileMaximumDeductionCapacityDisplay { get; set; }

        /// <summary>
        /// The name is used exactly as written. Anything that refers to this property by name has
        /// to match that spelling.
        /// </summary>
        public bool EOIConfiguaration { get; set; }

        public bool DependentDODivDisplay { get; set; }

        public bool DependentDOMDisplay { get; set; }

        public bool DependantResideWithEmployeeDisplay { get; set; }

        public bool DependentFullTimeStudentDisplay { get; set; }

        /// <summary>
        /// DependentLastName2 and EmployeeLastName2, unlike most neighbours, carry no Display
        /// suffix, but they are still plain booleans with a default of false.
        /// </summary>
        public bool DependentLastName2 { get; set; }

        public bool EmployeeLastName2 { get; set; }

        public bool QMCSODisplay { get; set; }

        public bool DependentIsDisabledDisplay { get; set; }

        public bool DependentIsSmokerDisplay { get; set; }

        public bool IsMedicareEligibleDisplay { get; set; }

        public bool DependentNationalIDDisplay { get; set; }

        public bool HideShowIneligibleDependantsInfo { get; set; }

        public bool DependentIsChildOfDomesticPartnerDisplay { get; set; }

        public bool RequireDependantSSN { get; set; }

        /// <summary>
        /// Text, null by default, with no check against RequireDependantSSN. A reader can get a
        /// required SSN together with a null format, so that combination has to be handled where
        /// the format is applied.
        /// </summary>
        public string SSNFormat { get; set; }

        public bool CheckFirstTimeUser { get; set; }

        public bool WebChatDisplay { get; set; }

        public bool WebChatLanguageSelectionDisplay { get; set; }

        public bool WebChatOperatorSkillsEnabled { get; set; }

        public bool EmployeeIsDisabledDisplay { get; set; }

        public bool EmployeeIsSmokerDisplay { get; set; }

        public bool EmployeeIsVeteranDisplay { get; set; }

        public bool EmployeeMailboxDisplay { get; set; }

        public bool DisplayAnnualCostEnabled { get; set; }

        public bool DependentAddressStateDisplay { get; set; }

        public bool ClientSpecificTemplateEnabled { get; set; }

        public bool BeneficiaryNationalIDDisplay { get; set; }

        public bool RequireBeneficiarySSN { get; set; }

        /// <summary>
        /// Kept apart from SSNFormat. Setting one does not fill in the other, so a beneficiary
        /// format stays null even when the dependant format is set.
        /// </summary>
        public string BeneficiarySSNFormat { get; set; }

        public bool BeneficiaryResideWithEmployeeDisplay { get; set; }

        public bool BeneficiaryAddressStateDisplay { get; set; }

        public bool BeneficiaryEditDisplay { get; set; }

        public bool BeneficiaryAllocationEditDisplay { get; set; }

        public bool PendingBeneficiaryMessageDisplay { get; set; }

        /// <summary>
        /// Both range bounds are strings, not numbers, and default to null. Treating them as
        /// numeric needs parsing that tolerates null, empty or non-numeric text.
        /// LifeEventCalendarRangeEnabled is independent, so the bounds may be set while the flag is
        /// false, or the flag may be true with both bounds null.
        /// </summary>
        public string LifeEventCalendarRangeAfter { get; set; }

        public string LifeEventCalendarRangeBefore { get; set; }

        public bool LifeEventCalendarRangeEnabled { get; set; }

        public bool BeneficiaryDOBDisplay { get; set; }

        public bool FundAllocCaptureTargetRetirementAge { get; set; }

        /// <summary>
        /// A plain int that defaults to 0 and has no range check. Nothing ties it to
        /// FundAllocMaximumAge, so a minimum above the maximum can be stored. A new instance
        /// reports 0 for both, which looks the same as an explicit zero.
        /// </summary>
        public int FundAllocMinimumAge { get; set; }

        public int FundAllocMaximumAge { get; set; }

        /// <summary>
        /// A long run of separate per-field Display flags for dependants. Each is independent, so
        /// showing one field implies nothing about any other.
        /// </summary>
        public bool DependentLegalNameDisplay { get; set; }

        public bool DependentSalaryAndFrequencyDisplay { get; set; }

        public bool DependentCitizenshipDisplay { get; set; }

        public bool DependentIsTaxDependentDisplay { get; set; }

        public bool DependentPassportIDDisplay { get; set; }

        public bool DependentTaxIDDisplay { get; set; }

        /// <summary>
        /// The numbered Misc flags come as three currency, three date and five text slots for
        /// dependants, and the same counts again for beneficiaries. They are individual properties,
        /// not a collection, so a further slot means adding a new property here.
        /// </summary>
        public bool DependentMiscCurrency1Display { get; set; }

        public bool DependentMiscCurrency2Display { get; set; }

        public bool DependentMiscCurrency3Display { get; set; }

        public bool DependentMiscDate1Display { get; set; }

        public bool DependentMiscDate2Display { get; set; }

        public bool DependentMiscDate3Display { get; set; }

        public bool DependentMiscText1Display { get; set; }

        public bool DependentMiscText2Display { get; set; }

        public bool DependentMiscText3Display { get; set; }

        public bool DependentMiscText4Display { get; set; }

        public bool DependentMiscText5Display { get; set; }

        public bool DependentFiscalIDDisplay { get; set; }

        public bool DependentNationalIDTypeDisplay { get; set; }

        public bool BeneficiaryLegalNameDisplay { get; set; }

        public bool BeneficiaryCitizenshipDisplay { get; set; }

        public bool BeneficiaryMiscCurrency1Display { get; set; }

        public bool BeneficiaryMiscCurrency2Display { get; set; }

        public bool BeneficiaryMiscCurrency3Display { get; set; }

        public bool BeneficiaryMiscDate1Display { get; set; }

        public bool BeneficiaryMiscDate2Display { get; set; }

        public bool BeneficiaryMiscDate3Display { get; set; }

        public bool BeneficiaryMiscText1Display { get; set; }

        public bool BeneficiaryMiscText2Display { get; set; }

        public bool BeneficiaryMiscText3Display { get; set; }

        public bool BeneficiaryMiscText4Display { get; set; }

        public bool BeneficiaryMiscText5Display { get; set; }

        /// <summary>
        /// Employee-side counterparts to the dependant and beneficiary Display flags above. No
        /// shared switch exists, so each side is configured on its own.
        /// </summary>
        public bool EmployeeLegalNameDisplay { get; set; }

        public bool EmployeePassportIDDisplay { get; set; }

        public bool EmployeeTaxIDDisplay { get; set; }

        public bool EmployeeJobTypeDisplay { get; set; }

        public bool EmployeeJobLevelDisplay { get; set; }

        public bool EmployeeOperatingUnitDisplay { get; set; }

        public bool EmployeeDivisionDisplay { get; set; }

        public bool EmployeeCompanyDisplay { get; set; }


        /// <summary>
        /// The LC1 and LC2 variants are separate booleans for each name field. Setting the LC1 flag
        /// has no effect on the LC2 flag or on the base Display flag.
        /// </summary>
        public bool DependentFullNameLC1Display { get; set; }

        public bool DependentFullNameLC2Display { get; set; }

        public bool DependentLastName2LC1Display { get; set; }

        public bool DependentLastName2LC2Display { get; set; }

        public bool BeneficiaryFullNameLC1Display { get; set; }

        public bool BeneficiaryFullNameLC2Display { get; set; }

        public bool BeneficiaryLastName2LC1Display { get; set; }

        public bool BeneficiaryLastName2LC2Display { get; set; }

        public bool RelationshipSalaryCurrencyDropdownDisplay { get; set; }

        public bool RelationshipSequenceConversionDisplay { get; set; }

        /// <summary>
        /// The add, edit and delete button flags are independent. Any combination is representable,
        /// including delete shown while add and edit are hidden.
        /// </summary>
        public bool ProfileAddDependentButtonDisplay { get; set; }

        public bool ProfileEditDependentButtonDisplay { get; set; }

        public bool ProfileDeleteDependentButtonDisplay { get; set; }

        public bool CPFNumberDisplay { get; set; }

        public bool MotherNameDisplay { get; set; }

        public bool NationalHealthIDDisplay { get; set; }

        public bool BirthStatementIDDisplay { get; set; }

        public bool IsCreditTemplateUsed { get; set; }

        public bool EnrolStep2FlexPointSummaryWidgetDisplay { get; set; }

        public bool ClientRequiresPaperPassword { get; set; }

        public bool DependentIsEmployedDisplay { get; set; }

        public bool ClientRequiresExitAlerts { get; set; }

        public bool BeneAllocDisclaimerRequired { get; set; }

        public bool ShowEmployeeNumberIDInDelegateList { get; set; }

        public string DelegateHomepage { get; set; }

        public bool UseOnePageClaim { get; set; }

        public bool EnrolStep2EmployeeSalaryDisplay { get; set; }

        public bool EnrolStep2FSAAllocBreakdownDisplay { get; set; }

        /// <summary>
        /// The EditOE flags are separate from the Display flags for the same fields. A field can be
        /// marked editable here while its Display flag is false, and this class does not reconcile
        /// the two.
        /// </summary>
        public bool DependentAddressStateEditOE { get; set; }

        public bool DependentBirthStatementIDEditOE { get; set; }

        public bool DependentCitizenshipEditOE { get; set; }

        public bool DependentCPFNumberEditOE { get; set; }

        public bool DependentDODivEditOE { get; set; }

        public bool DependentDOMEditOE { get; set; }

        public bool DependentFirstNameEditOE { get; set; }

        public bool DependentFullNameLC1EditOE { get; set; }

        public bool DependentFullNameLC2EditOE { get; set; }

        public bool DependentIsChildOfDomesticPartnerEditOE { get; set; }

        public bool DependentIsDisabledEditOE { get; set; }

        public bool DependentIsEmployedEditOE { get; set; }

        public bool DependentIsMedicareEligibleEditOE { get; set; }

        public bool DependentIsSmokerEditOE { get; set; }

        public bool DependentIsTaxDependentEditOE { get; set; }

        public bool DependentLastName1EditOE { get; set; }

        public bool DependentLastName2EditOE { get; set; }

        public bool DependentLastName2LC1EditOE { get; set; }

        public bool DependentLastName2LC2EditOE { get; set; }

        public bool DependentLegalNameEditOE { get; set; }

        public bool DependentMiddleNameEditOE { get; set; }

        public bool DependentMiscCurrency1EditOE { get; set; }

        public bool DependentMiscCurrency2EditOE { get; set; }

        public bool DependentMiscCurrency3EditOE { get; set; }

        public bool DependentMiscDate1EditOE { get; set; }

        public bool DependentMiscDate2EditOE { get; set; }

        public bool DependentMiscDate3EditOE { get; set; }

        public bool DependentMiscText1EditOE { get; set; }

        public bool DependentMiscText2EditOE { get; set; }

        public bool DependentMiscText3EditOE { get; set; }

        public bool DependentMiscText4EditOE { get; set; }

        public bool DependentMiscText5EditOE { get; set; }

        public bool DependentMotherNameEditOE { get; set; }

        public bool DependentNationalHealthIDEditOE { get; set; }

        public bool DependentNationalIDEditOE { get; set; }

        public bool DependentPassportIDEditOE { get; set; }

        public bool DependentQMSCOEditOE { get; set; }

        public bool DependentSalaryAndFrequencyEditOE { get; set; }

        public bool DependentTaxIDEditOE { get; set; }

        public bool DependentFullTimeStudentEditOE { get; set; }

        public bool DependentResideWithEmployeeEditOE { get; set; }

        public bool DependentFiscalIDEditOE { get; set; }

        /// <summary>
        /// Bank and card fields come as Display/Required pairs of independent booleans. Required
        /// can be true while Display is false, so a consumer that enforces Required must decide how
        /// to treat a hidden required field.
        /// </summary>
        public bool ManageBankAccountDisplay { get; set; }

        public bool BankNameDisplay { get; set; }

        public bool BankNameRequired { get; set; }

        public bool BankCodeDisplay { get; set; }

        public bool BankCodeRequired { get; set; }

        public bool BranchNameDisplay { get; set; }

        public bool BranchNameRequired { get; set; }

        public bool BranchCodeDisplay { get; set; }

        public bool BranchCodeRequired { get; set; }

        public bool BranchDigitDisplay { get; set; }

        public bool BranchDigitRequired { get; set; }

        public bool BankAccountNumberDisplay { get; set; }

        public bool BankAccountNumberRequired { get; set; }

        public bool RoutingNumberDisplay { get; set; }

        public bool RoutingNumberRequired { get; set; }

        public bool AccountTypeDisplay { get; set; }

        public bool AccountTypeRequired { get; set; }

        public bool AccountDigitDisplay { get; set; }

        public bool AccountDigitRequired { get; set; }

        /// <summary>
        /// The validation flags stand apart from the Display and Required flags for the same
        /// fields. Turning validation on does not make the field shown or required.
        /// </summary>
        public bool AccountNumberValidationRequired { get; set; }

        public bool RoutingNumberValidationRequired { get; set; }

        public bool CreditCardNumberDisplay { get; set; }

        public bool CreditCardNumberRequired { get; set; }

        public bool CreditTypeDisplay { get; set; }

        public bool CreditTypeRequired { get; set; }

        public bool CreditCardVerificationCodeDisplay { get; set; }

        public bool CreditCardVerificationCodeRequired { get; set; }

        public bool CreditCardExpirationDateDisplay { get; set; }

        public bool CreditCardExpirationDateRequired { get; set; }

        public bool BankAccountDisclaimerDisplay { get; set; }

        public bool AddBankAccountActionDisplay { get; set; }

        public bool RemoveBankAccountActionDisplay { get; set; }

        public bool EnrolStep1RemoveDependantExpireDateDisplay { get; set; }

        public bool EnrolStep1RemoveDependantEffectiveDateDisplay { get; set; }

        /// <summary>
        /// A plain int with a default of 0. The class does not map the number to any named value or
        /// limit its range, so unknown values pass through unchanged.
        /// </summary>
        public int DefaultCostFrequency { get; set; }

        public bool HideDependantTypeForRemoveDependant { get; set; }

        public bool DependentMaritalStatusRequired { get; set; }

        public bool DependentMaritalStatusDisplay { get; set; }

        public bool DependentMaritalStatusEditDisplay { get; set; }

        /// <summary>
        /// EnableTestEmails and TestEmailAddress are not linked. The address is null unless set and
        /// is never checked for format, so the flag may be true with no address at all.
        /// </summary>
        public bool EnableTestEmails { get; set; }

        public string TestEmailAddress { get; set; }

        public bool ClaimAllocationDisplay { get; set; }

        public bool ClaimsDisplay { get; set; }

        public bool ClaimNameDisplay { get; set; }

        public bool ClaimDescriptionDisplay { get; set; }

        public bool ClaimTaxableDisplay { get; set; }

        public bool ClaimClaimantTypeDisplay { get; set; }

        public bool ClaimLimitDisplay { get; set; }

        public bool ClaimSubmitDescriptionDisplay { get; set; }

        public bool ClaimSubmitTaxableDisplay { get; set; }

        public bool ClaimSubmitClaimantTypeDisplay { get; set; }

        public bool ClaimSubmitLimitDisplay { get; set; }

        public bool ClaimClaimantTypeCPFableFlagDisplay { get; set; }

        public bool EnrolStep3FundedCoverDisplay { get; set; }

        public bool EnrolStep3YourChoiceDisplay { get; set; }

        public bool EnrolStep3FundedDisplay { get; set; }

        public bool EnrolStep3YourCostDisplay { get; set; }

        public bool EnrolStep3TotalEmployeeCostDisplay { get; set; }

        public bool EnrolStep3CreditColDisplay { get; set; }

        public bool EnrolStep3FlexPointsColDisplay { get; set; }

        public bool EnrolStep3AddingItUpDisplay { get; set; }

        public bool EnrolStep3CostToYouWidgetDisplay { get; set; }

        public bool EnrolStep3PayslipModelerWidgetDisplay { get; set; }

        public bool EnrolStep3CreditSummaryWidgetDisplay { get; set; }

        public bool EnrolStep3ResidualCashWidgetDisplay { get; set; }

        public bool EnrolStep3FSAWidgetDisplay { get; set; }

        public bool EnrolStep3FlexPointSummaryWidgetDisplay { get; set; }

        public bool EnrolStep3MaximumDeductionCapacityWidgetDisplay { get; set; }

        public bool EnrolStep3AllowanceSummaryWidgetDisplay { get; set; }

        

        /// <summary>
        /// Each of the three funding-item places has a bool here and a matching int DisplayType
        /// below. The two are independent, so a type value can be present while its Display flag is
        /// false.
        /// </summary>
        public bool AddingUpTableFundingItemDisplay { get; set; }

        public bool PayslipWidgetFundingItemDisplay{ get; set; }

        public bool ResCashWidgetFundingItemDisplay { get; set; }

        /// <summary>
        /// These DisplayType ints default to 0 and are not limited to any range here. Their meaning
        /// is left to whoever reads them.
        /// </summary>
        public int AddingUpTableFundingItemDisplayType { get; set; }

        public int PayslipWidgetFundingItemDisplayType { get; set; }

        public int ResCashWidgetFundingItemDisplayType { get; set; }

        public bool EOIElectionOnCostToYouWidgetDisplay{get;set;}

        public bool ClientShowEnrollerEventName { get; set; }

        public bool MEEEnabled { get; set; }

        public bool EnrolStep2CostToYouNetCostDisplay { get; set; }

        public bool EnrolStep3NetCostDisplay { get; set; }


        public bool ClaimIndividualBalanceDisplay { get; set; }

        public bool EnrolStep2LineSetEOIDisplay { get; set; }

        public bool EnrolStep2DefinedContributionDisplay { get; set; }

        public bool EnrolStep2PrePostTaxBreakoutDisplay { get; set; }

        public bool EnrolStep2PrePostTaxCostDisplay { get; set; }

        public bool EnrolStep3PrePostTaxDisplay { get; set; }

        public bool EnrolStep3TotalCostDisplay { get; set; }

        public bool EnrolStep3MarketValueDisplay { get; set; }

        /// <summary>
        /// One bool switch followed by several string settings. HostNames, ExcludePaths and
        /// FileExtToMatch are each held as a single string, and the class does no splitting,
        /// trimming or validation. Any list structure inside the text has to be parsed by the
        /// reader, which must also handle null.
        /// </summary>
        public bool CDNInjectionEnabled { get; set; }
        public string CDNInjectionCDNDomain { get; set; }
        public string CDNInjectionCDNHostNames { get; set; }
        public string CDNInjectionExcludePaths { get; set; }
        public string CDNInjectionFileExtToMatch { get; set; }
        public string CDNInjectionMatchPath { get; set; }
        /// <summary>
        /// An independent flag. It does not depend on CDNInjectionEnabled being true, and nothing
        /// here enforces that order.
        /// </summary>
        public bool CDNInjectionForceSSL { get; set; }

        public bool EnrolStep2FuturePayslipDisplay { get; set; }

        public bool DependentFullNameDisplay { get; set; }

        public bool HideUnfundedLabel { get; set; }

        public bool EnrolStep3BYOCostSummaryHeaderDisplay { get; set; }

        public bool EnrolStep3BYOCostSummaryFooterDisplay { get; set; }

        /// <summary>
        /// A format string that is null until assigned, with no placeholder checking here. Code
        /// that fills it in must cope with null and with malformed text.
        /// </summary>
        public string UserGreetingFormat { get; set; }

        public bool EnrolStep2AllowanceSummaryWidgetDisplay { get; set; }

        public bool EnrolStep2CashbackLineInCostToYouDisplay { get; set; }

        public bool EnrolStep2CollectDependentsDOBDisplay { get; set; }

        public bool EnrolStep2SelectMoreBenefitsButtonDisplay { get; set; }

        public bool DisplayTieredVolumeEECostExclFunding { get; set; }

        public bool FlexPointDetailDisplayEnabled { get; set; }

        public bool SubmittedDateDisplay { get; set; }

        public bool SignatureLineDisplay { get; set; }

        /// <summary>
        /// TermsEnabled, ShowTermsAndCondsEveryTimeLoginEnabled and
        /// ImpersonationCheckTermsAndCondsEnabled are separate flags. The narrower ones can be true
        /// while TermsEnabled is false.
        /// </summary>
        public bool TermsEnabled { get; set; }
        
        public bool ShowTermsAndCondsEveryTimeLoginEnabled { get; set; }

        public bool ImpersonationCheckTermsAndCondsEnabled { get; set; }

        public bool MarketingPreferenceEnabled { get; set; }

        public bool LoginChallengeEnabled { get; set; }

        public bool TermOfAuthorizationInEnrollCompleteDisplay { get; set; }

        public bool EnrolStep2FlexPointRangeDisplay { get; set; }

        public bool EmployeePayslipItemTypesEnabled { get; set; }

        public bool EnrolStep2MarketValueDisplay { get; set; }

        public bool ProfileDependantInfoDisplay { get; set; }

        public bool EnrolStep3FutureCostInFooterDisplay { get; set; }

        public bool EnrolStep3FutureAddingItUpDisplay { get; set; }

        public bool EnrolStep3ERCostBreakdownForEOIDisplay { get; set; }

        public bool PasswordReSetCAPTCHAEnabled { get; set; }

        public bool UIStringByRoleEnabled { get; set; }

        public bool ShowCurrencyOnResCashPayslipWidgets { get; set; }

        public bool SelfRegistrationEnabled { get; set; }

        /// <summary>
        /// An identifier kept as a string, null by default. Nothing ties it to
        /// SelfRegistrationEnabled, so either can be set without the other.
        /// </summary>
        public string AccountRegistrationFormID { get; set; }

        public bool ProfileEmployeeMaritalStatusDisplay { get; set; }

        public bool ProfileEmployeeMaritalStatusEditOE { get; set; }

        public bool EnrolStep1EmployeeMaritalStatusDisplay { get; set; }

        public bool EnrolStep1EmployeeMaritalStatusEditOE { get; set; }

        public bool FSAStatementLimitBalanceByPersonDisplay { get; set; }

        public bool EmailCaptureEnabled { get; set; }

        /// <summary>
        /// ForceEmailCapture is not linked to EmailCaptureEnabled. Both combinations of true and
        /// false can be stored.
        /// </summary>
        public bool ForceEmailCapture { get; set; }

        public bool MarketingPreferenceEmailDefault { get; set; }

        public bool MarketingPreferencePostDefault { get; set; }

        public bool MarketingPreferencePhoneDefault { get; set; }

        public bool EnrolStep2HideEmployeeCost { get; set; }

        public bool EnrolStep2HideElectedCoverage { get; set; }

        public bool EnrolStep2DisplayDuplicateBackandFinishedbuttonsBottom { get; set; }

        public bool EnrolStep2DisplayAlternateLineSetEnrollment { get; set; }

        public bool EnrolStep3ShowEmployeeDemographicSection { get; set; }

        public bool EnrolStep2HideNonFundedOnDefinedContribution { get; set; }

        public bool OverspentCreditDisplay { get; set; }

        /// <summary>
        /// Path strings that are stored as given, with no normalisation or existence check, and are
        /// null when never set.
        /// </summary>
        public string LogoImagePath { get; set; }

        public string HomePagePath { get; set; }

        public bool OverrideCurrencySetting { get; set; }

        public bool EnrolStep3ProratedCostDisplay { get; set; }

        public bool EnrolStep3ProratedCreditDisplay { get; set; }

        public bool EnrolStep2AddingItUpDisplay { get; set; }

        public bool EnrolStep2FutureAddingItUpDisplay { get; set; }

        public bool EnrolStep3CoverageEffectiveDateDisplay { get; set; }

        public bool EnrolStep3CoverageExpirationDateDisplay { get; set; }

        public bool ShowSelfRegistrationKeyIdentifierFieldValue { get; set; }

        public bool ShowSelfRegistrationAllFieldsOnOnePage { get; set; }

        public bool IsForgotUserNameEnabledField { get; set; }

        public bool HideMathematicalSymbolsField { get; set; }

        /// <summary>
        /// Employees have four name-display slots, while dependants and beneficiaries have three
        /// each. All are free text, null by default, and nothing checks for duplicates between
        /// slots. The matching DisplayandDisplayOrder booleans further down are separate from these
        /// strings.
        /// </summary>
        public string EmployeeNameDisplayFirst { get; set; }

        public string EmployeeNameDisplaySecond { get; set; }

        public string EmployeeNameDisplayThird { get; set; }

        public string EmployeeNameDisplayFourth { get; set; }

        public string DependentNameDisplayFirst { get; set; }

        public string DependentNameDisplaySecond { get; set; }

        public string DependentNameDisplayThird { get; set; }

        public string BeneficiaryNameDisplayFirst { get; set; }

        public string BeneficiaryNameDisplaySecond { get; set; }

        public string BeneficiaryNameDisplayThird { get; set; }

        /// <summary>
        /// The Mandatory flags are independent of the matching EditOE and Display flags. A name
        /// part can be marked mandatory while it is hidden or not editable.
        /// </summary>
        public bool DependentFirstNameMandatory { get; set; }

        public bool DependentLastNameMandatory { get; set; }

        public bool DependentLegalNameMandatory { get; set; }

        public bool BeneficiaryFirstNameEditOE { get; set; }

        public bool BeneficiaryLastNameEditOE { get; set; }

        public bool BeneficiaryLegalNameEditOE { get; set; }

        public bool BeneficiaryFirstNameMandatory { get; set; }

        public bool BeneficiaryLastNameMandatory { get; set; }

        public bool BeneficiaryLegalNameMandatory { get; set; }

        public bool EmployeeNameDisplayandDisplayOrder { get; set; }

        public bool DependentNameDisplayandDisplayOrder { get; set; }

        public bool BeneficiaryNameDisplayandDisplayOrder { get; set; }
        /// <summary>
        /// Language, tenant and employee values appear alongside the UI settings. Tenant_RecordID
        /// and Employee_RecordID are strings while EmployeeID is an int. Nothing here relates them,
        /// so the record IDs and EmployeeID can disagree, and EmployeeID is 0 when never set.
        /// </summary>
        public string Language { get; set; }
        public string Tenant_RecordID { get; set; }
        public string Tenant_Name { get; set; }
        public string Employee_RecordID { get; set; }
        /// <summary>
        /// Stored as a raw string with no URL validation. It is null unless assigned.
        /// </summary>
        public string SingleSignOnURL { get; set; }
        public int EmployeeID { get; set; }


        // MOBILE CUSTOM SETTINGS

        public bool? MobileAppSubmitACliamDisplay { get; set; }

        /// <summary>
        /// The logo URL, colour scheme and font colour are free-form strings with no format check,
        /// each null when never set. The flag on the line just above is the only nullable bool, so
        /// readers of it need an explicit null case, for example comparing with true.
        /// </summary>
        public string MobileAppLogoURL { get; set; }

        public string MobileAppColorScheme { get; set; }

        public string MobileAppFontColor { get; set; }
        /// <summary>
        /// A run of non-nullable mobile flags, all false on a new instance. None of them reads or
        /// changes another.
        /// </summary>
        public bool BenefistVisible { get; set; }
        public bool IsClaimsEnabled { get; set; }
        public bool RewardsVisible { get; set; }
        public bool IsPasswordExpired { get; set; }
        public bool RememberPasswordOnMobileAppEnabled { get; set; }
        public bool MobileHideProfilePlusButton { get; set; }
        public bool MobileHideBenefitsPlusButton { get; set; }

        public bool MobileIneligibleIndicator { get; set; }
        /// <summary>
        /// Independent of MobileIneligibleIndicator. A path can be set while the indicator is
        /// false, and the indicator can be true with a null path.
        /// </summary>
        public string MobileIneligibleEmployeePagePath { get; set; }

        /// <summary>
        /// The two privacy flags are separate booleans. Both may be true at once, and setting one
        /// does not clear the other.
        /// </summary>
        public bool PrivacyPolicyAccepted { get; set; }
        public bool PrivacyPolicyAcceptedViaImpersonation { get; set; }

        public bool DocumentAttachmentDisplay { get; set; }

        /// <summary>
        /// RequireDocumentAttachment does not depend on DocumentAttachmentDisplay. Requiring an
        /// attachment while the control is hidden can be represented.
        /// </summary>
        public bool RequireDocumentAttachment { get; set; }

        public bool HideFSABalance { get; set; }
        /// <summary>
        /// The claim file flags only switch display on or off. No extension list, size limit or
        /// count is stored here, so those values come from somewhere else if they are needed.
        /// </summary>
        public bool ClaimFileExtensionDisplay { get; set; }
        public bool ClaimFileMaxSizeDisplay { get; set; }
        public bool ClaimFileMaxCountDisplay { get; set; }
        public bool ClaimReceiptNumberDisplay { get; set; }
        public bool ClaimIncludeTaxDisplay { get; set; }

        /// <summary>
        /// The EnrolStep1 group mixes Display, EditDisplay and IsReadOnly flags for the same
        /// sections. Each is independent, so a section can be non-editable through one flag and
        /// editable through another, and the reader decides which wins.
        /// </summary>
        public bool EnrolStep1PersonalInfoDisplay { get; set; }
        public bool EnrolStep1PersonalInfoEditDisplay { get; set; }
        public bool EnrolStep1BankInfoDisplay { get; set; }
        public bool EnrolStep1HomeAddressIsReadOnly { get; set; }
        public bool EnrolStep1AlternateAddressIsReadOnly { get; set; }

        public bool EnrolStep1AddressInfoDisplay { get; set; }
        public bool EnrolStep1WorkInfoDisplay { get; set; }
        public bool EnrolStep1HomeAddress3Display { get; set; }
        public bool EnrolStep1HomeAddress4Display { get; set; }
        public bool EnrolStep1HomeStateProvinceDisplay { get; set; }
        public bool EnrolStep1DependentInfoDisplay { get; set; }
        public bool EnrolStep1IneligibleDependentInfoDisplay { get; set; }
        public bool EnrolStep1DependentInfoEditDisplay { get; set; }
        public bool EditCoveredDepInfoMsg { get; set; }
        public bool EnrolStep1ContactInfoDisplay { get; set; }
        public bool EnrolStep1ContactInfoEditDisplay { get; set; }
        public bool EnrolStep1BeneficiariesInfoDisplay { get; set; }
        public bool EnrolStep1BeneficiariesInfoEditDisplay { get; set; }
        public bool EnrolStep1EmployeeNumberDisplay { get; set; }
        public bool EnrolStep1DateofHireDisplay { get; set; }
        public bool EnrolStep1JobStatusDisplay { get; set; }
        public bool EnrolStep1WeeklyHoursDisplay { get; set; }
        public bool EnrolStep1PayrollGroupDisplay { get; set; }
        public bool EnrolStep1EmploymentStatusDisplay { get; set; }
        public bool EnrolStep1PayTypeDisplay { get; set; }
        public bool EnrolStep1HolidayEntitlementDisplay { get; set; }
        public bool EnrolStep1SalaryBaseAmountDisplay { get; set; }
        public bool EnrolStep1SalaryBaseFrequencyDisplay { get; set; }
        public bool EnrolStep1BonusAmountDisplay { get; set; }
        public bool EnrolStep1BonusFrequencyDisplay { get; set; }
        public bool EnrolStep1PensionSalaryAmountDisplay { get; set; }
        public bool EnrolStep1ReferenceSalaryAmountDisplay { get; set; }
        public bool EnrolStep1MiscCompensation1Display { get; set; }
        public bool EnrolStep1MiscCompensation2Display { get; set; }
        public bool EnrolStep1HomeAddress5Display { get; set; }
        public bool EnrolStep1HomeAddress6Display { get; set; }
        /// <summary>
        /// EnrolStep1HomeBuildingNumber and EnrolStep1PayrollID lack the Display suffix of their
        /// neighbours but are still plain booleans that default to false.
        /// </summary>
        public bool EnrolStep1HomeBuildingNumber { get; set; }
        public bool EnrolStep1PayrollID { get; set; }
        public bool EnrolStep1AlternateAddressDisplay { get; set; }
        public bool EnrolStep1AlternatePhoneDisplay { get; set; }
        public bool EnrolStep1AlternateEmailDisplay { get; set; }
        public bool EnrolStep1AlternateAddressLine1Display { get; set; }
        public bool EnrolStep1AlternateAddressLine2Display { get; set; }
        public bool EnrolStep1AlternateAddressLine3Display { get; set; }
        public bool EnrolStep1AlternateAddressLine4Display { get; set; }
        public bool EnrolStep1AlternateAddressLine5Display { get; set; }
        public bool EnrolStep1AlternateAddressLine6Display { get; set; }
        public bool EnrolStep1AlternateStateProvinceDisplay { get; set; }
        public bool EnrolStep1AlternateBuildingNumberDisplay { get; set; }
        public bool EnrolStep1AlternateCityDisplay { get; set; }
        public bool EnrolStep1AlternateCountryDisplay { get; set; }
        public bool EnrolStep1AlternatePostalCodeDisplay { get; set; }

        /// <summary>
        /// The ReadOnly flags are separate from the Display flags. Marking a field read-only does
        /// not show it, and hiding it does not clear its read-only flag.
        /// </summary>
        public bool EnrolStep1FirstNameIsReadOnly { get; set; }
        public bool EnrolStep1LastNameIsReadOnly { get; set; }
        public bool EnrolStep1LastName2IsReadOnly { get; set; }
        public bool EnrolStep1BirthDateIsReadOnly { get; set; }
        public bool EnrolStep1GenderIsReadOnly { get; set; }
        public bool EnrolStep1IsDisabledIsReadOnly { get; set; }
        public bool EnrolStep1IsSmokerIsReadOnly { get; set; }
        public bool EnrolStep1IsVeteranIsReadOnly { get; set; }

        public bool EnrolStep1PersonalEmailDisplay { get; set; }
        public bool EnrolStep1PersonalPhoneDisplay { get; set; }
        public bool EnrolStep1BusinessEmailDisplay { get; set; }
        public bool EnrolStep1BusinessPhoneDisplay { get; set; }

        public bool EnrolStep1MaximumDeductionCapacityDisplay { get; set; }
        public bool EnrolStep1DependentCoverageSummaryDisplay { get; set; }
        public bool EnrolStep1GroupContributionDisplay { get; set; }
        public bool EnrolStep1ChildTaxCreditAllocationDisplay { get; set; }
        public bool EnrolStep1EmployeeDisabilityPercentageDisplay { get; set; }
        public bool EnrolStep1DependantDisabilityPercentageDisplay { get; set; }
        public bool EnrolStep1FinancialDependantDisplay { get; set; }

        public bool EnrolStep2CostToYouWidgetDisplay { get; set; }
        public bool EnrolStep2PayslipModelerWidgetDisplay { get; set; }
        public bool EnrolStep2ResidualCashWidgetDisplay { get; set; }
        public bool EnrolStep2FSAWidgetDisplay { get; set; }
        public bool EnrolStep2CreditSummaryWidgetDisplay { get; set; }
        public bool EnrolStep2PayslipDeductionCapacityDisplay { get; set; }
        /// <summary>
        /// Collapsible and Expanded are independent. A payslip marked expanded but not collapsible,
        /// or the reverse, can be stored, and the reader must pick a rule for each combination.
        /// </summary>
        public bool EnrolStep2PayslipIsCollapsible { get; set; }
        public bool EnrolStep2PayslipIsExpanded { get; set; }
        public bool EnrolStep2PayslipTaxCodeDisplay { get; set; }
        public bool EnrolStep2PayslipNationalInsuranceDisplay { get; set; }
        public bool EnrolStep2PayslipUnemploymentInsuranceDisplay { get; set; }
        public bool EnrolStep2PayslipMedicalAidDisplay { get; set; }
        public bool EnrolStep2MaximumDeductionCapacityWidgetDisplay { get; set; }
        public bool EnrolStep2EmployerCostDisplay { get; set; }
        public bool EnrolStep2CostRangeDisplay { get; set; }

        /// <summary>
        /// The Profile Display flags are kept apart from the EnrolStep1 ones for the same data.
        /// Hiding a field in one place has no effect on the other.
        /// </summary>
        public bool ProfileEmployeeNameDisplay { get; set; }
        public bool ProfilePreferredNameDisplay { get; set; }
        public bool ProfileGenderDisplay { get; set; }
        public bool ProfileBirthDateDisplay { get; set; }
        public bool ProfileHomeAddress1Display { get; set; }
        public bool ProfileHomeAddress2Display { get; set; }
        public bool ProfileHomeCityDisplay { get; set; }
        public bool ProfileHomeStateProvinceDisplay { get; set; }
        public bool ProfileHomePostalCodeDisplay { get; set; }
        public bool ProfileHomeCountryDisplay { get; set; }
        public bool ProfileDependentRelationshipDisplay { get; set; }
        public bool ProfileDependentGenderDisplay { get; set; }
        public bool ProfileDependentBirthDateDisplay { get; set; }
        public bool ProfileDependentNameDisplay { get; set; }
        public bool ProfileBeneficiaryRelationshipDisplay { get; set; }
        public bool ProfileBeneficiaryNameDisplay { get; set; }
        /// <summary>
        /// A string identifier, null until set, with no format check.
        /// </summary>
        public string MobileAppTRSInstanceID { get; set; }
        public bool CookieNoticeEnabled { get; set; }
        public bool EnrolStep2ExcessCreditsDisplay { get; set; }
        public bool EnrolStep2DisplayCreditCostOnDefinedContribution { get; set; }


        public bool CollectOtherInfoForFirstTimeUser { get; set; }
        /// <summary>
        /// Paired with CollectOtherInfoForFirstTimeUser, but the two are not linked. The form ID
        /// can be null while collection is on.
        /// </summary>
        public string UserOtherInfoFormID { get; set; }
        public bool IsProfileComplete { get; set; }
        public bool MobileDisplayEnrollmentCountdownField { get; set; }
        public bool MobileDisplayAddPersonalCalendarReminderField { get; set; }
        public bool MobileUploadEmployeePictureField { get; set; }
        public bool MobileUploadDependentPictureField { get; set; }

        /// <summary>
        /// Like the other mobile flags, this is false unless assigned. There is no schedule or
        /// message text stored beside it.
        /// </summary>
        public bool MobileDisplayAppMaintenanceBanner { get; set; }

        public bool EnableDateFormatByRole { get; set; }


        /// <summary>
        /// The menu is held in two unconnected shapes: a raw string and a list of MenuItemDTO.
        /// Assigning one does not fill or update the other, so they can disagree. The list is null
        /// on a new instance, so iterating it needs a null check.
        /// </summary>
        public string MenuItems { get; set; }
        public List<MenuItemDTO> MenuItemDtos { get; set; }

        public bool AllowEditRequestForInfoClaims { get; set; }

        public bool DisplayFingerprintPrompt { get; set; }

        public bool MobileShowDuplicateLineAndCoverage { get; set; }
        
        /// <summary>
        /// The last flag in the class, which like the rest is false until set and has no link to
        /// any other property.
        /// </summary>
        public bool MobileDisplayCarousel  { get; set; }




    }
}
