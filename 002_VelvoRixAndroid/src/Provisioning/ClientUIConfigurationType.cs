namespace VelvoRix.Android.Provisioning {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.benefitsportal.example/")]
    public class ClientUIConfigurationType {
        
        private int itemIDField;
        
        private bool enrolStep1PersonalInfoDisplayField;
        
        private bool enrolStep1PersonalInfoEditDisplayField;
        
        private bool enrolStep1BankInfoDisplayField;
        
        private bool enrolStep1HomeAddressIsReadOnlyField;
        
        private bool enrolStep1AlternateAddressIsReadOnlyField;
        
        private bool enrolStep1AddressInfoDisplayField;
        
        private bool enrolStep1WorkInfoDisplayField;
        
        private bool enrolStep1HomeAddress3DisplayField;
        
        private bool enrolStep1HomeAddress4DisplayField;
        
        private bool enrolStep1HomeStateProvinceDisplayField;
        
        private bool enrolStep1DependentInfoDisplayField;
        
        private bool enrolStep1IneligibleDependentInfoDisplayField;
        
        private bool enrolStep1DependentInfoEditDisplayField;
        
        private bool editCoveredDepInfoMsgField;
        
        private bool enrolStep1ContactInfoDisplayField;
        
        private bool enrolStep1ContactInfoEditDisplayField;
        
        private bool enrolStep1BeneficiariesInfoDisplayField;
        
        private bool enrolStep1BeneficiariesInfoEditDisplayField;
        
        private bool enrolStep1EmployeeNumberDisplayField;
        
        private bool enrolStep1DateofHireDisplayField;
        
        private bool enrolStep1JobStatusDisplayField;
        
        private bool enrolStep1WeeklyHoursDisplayField;
        
        private bool enrolStep1PayrollGroupDisplayField;
        
        private bool enrolStep1EmploymentStatusDisplayField;
        
        private bool enrolStep1PayTypeDisplayField;
        
        private bool enrolStep1HolidayEntitlementDisplayField;
        
        private bool enrolStep1SalaryBaseAmountDisplayField;
        
        private bool enrolStep1SalaryBaseFrequencyDisplayField;
        
        private bool enrolStep1BonusAmountDisplayField;
        
        private bool enrolStep1BonusFrequencyDisplayField;
        
        private bool enrolStep1PensionSalaryAmountDisplayField;
        
        private bool enrolStep1ReferenceSalaryAmountDisplayField;
        
        private bool enrolStep1MiscCompensation1DisplayField;
        
        private bool enrolStep1MiscCompensation2DisplayField;
        
        private bool enrolStep1HomeAddress5DisplayField;
        
        private bool enrolStep1HomeAddress6DisplayField;
        
        private bool enrolStep1HomeBuildingNumberField;
        
        private bool enrolStep1PayrollIDField;
        
        private bool enrolStep1AlternateAddressDisplayField;
        
        private bool enrolStep1AlternatePhoneDisplayField;
        
        private bool enrolStep1AlternateEmailDisplayField;
        
        private bool enrolStep1AlternateAddressLine1DisplayField;
        
        private bool enrolStep1AlternateAddressLine2DisplayField;
        
        private bool enrolStep1AlternateAddressLine3DisplayField;
        
        private bool enrolStep1AlternateAddressLine4DisplayField;
        
        private bool enrolStep1AlternateAddressLine5DisplayField;
        
        private bool enrolStep1AlternateAddressLine6DisplayField;
        
        private bool enrolStep1AlternateStateProvinceDisplayField;
        
        private bool enrolStep1AlternateBuildingNumberDisplayField;
        
        private bool enrolStep1AlternateCityDisplayField;
        
        private bool enrolStep1AlternateCountryDisplayField;
        
        private bool enrolStep1AlternatePostalCodeDisplayField;
        
        private bool enrolStep1FirstNameIsReadOnlyField;
        
        private bool enrolStep1LastNameIsReadOnlyField;
        
        private bool enrolStep1LastName2IsReadOnlyField;
        
        private bool enrolStep1BirthDateIsReadOnlyField;
        
        private bool enrolStep1GenderIsReadOnlyField;
        
        private bool enrolStep1IsDisabledIsReadOnlyField;
        
        private bool enrolStep1IsSmokerIsReadOnlyField;
        
        private bool enrolStep1IsVeteranIsReadOnlyField;
        
        private bool enrolStep1PersonalEmailDisplayField;
        
        private bool enrolStep1PersonalPhoneDisplayField;
        
        private bool enrolStep1BusinessEmailDisplayField;
        
        private bool enrolStep1BusinessPhoneDisplayField;
        
        private bool enrolStep1MaximumDeductionCapacityDisplayField;
        
        private bool enrolStep1DependentCoverageSummaryDisplayField;
        
        private bool enrolStep1GroupContributionDisplayField;
        
        private bool enrolStep1ChildTaxCreditAllocationDisplayField;
        
        private bool enrolStep1EmployeeDisabilityPercentageDisplayField;
        
        private bool enrolStep1DependantDisabilityPercentageDisplayField;
        
        private bool enrolStep1FinancialDependantDisplayField;
        
        private bool enrolStep2CostToYouWidgetDisplayField;
        
        private bool enrolStep2PayslipModelerWidgetDisplayField;
        
        private bool enrolStep2ResidualCashWidgetDisplayField;
        
        private bool enrolStep2FSAWidgetDisplayField;
        
        private bool enrolStep2CreditSummaryWidgetDisplayField;
        
        private bool enrolStep2PayslipDeductionCapacityDisplayField;
        
        private bool enrolStep2PayslipIsCollapsibleField;
        
        private bool enrolStep2PayslipIsExpandedField;
        
        private bool enrolStep2PayslipTaxCodeDisplayField;
        
        private bool enrolStep2PayslipNationalInsuranceDisplayField;
        
        private bool enrolStep2PayslipUnemploymentInsuranceDisplayField;
        
        private bool enrolStep2PayslipMedicalAidDisplayField;
        
        private bool enrolStep2MaximumDeductionCapacityWidgetDisplayField;
        
        private bool enrolStep2EmployerCostDisplayField;
        
        private bool enrolStep2CostRangeDisplayField;
        
        private bool quickEnrollmentTermsDisplayField;
        
        private bool enrolStep2TaxModellerDisplayField;
        
        private bool disabledSiteSecurtyField;
        
        private bool isJITCSSUsedField;
        
        private bool qualifyingEventField;
        
        private string dateFormatField;
        
        private string currencySymbolField;
        
        private string currencyFormatField;
        
        private bool roleToLanguageEnableField;
        
        private bool currencyFormatOverrideByResourceStringField;
        
        private bool coverageEffectiveDateDisplayField;
        
        private bool coverageExpirationDateDisplayField;
        
        private bool maximumSpendWidgetDisplayField;
        
        private bool flexCreditsAllowanceEnableField;
        
        private bool enrolStep3CurrentCoverageDisplayField;
        
        private bool actionToHomePageField;
        
        private bool beneficiaryLastName2DisplayField;
        
        private bool claimReceiptNumberDisplayField;
        
        private bool claimSubmissionDateDisplayField;
        
        private bool documentAttachmentDisplayField;
        
        private bool requireDocumentAttachmentField;
        
        private bool claimIncludeTaxDisplayField;
        
        private bool claimReceiptCurrencyReadOnlyField;
        
        private bool profilePersonalPhoneDisplayField;
        
        private bool profilePersonalEmailDisplayField;
        
        private bool profileBusinessPhoneDisplayField;
        
        private bool profileBusinessEmailDisplayField;
        
        private bool profilePreferenceMailDisplayField;
        
        private bool profilePersonalPhoneReadOnlyField;
        
        private bool profilePersonalEmailReadOnlyField;
        
        private bool profileBusinessPhoneReadOnlyField;
        
        private bool profileBusinessEmailReadOnlyField;
        
        private bool profileContactInfoDisplayField;
        
        private bool profileBeneficiariesInfoDisplayField;
        
        private bool profileSecurityInfoDisplayField;
        
        private bool profileWorkInfoDisplayField;
        
        private bool profileMaximumDeductionCapacityDisplayField;
        
        private bool eOIConfiguarationField;
        
        private bool dependentDODivDisplayField;
        
        private bool dependentDOMDisplayField;
        
        private bool dependantResideWithEmployeeDisplayField;
        
        private bool dependentFullTimeStudentDisplayField;
        
        private bool dependentLastName2Field;
        
        private bool employeeLastName2Field;
        
        private bool qMCSODisplayField;
        
        private bool dependentIsDisabledDisplayField;
        
        private bool dependentIsSmokerDisplayField;
        
        private bool isMedicareEligibleDisplayField;
        
        private bool dependentNationalIDDisplayField;
        
        private bool hideShowIneligibleDependantsInfoField;
        
        private bool dependentIsChildOfDomesticPartnerDisplayField;
        
        private bool requireDependantSSNField;
        
        private string sSNFormatField;
        
        private bool checkFirstTimeUserField;
        
        private bool webChatDisplayField;
        
        private bool webChatLanguageSelectionDisplayField;
        
        private bool webChatOperatorSkillsEnabledField;
        
        private bool employeeIsDisabledDisplayField;
        
        private bool employeeIsSmokerDisplayField;
        
        private bool employeeIsVeteranDisplayField;
        
        private bool employeeMailboxDisplayField;
        
        private bool displayAnnualCostEnabledField;
        
        private bool dependentAddressStateDisplayField;
        
        private bool clientSpecificTemplateEnabledField;
        
        private bool beneficiaryNationalIDDisplayField;
        
        private bool requireBeneficiarySSNField;
        
        private string beneficiarySSNFormatField;
        
        private bool beneficiaryResideWithEmployeeDisplayField;
        
        private bool beneficiaryAddressStateDisplayField;
        
        private bool beneficiaryEditDisplayField;
        
        private bool beneficiaryAllocationEditDisplayField;
        
        private bool pendingBeneficiaryMessageDisplayField;
        
        private string lifeEventCalendarRangeAfterField;
        
        private string lifeEventCalendarRangeBeforeField;
        
        private bool lifeEventCalendarRangeEnabledField;
        
        private bool beneficiaryDOBDisplayField;
        
        private bool fundAllocCaptureTargetRetirementAgeField;
        
        private int fundAllocMinimumAgeField;
        
        private int fundAllocMaximumAgeField;
        
        private bool dependentLegalNameDisplayField;
        
        private bool dependentSalaryAndFrequencyDisplayField;
        
        private bool dependentCitizenshipDisplayField;
        
        private bool dependentIsTaxDependentDisplayField;
        
        private bool dependentPassportIDDisplayField;
        
        private bool dependentTaxIDDisplayField;
        
        private bool dependentMiscCurrency1DisplayField;
        
        private bool dependentMiscCurrency2DisplayField;
        
        private bool dependentMiscCurrency3DisplayField;
        
        private bool dependentMiscDate1DisplayField;
        
        private bool dependentMiscDate2DisplayField;
        
        private bool dependentMiscDate3DisplayField;
        
        private bool dependentMiscText1DisplayField;
        
        private bool dependentMiscText2DisplayField;
        
        private bool dependentMiscText3DisplayField;
        
        private bool dependentMiscText4DisplayField;
        
        private bool dependentMiscText5DisplayField;
        
        private bool dependentFiscalIDDisplayField;
        
        private bool beneficiaryLegalNameDisplayField;
        
        private bool beneficiaryCitizenshipDisplayField;
        
        private bool beneficiaryMiscCurrency1DisplayField;
        
        private bool beneficiaryMiscCurrency2DisplayField;
        
        private bool beneficiaryMiscCurrency3DisplayField;
        
        private bool beneficiaryMiscDate1DisplayField;
        
        private bool beneficiaryMiscDate2DisplayField;
        
        private bool beneficiaryMiscDate3DisplayField;
        
        private bool beneficiaryMiscText1DisplayField;
        
        private bool beneficiaryMiscText2DisplayField;
        
        private bool beneficiaryMiscText3DisplayField;
        
        private bool beneficiaryMiscText4DisplayField;
        
        private bool beneficiaryMiscText5DisplayField;
        
        private bool employeeLegalNameDisplayField;
        
        private bool employeePassportIDDisplayField;
        
        private bool employeeTaxIDDisplayField;
        
        private bool employeeJobTypeDisplayField;
        
        private bool employeeJobLevelDisplayField;
        
        private bool employeeOperatingUnitDisplayField;
        
        private bool employeeDivisionDisplayField;
        
        private bool employeeCompanyDisplayField;
        
        private bool dependentFullNameLC1DisplayField;
        
        private bool dependentFullNameLC2DisplayField;
        
        private bool dependentLastName2LC1DisplayField;
        
        private bool dependentLastName2LC2DisplayField;
        
        private bool beneficiaryFullNameLC1DisplayField;
        
        private bool beneficiaryFullNameLC2DisplayField;
        
        private bool beneficiaryLastName2LC1DisplayField;
        
        private bool beneficiaryLastName2LC2DisplayField;
        
        private bool relationshipSalaryCurrencyDropdownDisplayField;
        
        private bool relationshipSequenceConversionDisplayField;
        
        private bool profileAddDependentButtonDisplayField;
        
        private bool profileEditDependentButtonDisplayField;
        
        private bool profileDeleteDependentButtonDisplayField;
        
        private bool cPFNumberDisplayField;
        
        private bool motherNameDisplayField;
        
        private bool nationalHealthIDDisplayField;
        
        private bool birthStatementIDDisplayField;
        
        private bool isCreditTemplateUsedField;
        
        private bool enrolStep2FlexPointSummaryWidgetDisplayField;
        
        private bool clientRequiresPaperPasswordField;
        
        private bool dependentIsEmployedDisplayField;
        
        private bool clientRequiresExitAlertsField;
        
        private bool beneAllocDisclaimerRequiredField;
        
        private bool showEmployeeNumberIDInDelegateListField;
        
        private string delegateHomepageField;
        
        private bool hideFSABalanceField;
        
        private bool useOnePageClaimField;
        
        private bool enrolStep2EmployeeSalaryDisplayField;
        
        private bool enrolStep2FSAAllocBreakdownDisplayField;
        
        private bool dependentAddressStateEditOEField;
        
        private bool dependentBirthStatementIDEditOEField;
        
        private bool dependentCitizenshipEditOEField;
        
        private bool dependentCPFNumberEditOEField;
        
        private bool dependentDODivEditOEField;
        
        private bool dependentDOMEditOEField;
        
        private bool dependentFirstNameEditOEField;
        
        private bool dependentFullNameLC1EditOEField;
        
        private bool dependentFullNameLC2EditOEField;
        
        private bool dependentIsChildOfDomesticPartnerEditOEField;
        
        private bool dependentIsDisabledEditOEField;
        
        private bool dependentIsEmployedEditOEField;
        
        private bool dependentIsMedicareEligibleEditOEField;
        
        private bool dependentIsSmokerEditOEField;
        
        private bool dependentIsTaxDependentEditOEField;
        
        private bool dependentLastName1EditOEField;
        
        private bool dependentLastName2EditOEField;
        
        private bool dependentLastName2LC1EditOEField;
        
        private bool dependentLastName2LC2EditOEField;
        
        private bool dependentLegalNameEditOEField;
        
        private bool dependentMiddleNameEditOEField;
        
        private bool dependentMiscCurrency1EditOEField;
        
        private bool dependentMiscCurrency2EditOEField;
        
        private bool dependentMiscCurrency3EditOEField;
        
        private bool dependentMiscDate1EditOEField;
        
        private bool dependentMiscDate2EditOEField;
        
        private bool dependentMiscDate3EditOEField;
        
        private bool dependentMiscText1EditOEField;
        
        private bool dependentMiscText2EditOEField;
        
        private bool dependentMiscText3EditOEField;
        
        private bool dependentMiscText4EditOEField;
        
        private bool dependentMiscText5EditOEField;
        
        private bool dependentMotherNameEditOEField;
        
        private bool dependentNationalHealthIDEditOEField;
        
        private bool dependentNationalIDEditOEField;
        
        private bool dependentPassportIDEditOEField;
        
        private bool dependentQMSCOEditOEField;
        
        private bool dependentSalaryAndFrequencyEditOEField;
        
        private bool dependentTaxIDEditOEField;
        
        private bool dependentFullTimeStudentEditOEField;
        
        private bool dependentResideWithEmployeeEditOEField;
        
        private bool dependentFiscalIDEditOEField;
        
        private bool manageBankAccountDisplayField;
        
        private bool bankNameDisplayField;
        
        private bool bankNameRequiredField;
        
        private bool bankCodeDisplayField;
        
        private bool bankCodeRequiredField;
        
        private bool branchNameDisplayField;
        
        private bool branchNameRequiredField;
        
        private bool branchCodeDisplayField;
        
        private bool branchCodeRequiredField;
        
        private bool branchDigitDisplayField;
        
        private bool branchDigitRequiredField;
        
        private bool bankAccountNumberDisplayField;
        
        private bool bankAccountNumberRequiredField;
        
        private bool routingNumberDisplayField;
        
        private bool routingNumberRequiredField;
        
        private bool accountTypeDisplayField;
        
        private bool accountTypeRequiredField;
        
        private bool accountDigitDisplayField;
        
        private bool accountDigitRequiredField;
        
        private bool accountNumberValidationRequiredField;
        
        private bool routingNumberValidationRequiredField;
        
        private bool creditCardNumberDisplayField;
        
        private bool creditCardNumberRequiredField;
        
        private bool creditTypeDisplayField;
        
        private bool creditTypeRequiredField;
        
        private bool creditCardVerificationCodeDisplayField;
        
        private bool creditCardVerificationCodeRequiredField;
        
        private bool creditCardExpirationDateDisplayField;
        
        private bool creditCardExpirationDateRequiredField;
        
        private bool bankAccountDisclaimerDisplayField;
        
        private bool addBankAccountActionDisplayField;
        
        private bool removeBankAccountActionDisplayField;
        
        private bool enrolStep1RemoveDependantExpireDateDisplayField;
        
        private bool enrolStep1RemoveDependantEffectiveDateDisplayField;
        
        private int defaultCostFrequencyField;
        
        private bool hideDependantTypeForRemoveDependantField;
        
        private bool dependentMaritalStatusRequiredField;
        
        private bool dependentMaritalStatusDisplayField;
        
        private bool dependentMaritalStatusEditDisplayField;
        
        private bool enableTestEmailsField;
        
        private string testEmailAddressField;
        
        private bool claimFileExtensionDisplayField;
        
        private bool claimFileMaxSizeDisplayField;
        
        private bool claimFileMaxCountDisplayField;
        
        private bool claimAllocationDisplayField;
        
        private bool claimsDisplayField;
        
        private bool claimNameDisplayField;
        
        private bool claimDescriptionDisplayField;
        
        private bool claimTaxableDisplayField;
        
        private bool claimClaimantTypeDisplayField;
        
        private bool claimLimitDisplayField;
        
        private bool claimSubmitDescriptionDisplayField;
        
        private bool claimSubmitTaxableDisplayField;
        
        private bool claimSubmitClaimantTypeDisplayField;
        
        private bool claimSubmitLimitDisplayField;
        
        private bool claimClaimantTypeCPFableFlagDisplayField;
        
        private bool enrolStep3FundedCoverDisplayField;
        
        private bool enrolStep3YourChoiceDisplayField;
        
        private bool enrolStep3FundedDisplayField;
        
        private bool enrolStep3YourCostDisplayField;
        
        private bool enrolStep3TotalEmployeeCostDisplayField;
        
        private bool enrolStep3CreditColDisplayField;
        
        private bool enrolStep3FlexPointsColDisplayField;
        
        private bool enrolStep3AddingItUpDisplayField;
        
        private bool enrolStep3CostToYouWidgetDisplayField;
        
        private bool enrolStep3PayslipModelerWidgetDisplayField;
        
        private bool enrolStep3CreditSummaryWidgetDisplayField;
        
        private bool enrolStep3ResidualCashWidgetDisplayField;
        
        private bool enrolStep3FSAWidgetDisplayField;
        
        private bool enrolStep3FlexPointSummaryWidgetDisplayField;
        
        private bool enrolStep3MaximumDeductionCapacityWidgetDisplayField;
        
        private bool enrolStep3AllowanceSummaryWidgetDisplayField;
        
        private bool addingUpTableFundingItemDisplayField;
        
        private bool payslipWidgetFundingItemDisplayField;
        
        private bool resCashWidgetFundingItemDisplayField;
        
        private int addingUpTableFundingItemDisplayTypeField;
        
        private int payslipWidgetFundingItemDisplayTypeField;
        
        private int resCashWidgetFundingItemDisplayTypeField;
        
        private bool eOIElectionOnCostToYouWidgetDisplayField;
        
        private bool clientShowEnrollerEventNameField;
        
        private bool mEEEnabledField;
        
        private bool enrolStep2CostToYouNetCostDisplayField;
        
        private bool enrolStep3NetCostDisplayField;
        
        private bool claimIndividualBalanceDisplayField;
        
        private bool enrolStep2LineSetEOIDisplayField;
        
        private bool enrolStep2DefinedContributionDisplayField;
        
        private bool enrolStep2PrePostTaxBreakoutDisplayField;
        
        private bool enrolStep2PrePostTaxCostDisplayField;
        
        private bool enrolStep3PrePostTaxDisplayField;
        
        private bool enrolStep3TotalCostDisplayField;
        
        private bool enrolStep3MarketValueDisplayField;
        
        private bool cDNInjectionEnabledField;
        
        private string cDNInjectionCDNDomainField;
        
        private string cDNInjectionCDNHostNamesField;
        
        private string cDNInjectionExcludePathsField;
        
        private string cDNInjectionFileExtToMatchField;
        
        private string cDNInjectionMatchPathField;
        
        private bool cDNInjectionForceSSLField;
        
        private bool enrolStep2FuturePayslipDisplayField;
        
        private bool dependentFullNameDisplayField;
        
        private bool hideUnfundedLabelField;
        
        private bool enrolStep3BYOCostSummaryHeaderDisplayField;
        
        private bool enrolStep3BYOCostSummaryFooterDisplayField;
        
        private string userGreetingFormatField;
        
        private bool enrolStep2AllowanceSummaryWidgetDisplayField;
        
        private bool enrolStep2CashbackLineInCostToYouDisplayField;
        
        private bool enrolStep2CollectDependentsDOBDisplayField;
        
        private bool enrolStep2SelectMoreBenefitsButtonDisplayField;
        
        private bool displayTieredVolumeEECostExclFundingField;
        
        private bool flexPointDetailDisplayEnabledField;
        
        private bool submittedDateDisplayField;
        
        private bool signatureLineDisplayField;
        
        private bool termsEnabledField;
        
        private bool showTermsAndCondsEveryTimeLoginEnabledField;
        
        private bool impersonationCheckTermsAndCondsEnabledField;
        
        private bool marketingPreferenceEnabledField;
        
        private bool loginChallengeEnabledField;
        
        private bool termOfAuthorizationInEnrollCompleteDisplayField;
        
        private bool enrolStep2FlexPointRangeDisplayField;
        
        private bool employeePayslipItemTypesEnabledField;
        
        private bool enrolStep2MarketValueDisplayField;
        
        private bool profileDependantInfoDisplayField;
        
        private bool enrolStep3FutureCostInFooterDisplayField;
        
        private bool enrolStep3FutureAddingItUpDisplayField;
        
        private bool enrolStep3ERCostBreakdownForEOIDisplayField;
        
        private bool passwordReSetCAPTCHAEnabledField;
        
        private bool uIStringByRoleEnabledField;
        
        private bool showCurrencyOnResCashPayslipWidgetsField;
        
        private bool selfRegistrationEnabledField;
        
        private string accountRegistrationFormIDField;
        
        private bool profileEmployeeMaritalStatusDisplayField;
        
        private bool profileEmployeeMaritalStatusEditOEField;
        
        private bool enrolStep1EmployeeMaritalStatusDisplayField;
        
        private bool enrolStep1EmployeeMaritalStatusEditOEField;
        
        private bool fSAStatementLimitBalanceByPersonDisplayField;
        
        private bool emailCaptureEnabledField;
        
        private bool forceEmailCaptureField;
        
        private bool marketingPreferenceEmailDefaultField;
        
        private bool marketingPreferencePostDefaultField;
        
        private bool marketingPreferencePhoneDefaultField;
        
        private bool enrolStep2HideEmployeeCostField;
        
        private bool enrolStep2HideElectedCoverageField;
        
        private bool enrolStep2DisplayDuplicateBackandFinishedbuttonsBottomField;
        
        private bool enrolStep2DisplayAlternateLineSetEnrollmentField;
        
        private bool enrolStep3ShowEmployeeDemographicSectionField;
        
        private bool enrolStep2HideNonFundedOnDefinedContributionField;
        
        private bool overspentCreditDisplayField;
        
        private string logoImagePathField;
        
        private string homePagePathField;
        
        private bool overrideCurrencySettingField;
        
        private bool enrolStep3ProratedCostDisplayField;
        
        private bool enrolStep3ProratedCreditDisplayField;
        
        private bool enrolStep2AddingItUpDisplayField;
        
        private bool enrolStep2FutureAddingItUpDisplayField;
        
        private bool enrolStep3CoverageEffectiveDateDisplayField;
        
        private bool enrolStep3CoverageExpirationDateDisplayField;
        
        private bool showSelfRegistrationKeyIdentifierFieldValueField;
        
        private bool showSelfRegistrationAllFieldsOnOnePageField;
        
        private bool isForgotUserNameEnabledField;
        
        private bool hideMathematicalSymbolsField;
        
        public int ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
        
        public bool EnrolStep1PersonalInfoDisplay {
            get {
                return this.enrolStep1PersonalInfoDisplayField;
            }
            set {
                this.enrolStep1PersonalInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1PersonalInfoEditDisplay {
            get {
                return this.enrolStep1PersonalInfoEditDisplayField;
            }
            set {
                this.enrolStep1PersonalInfoEditDisplayField = value;
            }
        }
        
        public bool EnrolStep1BankInfoDisplay {
            get {
                return this.enrolStep1BankInfoDisplayField;
            }
            set {
                this.enrolStep1BankInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeAddressIsReadOnly {
            get {
                return this.enrolStep1HomeAddressIsReadOnlyField;
            }
            set {
                this.enrolStep1HomeAddressIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressIsReadOnly {
            get {
                return this.enrolStep1AlternateAddressIsReadOnlyField;
            }
            set {
                this.enrolStep1AlternateAddressIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1AddressInfoDisplay {
            get {
                return this.enrolStep1AddressInfoDisplayField;
            }
            set {
                this.enrolStep1AddressInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1WorkInfoDisplay {
            get {
                return this.enrolStep1WorkInfoDisplayField;
            }
            set {
                this.enrolStep1WorkInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeAddress3Display {
            get {
                return this.enrolStep1HomeAddress3DisplayField;
            }
            set {
                this.enrolStep1HomeAddress3DisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeAddress4Display {
            get {
                return this.enrolStep1HomeAddress4DisplayField;
            }
            set {
                this.enrolStep1HomeAddress4DisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeStateProvinceDisplay {
            get {
                return this.enrolStep1HomeStateProvinceDisplayField;
            }
            set {
                this.enrolStep1HomeStateProvinceDisplayField = value;
            }
        }
        
        public bool EnrolStep1DependentInfoDisplay {
            get {
                return this.enrolStep1DependentInfoDisplayField;
            }
            set {
                this.enrolStep1DependentInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1IneligibleDependentInfoDisplay {
            get {
                return this.enrolStep1IneligibleDependentInfoDisplayField;
            }
            set {
                this.enrolStep1IneligibleDependentInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1DependentInfoEditDisplay {
            get {
                return this.enrolStep1DependentInfoEditDisplayField;
            }
            set {
                this.enrolStep1DependentInfoEditDisplayField = value;
            }
        }
        
        public bool EditCoveredDepInfoMsg {
            get {
                return this.editCoveredDepInfoMsgField;
            }
            set {
                this.editCoveredDepInfoMsgField = value;
            }
        }
        
        public bool EnrolStep1ContactInfoDisplay {
            get {
                return this.enrolStep1ContactInfoDisplayField;
            }
            set {
                this.enrolStep1ContactInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1ContactInfoEditDisplay {
            get {
                return this.enrolStep1ContactInfoEditDisplayField;
            }
            set {
                this.enrolStep1ContactInfoEditDisplayField = value;
            }
        }
        
        public bool EnrolStep1BeneficiariesInfoDisplay {
            get {
                return this.enrolStep1BeneficiariesInfoDisplayField;
            }
            set {
                this.enrolStep1BeneficiariesInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep1BeneficiariesInfoEditDisplay {
            get {
                return this.enrolStep1BeneficiariesInfoEditDisplayField;
            }
            set {
                this.enrolStep1BeneficiariesInfoEditDisplayField = value;
            }
        }
        
        public bool EnrolStep1EmployeeNumberDisplay {
            get {
                return this.enrolStep1EmployeeNumberDisplayField;
            }
            set {
                this.enrolStep1EmployeeNumberDisplayField = value;
            }
        }
        
        public bool EnrolStep1DateofHireDisplay {
            get {
                return this.enrolStep1DateofHireDisplayField;
            }
            set {
                this.enrolStep1DateofHireDisplayField = value;
            }
        }
        
        public bool EnrolStep1JobStatusDisplay {
            get {
                return this.enrolStep1JobStatusDisplayField;
            }
            set {
                this.enrolStep1JobStatusDisplayField = value;
            }
        }
        
        public bool EnrolStep1WeeklyHoursDisplay {
            get {
                return this.enrolStep1WeeklyHoursDisplayField;
            }
            set {
                this.enrolStep1WeeklyHoursDisplayField = value;
            }
        }
        
        public bool EnrolStep1PayrollGroupDisplay {
            get {
                return this.enrolStep1PayrollGroupDisplayField;
            }
            set {
                this.enrolStep1PayrollGroupDisplayField = value;
            }
        }
        
        public bool EnrolStep1EmploymentStatusDisplay {
            get {
                return this.enrolStep1EmploymentStatusDisplayField;
            }
            set {
                this.enrolStep1EmploymentStatusDisplayField = value;
            }
        }
        
        public bool EnrolStep1PayTypeDisplay {
            get {
                return this.enrolStep1PayTypeDisplayField;
            }
            set {
                this.enrolStep1PayTypeDisplayField = value;
            }
        }
        
        public bool EnrolStep1HolidayEntitlementDisplay {
            get {
                return this.enrolStep1HolidayEntitlementDisplayField;
            }
            set {
                this.enrolStep1HolidayEntitlementDisplayField = value;
            }
        }
        
        public bool EnrolStep1SalaryBaseAmountDisplay {
            get {
                return this.enrolStep1SalaryBaseAmountDisplayField;
            }
            set {
                this.enrolStep1SalaryBaseAmountDisplayField = value;
            }
        }
        
        public bool EnrolStep1SalaryBaseFrequencyDisplay {
            get {
                return this.enrolStep1SalaryBaseFrequencyDisplayField;
            }
            set {
                this.enrolStep1SalaryBaseFrequencyDisplayField = value;
            }
        }
        
        public bool EnrolStep1BonusAmountDisplay {
            get {
                return this.enrolStep1BonusAmountDisplayField;
            }
            set {
                this.enrolStep1BonusAmountDisplayField = value;
            }
        }
        
        public bool EnrolStep1BonusFrequencyDisplay {
            get {
                return this.enrolStep1BonusFrequencyDisplayField;
            }
            set {
                this.enrolStep1BonusFrequencyDisplayField = value;
            }
        }
        
        public bool EnrolStep1PensionSalaryAmountDisplay {
            get {
                return this.enrolStep1PensionSalaryAmountDisplayField;
            }
            set {
                this.enrolStep1PensionSalaryAmountDisplayField = value;
            }
        }
        
        public bool EnrolStep1ReferenceSalaryAmountDisplay {
            get {
                return this.enrolStep1ReferenceSalaryAmountDisplayField;
            }
            set {
                this.enrolStep1ReferenceSalaryAmountDisplayField = value;
            }
        }
        
        public bool EnrolStep1MiscCompensation1Display {
            get {
                return this.enrolStep1MiscCompensation1DisplayField;
            }
            set {
                this.enrolStep1MiscCompensation1DisplayField = value;
            }
        }
        
        public bool EnrolStep1MiscCompensation2Display {
            get {
                return this.enrolStep1MiscCompensation2DisplayField;
            }
            set {
                this.enrolStep1MiscCompensation2DisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeAddress5Display {
            get {
                return this.enrolStep1HomeAddress5DisplayField;
            }
            set {
                this.enrolStep1HomeAddress5DisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeAddress6Display {
            get {
                return this.enrolStep1HomeAddress6DisplayField;
            }
            set {
                this.enrolStep1HomeAddress6DisplayField = value;
            }
        }
        
        public bool EnrolStep1HomeBuildingNumber {
            get {
                return this.enrolStep1HomeBuildingNumberField;
            }
            set {
                this.enrolStep1HomeBuildingNumberField = value;
            }
        }
        
        public bool EnrolStep1PayrollID {
            get {
                return this.enrolStep1PayrollIDField;
            }
            set {
                this.enrolStep1PayrollIDField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressDisplay {
            get {
                return this.enrolStep1AlternateAddressDisplayField;
            }
            set {
                this.enrolStep1AlternateAddressDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternatePhoneDisplay {
            get {
                return this.enrolStep1AlternatePhoneDisplayField;
            }
            set {
                this.enrolStep1AlternatePhoneDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateEmailDisplay {
            get {
                return this.enrolStep1AlternateEmailDisplayField;
            }
            set {
                this.enrolStep1AlternateEmailDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressLine1Display {
            get {
                return this.enrolStep1AlternateAddressLine1DisplayField;
            }
            set {
                this.enrolStep1AlternateAddressLine1DisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressLine2Display {
            get {
                return this.enrolStep1AlternateAddressLine2DisplayField;
            }
            set {
                this.enrolStep1AlternateAddressLine2DisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressLine3Display {
            get {
                return this.enrolStep1AlternateAddressLine3DisplayField;
            }
            set {
                this.enrolStep1AlternateAddressLine3DisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressLine4Display {
            get {
                return this.enrolStep1AlternateAddressLine4DisplayField;
            }
            set {
                this.enrolStep1AlternateAddressLine4DisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressLine5Display {
            get {
                return this.enrolStep1AlternateAddressLine5DisplayField;
            }
            set {
                this.enrolStep1AlternateAddressLine5DisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateAddressLine6Display {
            get {
                return this.enrolStep1AlternateAddressLine6DisplayField;
            }
            set {
                this.enrolStep1AlternateAddressLine6DisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateStateProvinceDisplay {
            get {
                return this.enrolStep1AlternateStateProvinceDisplayField;
            }
            set {
                this.enrolStep1AlternateStateProvinceDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateBuildingNumberDisplay {
            get {
                return this.enrolStep1AlternateBuildingNumberDisplayField;
            }
            set {
                this.enrolStep1AlternateBuildingNumberDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateCityDisplay {
            get {
                return this.enrolStep1AlternateCityDisplayField;
            }
            set {
                this.enrolStep1AlternateCityDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternateCountryDisplay {
            get {
                return this.enrolStep1AlternateCountryDisplayField;
            }
            set {
                this.enrolStep1AlternateCountryDisplayField = value;
            }
        }
        
        public bool EnrolStep1AlternatePostalCodeDisplay {
            get {
                return this.enrolStep1AlternatePostalCodeDisplayField;
            }
            set {
                this.enrolStep1AlternatePostalCodeDisplayField = value;
            }
        }
        
        public bool EnrolStep1FirstNameIsReadOnly {
            get {
                return this.enrolStep1FirstNameIsReadOnlyField;
            }
            set {
                this.enrolStep1FirstNameIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1LastNameIsReadOnly {
            get {
                return this.enrolStep1LastNameIsReadOnlyField;
            }
            set {
                this.enrolStep1LastNameIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1LastName2IsReadOnly {
            get {
                return this.enrolStep1LastName2IsReadOnlyField;
            }
            set {
                this.enrolStep1LastName2IsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1BirthDateIsReadOnly {
            get {
                return this.enrolStep1BirthDateIsReadOnlyField;
            }
            set {
                this.enrolStep1BirthDateIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1GenderIsReadOnly {
            get {
                return this.enrolStep1GenderIsReadOnlyField;
            }
            set {
                this.enrolStep1GenderIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1IsDisabledIsReadOnly {
            get {
                return this.enrolStep1IsDisabledIsReadOnlyField;
            }
            set {
                this.enrolStep1IsDisabledIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1IsSmokerIsReadOnly {
            get {
                return this.enrolStep1IsSmokerIsReadOnlyField;
            }
            set {
                this.enrolStep1IsSmokerIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1IsVeteranIsReadOnly {
            get {
                return this.enrolStep1IsVeteranIsReadOnlyField;
            }
            set {
                this.enrolStep1IsVeteranIsReadOnlyField = value;
            }
        }
        
        public bool EnrolStep1PersonalEmailDisplay {
            get {
                return this.enrolStep1PersonalEmailDisplayField;
            }
            set {
                this.enrolStep1PersonalEmailDisplayField = value;
            }
        }
        
        public bool EnrolStep1PersonalPhoneDisplay {
            get {
                return this.enrolStep1PersonalPhoneDisplayField;
            }
            set {
                this.enrolStep1PersonalPhoneDisplayField = value;
            }
        }
        
        public bool EnrolStep1BusinessEmailDisplay {
            get {
                return this.enrolStep1BusinessEmailDisplayField;
            }
            set {
                this.enrolStep1BusinessEmailDisplayField = value;
            }
        }
        
        public bool EnrolStep1BusinessPhoneDisplay {
            get {
                return this.enrolStep1BusinessPhoneDisplayField;
            }
            set {
                this.enrolStep1BusinessPhoneDisplayField = value;
            }
        }
        
        public bool EnrolStep1MaximumDeductionCapacityDisplay {
            get {
                return this.enrolStep1MaximumDeductionCapacityDisplayField;
            }
            set {
                this.enrolStep1MaximumDeductionCapacityDisplayField = value;
            }
        }
        
        public bool EnrolStep1DependentCoverageSummaryDisplay {
            get {
                return this.enrolStep1DependentCoverageSummaryDisplayField;
            }
            set {
                this.enrolStep1DependentCoverageSummaryDisplayField = value;
            }
        }
        
        public bool EnrolStep1GroupContributionDisplay {
            get {
                return this.enrolStep1GroupContributionDisplayField;
            }
            set {
                this.enrolStep1GroupContributionDisplayField = value;
            }
        }
        
        public bool EnrolStep1ChildTaxCreditAllocationDisplay {
            get {
                return this.enrolStep1ChildTaxCreditAllocationDisplayField;
            }
            set {
                this.enrolStep1ChildTaxCreditAllocationDisplayField = value;
            }
        }
        
        public bool EnrolStep1EmployeeDisabilityPercentageDisplay {
            get {
                return this.enrolStep1EmployeeDisabilityPercentageDisplayField;
            }
            set {
                this.enrolStep1EmployeeDisabilityPercentageDisplayField = value;
            }
        }
        
        public bool EnrolStep1DependantDisabilityPercentageDisplay {
            get {
                return this.enrolStep1DependantDisabilityPercentageDisplayField;
            }
            set {
                this.enrolStep1DependantDisabilityPercentageDisplayField = value;
            }
        }
        
        public bool EnrolStep1FinancialDependantDisplay {
            get {
                return this.enrolStep1FinancialDependantDisplayField;
            }
            set {
                this.enrolStep1FinancialDependantDisplayField = value;
            }
        }
        
        public bool EnrolStep2CostToYouWidgetDisplay {
            get {
                return this.enrolStep2CostToYouWidgetDisplayField;
            }
            set {
                this.enrolStep2CostToYouWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2PayslipModelerWidgetDisplay {
            get {
                return this.enrolStep2PayslipModelerWidgetDisplayField;
            }
            set {
                this.enrolStep2PayslipModelerWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2ResidualCashWidgetDisplay {
            get {
                return this.enrolStep2ResidualCashWidgetDisplayField;
            }
            set {
                this.enrolStep2ResidualCashWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2FSAWidgetDisplay {
            get {
                return this.enrolStep2FSAWidgetDisplayField;
            }
            set {
                this.enrolStep2FSAWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2CreditSummaryWidgetDisplay {
            get {
                return this.enrolStep2CreditSummaryWidgetDisplayField;
            }
            set {
                this.enrolStep2CreditSummaryWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2PayslipDeductionCapacityDisplay {
            get {
                return this.enrolStep2PayslipDeductionCapacityDisplayField;
            }
            set {
                this.enrolStep2PayslipDeductionCapacityDisplayField = value;
            }
        }
        
        public bool EnrolStep2PayslipIsCollapsible {
            get {
                return this.enrolStep2PayslipIsCollapsibleField;
            }
            set {
                this.enrolStep2PayslipIsCollapsibleField = value;
            }
        }
        
        public bool EnrolStep2PayslipIsExpanded {
            get {
                return this.enrolStep2PayslipIsExpandedField;
            }
            set {
                this.enrolStep2PayslipIsExpandedField = value;
            }
        }
        
        public bool EnrolStep2PayslipTaxCodeDisplay {
            get {
                return this.enrolStep2PayslipTaxCodeDisplayField;
            }
            set {
                this.enrolStep2PayslipTaxCodeDisplayField = value;
            }
        }
        
        public bool EnrolStep2PayslipNationalInsuranceDisplay {
            get {
                return this.enrolStep2PayslipNationalInsuranceDisplayField;
            }
            set {
                this.enrolStep2PayslipNationalInsuranceDisplayField = value;
            }
        }
        
        public bool EnrolStep2PayslipUnemploymentInsuranceDisplay {
            get {
                return this.enrolStep2PayslipUnemploymentInsuranceDisplayField;
            }
            set {
                this.enrolStep2PayslipUnemploymentInsuranceDisplayField = value;
            }
        }
        
        public bool EnrolStep2PayslipMedicalAidDisplay {
            get {
                return this.enrolStep2PayslipMedicalAidDisplayField;
            }
            set {
                this.enrolStep2PayslipMedicalAidDisplayField = value;
            }
        }
        
        public bool EnrolStep2MaximumDeductionCapacityWidgetDisplay {
            get {
                return this.enrolStep2MaximumDeductionCapacityWidgetDisplayField;
            }
            set {
                this.enrolStep2MaximumDeductionCapacityWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2EmployerCostDisplay {
            get {
                return this.enrolStep2EmployerCostDisplayField;
            }
            set {
                this.enrolStep2EmployerCostDisplayField = value;
            }
        }
        
        public bool EnrolStep2CostRangeDisplay {
            get {
                return this.enrolStep2CostRangeDisplayField;
            }
            set {
                this.enrolStep2CostRangeDisplayField = value;
            }
        }
        
        public bool QuickEnrollmentTermsDisplay {
            get {
                return this.quickEnrollmentTermsDisplayField;
            }
            set {
                this.quickEnrollmentTermsDisplayField = value;
            }
        }
        
        public bool EnrolStep2TaxModellerDisplay {
            get {
                return this.enrolStep2TaxModellerDisplayField;
            }
            set {
                this.enrolStep2TaxModellerDisplayField = value;
            }
        }
        
        public bool DisabledSiteSecurty {
            get {
                return this.disabledSiteSecurtyField;
            }
            set {
                this.disabledSiteSecurtyField = value;
            }
        }
        
        public bool IsJITCSSUsed {
            get {
                return this.isJITCSSUsedField;
            }
            set {
                this.isJITCSSUsedField = value;
            }
        }
        
        public bool QualifyingEvent {
            get {
                return this.qualifyingEventField;
            }
            set {
                this.qualifyingEventField = value;
            }
        }
        
        public string DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
            }
        }
        
        public string CurrencySymbol {
            get {
                return this.currencySymbolField;
            }
            set {
                this.currencySymbolField = value;
            }
        }
        
        public string CurrencyFormat {
            get {
                return this.currencyFormatField;
            }
            set {
                this.currencyFormatField = value;
            }
        }
        
        public bool RoleToLanguageEnable {
            get {
                return this.roleToLanguageEnableField;
            }
            set {
                this.roleToLanguageEnableField = value;
            }
        }
        
        public bool CurrencyFormatOverrideByResourceString {
            get {
                return this.currencyFormatOverrideByResourceStringField;
            }
            set {
                this.currencyFormatOverrideByResourceStringField = value;
            }
        }
        
        public bool CoverageEffectiveDateDisplay {
            get {
                return this.coverageEffectiveDateDisplayField;
            }
            set {
                this.coverageEffectiveDateDisplayField = value;
            }
        }
        
        public bool CoverageExpirationDateDisplay {
            get {
                return this.coverageExpirationDateDisplayField;
            }
            set {
                this.coverageExpirationDateDisplayField = value;
            }
        }
        
        public bool MaximumSpendWidgetDisplay {
            get {
                return this.maximumSpendWidgetDisplayField;
            }
            set {
                this.maximumSpendWidgetDisplayField = value;
            }
        }
        
        public bool FlexCreditsAllowanceEnable {
            get {
                return this.flexCreditsAllowanceEnableField;
            }
            set {
                this.flexCreditsAllowanceEnableField = value;
            }
        }
        
        public bool EnrolStep3CurrentCoverageDisplay {
            get {
                return this.enrolStep3CurrentCoverageDisplayField;
            }
            set {
                this.enrolStep3CurrentCoverageDisplayField = value;
            }
        }
        
        public bool ActionToHomePage {
            get {
                return this.actionToHomePageField;
            }
            set {
                this.actionToHomePageField = value;
            }
        }
        
        public bool BeneficiaryLastName2Display {
            get {
                return this.beneficiaryLastName2DisplayField;
            }
            set {
                this.beneficiaryLastName2DisplayField = value;
            }
        }
        
        public bool ClaimReceiptNumberDisplay {
            get {
                return this.claimReceiptNumberDisplayField;
            }
            set {
                this.claimReceiptNumberDisplayField = value;
            }
        }
        
        public bool ClaimSubmissionDateDisplay {
            get {
                return this.claimSubmissionDateDisplayField;
            }
            set {
                this.claimSubmissionDateDisplayField = value;
            }
        }
        
        public bool DocumentAttachmentDisplay {
            get {
                return this.documentAttachmentDisplayField;
            }
            set {
                this.documentAttachmentDisplayField = value;
            }
        }
        
        public bool RequireDocumentAttachment {
            get {
                return this.requireDocumentAttachmentField;
            }
            set {
                this.requireDocumentAttachmentField = value;
            }
        }
        
        public bool ClaimIncludeTaxDisplay {
            get {
                return this.claimIncludeTaxDisplayField;
            }
            set {
                this.claimIncludeTaxDisplayField = value;
            }
        }
        
        public bool ClaimReceiptCurrencyReadOnly {
            get {
                return this.claimReceiptCurrencyReadOnlyField;
            }
            set {
                this.claimReceiptCurrencyReadOnlyField = value;
            }
        }
        
        public bool ProfilePersonalPhoneDisplay {
            get {
                return this.profilePersonalPhoneDisplayField;
            }
            set {
                this.profilePersonalPhoneDisplayField = value;
            }
        }
        
        public bool ProfilePersonalEmailDisplay {
            get {
                return this.profilePersonalEmailDisplayField;
            }
            set {
                this.profilePersonalEmailDisplayField = value;
            }
        }
        
        public bool ProfileBusinessPhoneDisplay {
            get {
                return this.profileBusinessPhoneDisplayField;
            }
            set {
                this.profileBusinessPhoneDisplayField = value;
            }
        }
        
        public bool ProfileBusinessEmailDisplay {
            get {
                return this.profileBusinessEmailDisplayField;
            }
            set {
                this.profileBusinessEmailDisplayField = value;
            }
        }
        
        public bool ProfilePreferenceMailDisplay {
            get {
                return this.profilePreferenceMailDisplayField;
            }
            set {
                this.profilePreferenceMailDisplayField = value;
            }
        }
        
        public bool ProfilePersonalPhoneReadOnly {
            get {
                return this.profilePersonalPhoneReadOnlyField;
            }
            set {
                this.profilePersonalPhoneReadOnlyField = value;
            }
        }
        
        public bool ProfilePersonalEmailReadOnly {
            get {
                return this.profilePersonalEmailReadOnlyField;
            }
            set {
                this.profilePersonalEmailReadOnlyField = value;
            }
        }
        
        public bool ProfileBusinessPhoneReadOnly {
            get {
                return this.profileBusinessPhoneReadOnlyField;
            }
            set {
                this.profileBusinessPhoneReadOnlyField = value;
            }
        }
        
        public bool ProfileBusinessEmailReadOnly {
            get {
                return this.profileBusinessEmailReadOnlyField;
            }
            set {
                this.profileBusinessEmailReadOnlyField = value;
            }
        }
        
        public bool ProfileContactInfoDisplay {
            get {
                return this.profileContactInfoDisplayField;
            }
            set {
                this.profileContactInfoDisplayField = value;
            }
        }
        
        public bool ProfileBeneficiariesInfoDisplay {
            get {
                return this.profileBeneficiariesInfoDisplayField;
            }
            set {
                this.profileBeneficiariesInfoDisplayField = value;
            }
        }
        
        public bool ProfileSecurityInfoDisplay {
            get {
                return this.profileSecurityInfoDisplayField;
            }
            set {
                this.profileSecurityInfoDisplayField = value;
            }
        }
        
        public bool ProfileWorkInfoDisplay {
            get {
                return this.profileWorkInfoDisplayField;
            }
            set {
                this.profileWorkInfoDisplayField = value;
            }
        }
        
        public bool ProfileMaximumDeductionCapacityDisplay {
            get {
                return this.profileMaximumDeductionCapacityDisplayField;
            }
            set {
                this.profileMaximumDeductionCapacityDisplayField = value;
            }
        }
        
        public bool EOIConfiguaration {
            get {
                return this.eOIConfiguarationField;
            }
            set {
                this.eOIConfiguarationField = value;
            }
        }
        
        public bool DependentDODivDisplay {
            get {
                return this.dependentDODivDisplayField;
            }
            set {
                this.dependentDODivDisplayField = value;
            }
        }
        
        public bool DependentDOMDisplay {
            get {
                return this.dependentDOMDisplayField;
            }
            set {
                this.dependentDOMDisplayField = value;
            }
        }
        
        public bool DependantResideWithEmployeeDisplay {
            get {
                return this.dependantResideWithEmployeeDisplayField;
            }
            set {
                this.dependantResideWithEmployeeDisplayField = value;
            }
        }
        
        public bool DependentFullTimeStudentDisplay {
            get {
                return this.dependentFullTimeStudentDisplayField;
            }
            set {
                this.dependentFullTimeStudentDisplayField = value;
            }
        }
        
        public bool DependentLastName2 {
            get {
                return this.dependentLastName2Field;
            }
            set {
                this.dependentLastName2Field = value;
            }
        }
        
        public bool EmployeeLastName2 {
            get {
                return this.employeeLastName2Field;
            }
            set {
                this.employeeLastName2Field = value;
            }
        }
        
        public bool QMCSODisplay {
            get {
                return this.qMCSODisplayField;
            }
            set {
                this.qMCSODisplayField = value;
            }
        }
        
        public bool DependentIsDisabledDisplay {
            get {
                return this.dependentIsDisabledDisplayField;
            }
            set {
                this.dependentIsDisabledDisplayField = value;
            }
        }
        
        public bool DependentIsSmokerDisplay {
            get {
                return this.dependentIsSmokerDisplayField;
            }
            set {
                this.dependentIsSmokerDisplayField = value;
            }
        }
        
        public bool IsMedicareEligibleDisplay {
            get {
                return this.isMedicareEligibleDisplayField;
            }
            set {
                this.isMedicareEligibleDisplayField = value;
            }
        }
        
        public bool DependentNationalIDDisplay {
            get {
                return this.dependentNationalIDDisplayField;
            }
            set {
                this.dependentNationalIDDisplayField = value;
            }
        }
        
        public bool HideShowIneligibleDependantsInfo {
            get {
                return this.hideShowIneligibleDependantsInfoField;
            }
            set {
                this.hideShowIneligibleDependantsInfoField = value;
            }
        }
        
        public bool DependentIsChildOfDomesticPartnerDisplay {
            get {
                return this.dependentIsChildOfDomesticPartnerDisplayField;
            }
            set {
                this.dependentIsChildOfDomesticPartnerDisplayField = value;
            }
        }
        
        public bool RequireDependantSSN {
            get {
                return this.requireDependantSSNField;
            }
            set {
                this.requireDependantSSNField = value;
            }
        }
        
        public string SSNFormat {
            get {
                return this.sSNFormatField;
            }
            set {
                this.sSNFormatField = value;
            }
        }
        
        public bool CheckFirstTimeUser {
            get {
                return this.checkFirstTimeUserField;
            }
            set {
                this.checkFirstTimeUserField = value;
            }
        }
        
        public bool WebChatDisplay {
            get {
                return this.webChatDisplayField;
            }
            set {
                this.webChatDisplayField = value;
            }
        }
        
        public bool WebChatLanguageSelectionDisplay {
            get {
                return this.webChatLanguageSelectionDisplayField;
            }
            set {
                this.webChatLanguageSelectionDisplayField = value;
            }
        }
        
        public bool WebChatOperatorSkillsEnabled {
            get {
                return this.webChatOperatorSkillsEnabledField;
            }
            set {
                this.webChatOperatorSkillsEnabledField = value;
            }
        }
        
        public bool EmployeeIsDisabledDisplay {
            get {
                return this.employeeIsDisabledDisplayField;
            }
            set {
                this.employeeIsDisabledDisplayField = value;
            }
        }
        
        public bool EmployeeIsSmokerDisplay {
            get {
                return this.employeeIsSmokerDisplayField;
            }
            set {
                this.employeeIsSmokerDisplayField = value;
            }
        }
        
        public bool EmployeeIsVeteranDisplay {
            get {
                return this.employeeIsVeteranDisplayField;
            }
            set {
                this.employeeIsVeteranDisplayField = value;
            }
        }
        
        public bool EmployeeMailboxDisplay {
            get {
                return this.employeeMailboxDisplayField;
            }
            set {
                this.employeeMailboxDisplayField = value;
            }
        }
        
        public bool DisplayAnnualCostEnabled {
            get {
                return this.displayAnnualCostEnabledField;
            }
            set {
                this.displayAnnualCostEnabledField = value;
            }
        }
        
        public bool DependentAddressStateDisplay {
            get {
                return this.dependentAddressStateDisplayField;
            }
            set {
                this.dependentAddressStateDisplayField = value;
            }
        }
        
        public bool ClientSpecificTemplateEnabled {
            get {
                return this.clientSpecificTemplateEnabledField;
            }
            set {
                this.clientSpecificTemplateEnabledField = value;
            }
        }
        
        public bool BeneficiaryNationalIDDisplay {
            get {
                return this.beneficiaryNationalIDDisplayField;
            }
            set {
                this.beneficiaryNationalIDDisplayField = value;
            }
        }
        
        public bool RequireBeneficiarySSN {
            get {
                return this.requireBeneficiarySSNField;
            }
            set {
                this.requireBeneficiarySSNField = value;
            }
        }
        
        public string BeneficiarySSNFormat {
            get {
                return this.beneficiarySSNFormatField;
            }
            set {
                this.beneficiarySSNFormatField = value;
            }
        }
        
        public bool BeneficiaryResideWithEmployeeDisplay {
            get {
                return this.beneficiaryResideWithEmployeeDisplayField;
            }
            set {
                this.beneficiaryResideWithEmployeeDisplayField = value;
            }
        }
        
        public bool BeneficiaryAddressStateDisplay {
            get {
                return this.beneficiaryAddressStateDisplayField;
            }
            set {
                this.beneficiaryAddressStateDisplayField = value;
            }
        }
        
        public bool BeneficiaryEditDisplay {
            get {
                return this.beneficiaryEditDisplayField;
            }
            set {
                this.beneficiaryEditDisplayField = value;
            }
        }
        
        public bool BeneficiaryAllocationEditDisplay {
            get {
                return this.beneficiaryAllocationEditDisplayField;
            }
            set {
                this.beneficiaryAllocationEditDisplayField = value;
            }
        }
        
        public bool PendingBeneficiaryMessageDisplay {
            get {
                return this.pendingBeneficiaryMessageDisplayField;
            }
            set {
                this.pendingBeneficiaryMessageDisplayField = value;
            }
        }
        
        public string LifeEventCalendarRangeAfter {
            get {
                return this.lifeEventCalendarRangeAfterField;
            }
            set {
                this.lifeEventCalendarRangeAfterField = value;
            }
        }
        
        public string LifeEventCalendarRangeBefore {
            get {
                return this.lifeEventCalendarRangeBeforeField;
            }
            set {
                this.lifeEventCalendarRangeBeforeField = value;
            }
        }
        
        public bool LifeEventCalendarRangeEnabled {
            get {
                return this.lifeEventCalendarRangeEnabledField;
            }
            set {
                this.lifeEventCalendarRangeEnabledField = value;
            }
        }
        
        public bool BeneficiaryDOBDisplay {
            get {
                return this.beneficiaryDOBDisplayField;
            }
            set {
                this.beneficiaryDOBDisplayField = value;
            }
        }
        
        public bool FundAllocCaptureTargetRetirementAge {
            get {
                return this.fundAllocCaptureTargetRetirementAgeField;
            }
            set {
                this.fundAllocCaptureTargetRetirementAgeField = value;
            }
        }
        
        public int FundAllocMinimumAge {
            get {
                return this.fundAllocMinimumAgeField;
            }
            set {
                this.fundAllocMinimumAgeField = value;
            }
        }
        
        public int FundAllocMaximumAge {
            get {
                return this.fundAllocMaximumAgeField;
            }
            set {
                this.fundAllocMaximumAgeField = value;
            }
        }
        
        public bool DependentLegalNameDisplay {
            get {
                return this.dependentLegalNameDisplayField;
            }
            set {
                this.dependentLegalNameDisplayField = value;
            }
        }
        
        public bool DependentSalaryAndFrequencyDisplay {
            get {
                return this.dependentSalaryAndFrequencyDisplayField;
            }
            set {
                this.dependentSalaryAndFrequencyDisplayField = value;
            }
        }
        
        public bool DependentCitizenshipDisplay {
            get {
                return this.dependentCitizenshipDisplayField;
            }
            set {
                this.dependentCitizenshipDisplayField = value;
            }
        }
        
        public bool DependentIsTaxDependentDisplay {
            get {
                return this.dependentIsTaxDependentDisplayField;
            }
            set {
                this.dependentIsTaxDependentDisplayField = value;
            }
        }
        
        public bool DependentPassportIDDisplay {
            get {
                return this.dependentPassportIDDisplayField;
            }
            set {
                this.dependentPassportIDDisplayField = value;
            }
        }
        
        public bool DependentTaxIDDisplay {
            get {
                return this.dependentTaxIDDisplayField;
            }
            set {
                this.dependentTaxIDDisplayField = value;
            }
        }
        
        public bool DependentMiscCurrency1Display {
            get {
                return this.dependentMiscCurrency1DisplayField;
            }
            set {
                this.dependentMiscCurrency1DisplayField = value;
            }
        }
        
        public bool DependentMiscCurrency2Display {
            get {
                return this.dependentMiscCurrency2DisplayField;
            }
            set {
                this.dependentMiscCurrency2DisplayField = value;
            }
        }
        
        public bool DependentMiscCurrency3Display {
            get {
                return this.dependentMiscCurrency3DisplayField;
            }
            set {
                this.dependentMiscCurrency3DisplayField = value;
            }
        }
        
        public bool DependentMiscDate1Display {
            get {
                return this.dependentMiscDate1DisplayField;
            }
            set {
                this.dependentMiscDate1DisplayField = value;
            }
        }
        
        public bool DependentMiscDate2Display {
            get {
                return this.dependentMiscDate2DisplayField;
            }
            set {
                this.dependentMiscDate2DisplayField = value;
            }
        }
        
        public bool DependentMiscDate3Display {
            get {
                return this.dependentMiscDate3DisplayField;
            }
            set {
                this.dependentMiscDate3DisplayField = value;
            }
        }
        
        public bool DependentMiscText1Display {
            get {
                return this.dependentMiscText1DisplayField;
            }
            set {
                this.dependentMiscText1DisplayField = value;
            }
        }
        
        public bool DependentMiscText2Display {
            get {
                return this.dependentMiscText2DisplayField;
            }
            set {
                this.dependentMiscText2DisplayField = value;
            }
        }
        
        public bool DependentMiscText3Display {
            get {
                return this.dependentMiscText3DisplayField;
            }
            set {
                this.dependentMiscText3DisplayField = value;
            }
        }
        
        public bool DependentMiscText4Display {
            get {
                return this.dependentMiscText4DisplayField;
            }
            set {
                this.dependentMiscText4DisplayField = value;
            }
        }
        
        public bool DependentMiscText5Display {
            get {
                return this.dependentMiscText5DisplayField;
            }
            set {
                this.dependentMiscText5DisplayField = value;
            }
        }
        
        public bool DependentFiscalIDDisplay {
            get {
                return this.dependentFiscalIDDisplayField;
            }
            set {
                this.dependentFiscalIDDisplayField = value;
            }
        }
        
        public bool BeneficiaryLegalNameDisplay {
            get {
                return this.beneficiaryLegalNameDisplayField;
            }
            set {
                this.beneficiaryLegalNameDisplayField = value;
            }
        }
        
        public bool BeneficiaryCitizenshipDisplay {
            get {
                return this.beneficiaryCitizenshipDisplayField;
            }
            set {
                this.beneficiaryCitizenshipDisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscCurrency1Display {
            get {
                return this.beneficiaryMiscCurrency1DisplayField;
            }
            set {
                this.beneficiaryMiscCurrency1DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscCurrency2Display {
            get {
                return this.beneficiaryMiscCurrency2DisplayField;
            }
            set {
                this.beneficiaryMiscCurrency2DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscCurrency3Display {
            get {
                return this.beneficiaryMiscCurrency3DisplayField;
            }
            set {
                this.beneficiaryMiscCurrency3DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscDate1Display {
            get {
                return this.beneficiaryMiscDate1DisplayField;
            }
            set {
                this.beneficiaryMiscDate1DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscDate2Display {
            get {
                return this.beneficiaryMiscDate2DisplayField;
            }
            set {
                this.beneficiaryMiscDate2DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscDate3Display {
            get {
                return this.beneficiaryMiscDate3DisplayField;
            }
            set {
                this.beneficiaryMiscDate3DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscText1Display {
            get {
                return this.beneficiaryMiscText1DisplayField;
            }
            set {
                this.beneficiaryMiscText1DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscText2Display {
            get {
                return this.beneficiaryMiscText2DisplayField;
            }
            set {
                this.beneficiaryMiscText2DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscText3Display {
            get {
                return this.beneficiaryMiscText3DisplayField;
            }
            set {
                this.beneficiaryMiscText3DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscText4Display {
            get {
                return this.beneficiaryMiscText4DisplayField;
            }
            set {
                this.beneficiaryMiscText4DisplayField = value;
            }
        }
        
        public bool BeneficiaryMiscText5Display {
            get {
                return this.beneficiaryMiscText5DisplayField;
            }
            set {
                this.beneficiaryMiscText5DisplayField = value;
            }
        }
        
        public bool EmployeeLegalNameDisplay {
            get {
                return this.employeeLegalNameDisplayField;
            }
            set {
                this.employeeLegalNameDisplayField = value;
            }
        }
        
        public bool EmployeePassportIDDisplay {
            get {
                return this.employeePassportIDDisplayField;
            }
            set {
                this.employeePassportIDDisplayField = value;
            }
        }
        
        public bool EmployeeTaxIDDisplay {
            get {
                return this.employeeTaxIDDisplayField;
            }
            set {
                this.employeeTaxIDDisplayField = value;
            }
        }
        
        public bool EmployeeJobTypeDisplay {
            get {
                return this.employeeJobTypeDisplayField;
            }
            set {
                this.employeeJobTypeDisplayField = value;
            }
        }
        
        public bool EmployeeJobLevelDisplay {
            get {
                return this.employeeJobLevelDisplayField;
            }
            set {
                this.employeeJobLevelDisplayField = value;
            }
        }
        
        public bool EmployeeOperatingUnitDisplay {
            get {
                return this.employeeOperatingUnitDisplayField;
            }
            set {
                this.employeeOperatingUnitDisplayField = value;
            }
        }
        
        public bool EmployeeDivisionDisplay {
            get {
                return this.employeeDivisionDisplayField;
            }
            set {
                this.employeeDivisionDisplayField = value;
            }
        }
        
        public bool EmployeeCompanyDisplay {
            get {
                return this.employeeCompanyDisplayField;
            }
            set {
                this.employeeCompanyDisplayField = value;
            }
        }
        
        public bool DependentFullNameLC1Display {
            get {
                return this.dependentFullNameLC1DisplayField;
            }
            set {
                this.dependentFullNameLC1DisplayField = value;
            }
        }
        
        public bool DependentFullNameLC2Display {
            get {
                return this.dependentFullNameLC2DisplayField;
            }
            set {
                this.dependentFullNameLC2DisplayField = value;
            }
        }
        
        public bool DependentLastName2LC1Display {
            get {
                return this.dependentLastName2LC1DisplayField;
            }
            set {
                this.dependentLastName2LC1DisplayField = value;
            }
        }
        
        public bool DependentLastName2LC2Display {
            get {
                return this.dependentLastName2LC2DisplayField;
            }
            set {
                this.dependentLastName2LC2DisplayField = value;
            }
        }
        
        public bool BeneficiaryFullNameLC1Display {
            get {
                return this.beneficiaryFullNameLC1DisplayField;
            }
            set {
                this.beneficiaryFullNameLC1DisplayField = value;
            }
        }
        
        public bool BeneficiaryFullNameLC2Display {
            get {
                return this.beneficiaryFullNameLC2DisplayField;
            }
            set {
                this.beneficiaryFullNameLC2DisplayField = value;
            }
        }
        
        public bool BeneficiaryLastName2LC1Display {
            get {
                return this.beneficiaryLastName2LC1DisplayField;
            }
            set {
                this.beneficiaryLastName2LC1DisplayField = value;
            }
        }
        
        public bool BeneficiaryLastName2LC2Display {
            get {
                return this.beneficiaryLastName2LC2DisplayField;
            }
            set {
                this.beneficiaryLastName2LC2DisplayField = value;
            }
        }
        
        public bool RelationshipSalaryCurrencyDropdownDisplay {
            get {
                return this.relationshipSalaryCurrencyDropdownDisplayField;
            }
            set {
                this.relationshipSalaryCurrencyDropdownDisplayField = value;
            }
        }
        
        public bool RelationshipSequenceConversionDisplay {
            get {
                return this.relationshipSequenceConversionDisplayField;
            }
            set {
                this.relationshipSequenceConversionDisplayField = value;
            }
        }
        
        public bool ProfileAddDependentButtonDisplay {
            get {
                return this.profileAddDependentButtonDisplayField;
            }
            set {
                this.profileAddDependentButtonDisplayField = value;
            }
        }
        
        public bool ProfileEditDependentButtonDisplay {
            get {
                return this.profileEditDependentButtonDisplayField;
            }
            set {
                this.profileEditDependentButtonDisplayField = value;
            }
        }
        
        public bool ProfileDeleteDependentButtonDisplay {
            get {
                return this.profileDeleteDependentButtonDisplayField;
            }
            set {
                this.profileDeleteDependentButtonDisplayField = value;
            }
        }
        
        public bool CPFNumberDisplay {
            get {
                return this.cPFNumberDisplayField;
            }
            set {
                this.cPFNumberDisplayField = value;
            }
        }
        
        public bool MotherNameDisplay {
            get {
                return this.motherNameDisplayField;
            }
            set {
                this.motherNameDisplayField = value;
            }
        }
        
        public bool NationalHealthIDDisplay {
            get {
                return this.nationalHealthIDDisplayField;
            }
            set {
                this.nationalHealthIDDisplayField = value;
            }
        }
        
        public bool BirthStatementIDDisplay {
            get {
                return this.birthStatementIDDisplayField;
            }
            set {
                this.birthStatementIDDisplayField = value;
            }
        }
        
        public bool IsCreditTemplateUsed {
            get {
                return this.isCreditTemplateUsedField;
            }
            set {
                this.isCreditTemplateUsedField = value;
            }
        }
        
        public bool EnrolStep2FlexPointSummaryWidgetDisplay {
            get {
                return this.enrolStep2FlexPointSummaryWidgetDisplayField;
            }
            set {
                this.enrolStep2FlexPointSummaryWidgetDisplayField = value;
            }
        }
        
        public bool ClientRequiresPaperPassword {
            get {
                return this.clientRequiresPaperPasswordField;
            }
            set {
                this.clientRequiresPaperPasswordField = value;
            }
        }
        
        public bool DependentIsEmployedDisplay {
            get {
                return this.dependentIsEmployedDisplayField;
            }
            set {
                this.dependentIsEmployedDisplayField = value;
            }
        }
        
        public bool ClientRequiresExitAlerts {
            get {
                return this.clientRequiresExitAlertsField;
            }
            set {
                this.clientRequiresExitAlertsField = value;
            }
        }
        
        public bool BeneAllocDisclaimerRequired {
            get {
                return this.beneAllocDisclaimerRequiredField;
            }
            set {
                this.beneAllocDisclaimerRequiredField = value;
            }
        }
        
        public bool ShowEmployeeNumberIDInDelegateList {
            get {
                return this.showEmployeeNumberIDInDelegateListField;
            }
            set {
                this.showEmployeeNumberIDInDelegateListField = value;
            }
        }
        
        public string DelegateHomepage {
            get {
                return this.delegateHomepageField;
            }
            set {
                this.delegateHomepageField = value;
            }
        }
        
        public bool HideFSABalance {
            get {
                return this.hideFSABalanceField;
            }
            set {
                this.hideFSABalanceField = value;
            }
        }
        
        public bool UseOnePageClaim {
            get {
                return this.useOnePageClaimField;
            }
            set {
                this.useOnePageClaimField = value;
            }
        }
        
        public bool EnrolStep2EmployeeSalaryDisplay {
            get {
                return this.enrolStep2EmployeeSalaryDisplayField;
            }
            set {
                this.enrolStep2EmployeeSalaryDisplayField = value;
            }
        }
        
        public bool EnrolStep2FSAAllocBreakdownDisplay {
            get {
                return this.enrolStep2FSAAllocBreakdownDisplayField;
            }
            set {
                this.enrolStep2FSAAllocBreakdownDisplayField = value;
            }
        }
        
        public bool DependentAddressStateEditOE {
            get {
                return this.dependentAddressStateEditOEField;
            }
            set {
                this.dependentAddressStateEditOEField = value;
            }
        }
        
        public bool DependentBirthStatementIDEditOE {
            get {
                return this.dependentBirthStatementIDEditOEField;
            }
            set {
                this.dependentBirthStatementIDEditOEField = value;
            }
        }
        
        public bool DependentCitizenshipEditOE {
            get {
                return this.dependentCitizenshipEditOEField;
            }
            set {
                this.dependentCitizenshipEditOEField = value;
            }
        }
        
        public bool DependentCPFNumberEditOE {
            get {
                return this.dependentCPFNumberEditOEField;
            }
            set {
                this.dependentCPFNumberEditOEField = value;
            }
        }
        
        public bool DependentDODivEditOE {
            get {
                return this.dependentDODivEditOEField;
            }
            set {
                this.dependentDODivEditOEField = value;
            }
        }
        
        public bool DependentDOMEditOE {
            get {
                return this.dependentDOMEditOEField;
            }
            set {
                this.dependentDOMEditOEField = value;
            }
        }
        
        public bool DependentFirstNameEditOE {
            get {
                return this.dependentFirstNameEditOEField;
            }
            set {
                this.dependentFirstNameEditOEField = value;
            }
        }
        
        public bool DependentFullNameLC1EditOE {
            get {
                return this.dependentFullNameLC1EditOEField;
            }
            set {
                this.dependentFullNameLC1EditOEField = value;
            }
        }
        
        public bool DependentFullNameLC2EditOE {
            get {
                return this.dependentFullNameLC2EditOEField;
            }
            set {
                this.dependentFullNameLC2EditOEField = value;
            }
        }
        
        public bool DependentIsChildOfDomesticPartnerEditOE {
            get {
                return this.dependentIsChildOfDomesticPartnerEditOEField;
            }
            set {
                this.dependentIsChildOfDomesticPartnerEditOEField = value;
            }
        }
        
        public bool DependentIsDisabledEditOE {
            get {
                return this.dependentIsDisabledEditOEField;
            }
            set {
                this.dependentIsDisabledEditOEField = value;
            }
        }
        
        public bool DependentIsEmployedEditOE {
            get {
                return this.dependentIsEmployedEditOEField;
            }
            set {
                this.dependentIsEmployedEditOEField = value;
            }
        }
        
        public bool DependentIsMedicareEligibleEditOE {
            get {
                return this.dependentIsMedicareEligibleEditOEField;
            }
            set {
                this.dependentIsMedicareEligibleEditOEField = value;
            }
        }
        
        public bool DependentIsSmokerEditOE {
            get {
                return this.dependentIsSmokerEditOEField;
            }
            set {
                this.dependentIsSmokerEditOEField = value;
            }
        }
        
        public bool DependentIsTaxDependentEditOE {
            get {
                return this.dependentIsTaxDependentEditOEField;
            }
            set {
                this.dependentIsTaxDependentEditOEField = value;
            }
        }
        
        public bool DependentLastName1EditOE {
            get {
                return this.dependentLastName1EditOEField;
            }
            set {
                this.dependentLastName1EditOEField = value;
            }
        }
        
        public bool DependentLastName2EditOE {
            get {
                return this.dependentLastName2EditOEField;
            }
            set {
                this.dependentLastName2EditOEField = value;
            }
        }
        
        public bool DependentLastName2LC1EditOE {
            get {
                return this.dependentLastName2LC1EditOEField;
            }
            set {
                this.dependentLastName2LC1EditOEField = value;
            }
        }
        
        public bool DependentLastName2LC2EditOE {
            get {
                return this.dependentLastName2LC2EditOEField;
            }
            set {
                this.dependentLastName2LC2EditOEField = value;
            }
        }
        
        public bool DependentLegalNameEditOE {
            get {
                return this.dependentLegalNameEditOEField;
            }
            set {
                this.dependentLegalNameEditOEField = value;
            }
        }
        
        public bool DependentMiddleNameEditOE {
            get {
                return this.dependentMiddleNameEditOEField;
            }
            set {
                this.dependentMiddleNameEditOEField = value;
            }
        }
        
        public bool DependentMiscCurrency1EditOE {
            get {
                return this.dependentMiscCurrency1EditOEField;
            }
            set {
                this.dependentMiscCurrency1EditOEField = value;
            }
        }
        
        public bool DependentMiscCurrency2EditOE {
            get {
                return this.dependentMiscCurrency2EditOEField;
            }
            set {
                this.dependentMiscCurrency2EditOEField = value;
            }
        }
        
        public bool DependentMiscCurrency3EditOE {
            get {
                return this.dependentMiscCurrency3EditOEField;
            }
            set {
                this.dependentMiscCurrency3EditOEField = value;
            }
        }
        
        public bool DependentMiscDate1EditOE {
            get {
                return this.dependentMiscDate1EditOEField;
            }
            set {
                this.dependentMiscDate1EditOEField = value;
            }
        }
        
        public bool DependentMiscDate2EditOE {
            get {
                return this.dependentMiscDate2EditOEField;
            }
            set {
                this.dependentMiscDate2EditOEField = value;
            }
        }
        
        public bool DependentMiscDate3EditOE {
            get {
                return this.dependentMiscDate3EditOEField;
            }
            set {
                this.dependentMiscDate3EditOEField = value;
            }
        }
        
        public bool DependentMiscText1EditOE {
            get {
                return this.dependentMiscText1EditOEField;
            }
            set {
                this.dependentMiscText1EditOEField = value;
            }
        }
        
        public bool DependentMiscText2EditOE {
            get {
                return this.dependentMiscText2EditOEField;
            }
            set {
                this.dependentMiscText2EditOEField = value;
            }
        }
        
        public bool DependentMiscText3EditOE {
            get {
                return this.dependentMiscText3EditOEField;
            }
            set {
                this.dependentMiscText3EditOEField = value;
            }
        }
        
        public bool DependentMiscText4EditOE {
            get {
                return this.dependentMiscText4EditOEField;
            }
            set {
                this.dependentMiscText4EditOEField = value;
            }
        }
        
        public bool DependentMiscText5EditOE {
            get {
                return this.dependentMiscText5EditOEField;
            }
            set {
                this.dependentMiscText5EditOEField = value;
            }
        }
        
        public bool DependentMotherNameEditOE {
            get {
                return this.dependentMotherNameEditOEField;
            }
            set {
                this.dependentMotherNameEditOEField = value;
            }
        }
        
        public bool DependentNationalHealthIDEditOE {
            get {
                return this.dependentNationalHealthIDEditOEField;
            }
            set {
                this.dependentNationalHealthIDEditOEField = value;
            }
        }
        
        public bool DependentNationalIDEditOE {
            get {
                return this.dependentNationalIDEditOEField;
            }
            set {
                this.dependentNationalIDEditOEField = value;
            }
        }
        
        public bool DependentPassportIDEditOE {
            get {
                return this.dependentPassportIDEditOEField;
            }
            set {
                this.dependentPassportIDEditOEField = value;
            }
        }
        
        public bool DependentQMSCOEditOE {
            get {
                return this.dependentQMSCOEditOEField;
            }
            set {
                this.dependentQMSCOEditOEField = value;
            }
        }
        
        public bool DependentSalaryAndFrequencyEditOE {
            get {
                return this.dependentSalaryAndFrequencyEditOEField;
            }
            set {
                this.dependentSalaryAndFrequencyEditOEField = value;
            }
        }
        
        public bool DependentTaxIDEditOE {
            get {
                return this.dependentTaxIDEditOEField;
            }
            set {
                this.dependentTaxIDEditOEField = value;
            }
        }
        
        public bool DependentFullTimeStudentEditOE {
            get {
                return this.dependentFullTimeStudentEditOEField;
            }
            set {
                this.dependentFullTimeStudentEditOEField = value;
            }
        }
        
        public bool DependentResideWithEmployeeEditOE {
            get {
                return this.dependentResideWithEmployeeEditOEField;
            }
            set {
                this.dependentResideWithEmployeeEditOEField = value;
            }
        }
        
        public bool DependentFiscalIDEditOE {
            get {
                return this.dependentFiscalIDEditOEField;
            }
            set {
                this.dependentFiscalIDEditOEField = value;
            }
        }
        
        public bool ManageBankAccountDisplay {
            get {
                return this.manageBankAccountDisplayField;
            }
            set {
                this.manageBankAccountDisplayField = value;
            }
        }
        
        public bool BankNameDisplay {
            get {
                return this.bankNameDisplayField;
            }
            set {
                this.bankNameDisplayField = value;
            }
        }
        
        public bool BankNameRequired {
            get {
                return this.bankNameRequiredField;
            }
            set {
                this.bankNameRequiredField = value;
            }
        }
        
        public bool BankCodeDisplay {
            get {
                return this.bankCodeDisplayField;
            }
            set {
                this.bankCodeDisplayField = value;
            }
        }
        
        public bool BankCodeRequired {
            get {
                return this.bankCodeRequiredField;
            }
            set {
                this.bankCodeRequiredField = value;
            }
        }
        
        public bool BranchNameDisplay {
            get {
                return this.branchNameDisplayField;
            }
            set {
                this.branchNameDisplayField = value;
            }
        }
        
        public bool BranchNameRequired {
            get {
                return this.branchNameRequiredField;
            }
            set {
                this.branchNameRequiredField = value;
            }
        }
        
        public bool BranchCodeDisplay {
            get {
                return this.branchCodeDisplayField;
            }
            set {
                this.branchCodeDisplayField = value;
            }
        }
        
        public bool BranchCodeRequired {
            get {
                return this.branchCodeRequiredField;
            }
            set {
                this.branchCodeRequiredField = value;
            }
        }
        
        public bool BranchDigitDisplay {
            get {
                return this.branchDigitDisplayField;
            }
            set {
                this.branchDigitDisplayField = value;
            }
        }
        
        public bool BranchDigitRequired {
            get {
                return this.branchDigitRequiredField;
            }
            set {
                this.branchDigitRequiredField = value;
            }
        }
        
        public bool BankAccountNumberDisplay {
            get {
                return this.bankAccountNumberDisplayField;
            }
            set {
                this.bankAccountNumberDisplayField = value;
            }
        }
        
        public bool BankAccountNumberRequired {
            get {
                return this.bankAccountNumberRequiredField;
            }
            set {
                this.bankAccountNumberRequiredField = value;
            }
        }
        
        public bool RoutingNumberDisplay {
            get {
                return this.routingNumberDisplayField;
            }
            set {
                this.routingNumberDisplayField = value;
            }
        }
        
        public bool RoutingNumberRequired {
            get {
                return this.routingNumberRequiredField;
            }
            set {
                this.routingNumberRequiredField = value;
            }
        }
        
        public bool AccountTypeDisplay {
            get {
                return this.accountTypeDisplayField;
            }
            set {
                this.accountTypeDisplayField = value;
            }
        }
        
        public bool AccountTypeRequired {
            get {
                return this.accountTypeRequiredField;
            }
            set {
                this.accountTypeRequiredField = value;
            }
        }
        
        public bool AccountDigitDisplay {
            get {
                return this.accountDigitDisplayField;
            }
            set {
                this.accountDigitDisplayField = value;
            }
        }
        
        public bool AccountDigitRequired {
            get {
                return this.accountDigitRequiredField;
            }
            set {
                this.accountDigitRequiredField = value;
            }
        }
        
        public bool AccountNumberValidationRequired {
            get {
                return this.accountNumberValidationRequiredField;
            }
            set {
                this.accountNumberValidationRequiredField = value;
            }
        }
        
        public bool RoutingNumberValidationRequired {
            get {
                return this.routingNumberValidationRequiredField;
            }
            set {
                this.routingNumberValidationRequiredField = value;
            }
        }
        
        public bool CreditCardNumberDisplay {
            get {
                return this.creditCardNumberDisplayField;
            }
            set {
                this.creditCardNumberDisplayField = value;
            }
        }
        
        public bool CreditCardNumberRequired {
            get {
                return this.creditCardNumberRequiredField;
            }
            set {
                this.creditCardNumberRequiredField = value;
            }
        }
        
        public bool CreditTypeDisplay {
            get {
                return this.creditTypeDisplayField;
            }
            set {
                this.creditTypeDisplayField = value;
            }
        }
        
        public bool CreditTypeRequired {
            get {
                return this.creditTypeRequiredField;
            }
            set {
                this.creditTypeRequiredField = value;
            }
        }
        
        public bool CreditCardVerificationCodeDisplay {
            get {
                return this.creditCardVerificationCodeDisplayField;
            }
            set {
                this.creditCardVerificationCodeDisplayField = value;
            }
        }
        
        public bool CreditCardVerificationCodeRequired {
            get {
                return this.creditCardVerificationCodeRequiredField;
            }
            set {
                this.creditCardVerificationCodeRequiredField = value;
            }
        }
        
        public bool CreditCardExpirationDateDisplay {
            get {
                return this.creditCardExpirationDateDisplayField;
            }
            set {
                this.creditCardExpirationDateDisplayField = value;
            }
        }
        
        public bool CreditCardExpirationDateRequired {
            get {
                return this.creditCardExpirationDateRequiredField;
            }
            set {
                this.creditCardExpirationDateRequiredField = value;
            }
        }
        
        public bool BankAccountDisclaimerDisplay {
            get {
                return this.bankAccountDisclaimerDisplayField;
            }
            set {
                this.bankAccountDisclaimerDisplayField = value;
            }
        }
        
        public bool AddBankAccountActionDisplay {
            get {
                return this.addBankAccountActionDisplayField;
            }
            set {
                this.addBankAccountActionDisplayField = value;
            }
        }
        
        public bool RemoveBankAccountActionDisplay {
            get {
                return this.removeBankAccountActionDisplayField;
            }
            set {
                this.removeBankAccountActionDisplayField = value;
            }
        }
        
        public bool EnrolStep1RemoveDependantExpireDateDisplay {
            get {
                return this.enrolStep1RemoveDependantExpireDateDisplayField;
            }
            set {
                this.enrolStep1RemoveDependantExpireDateDisplayField = value;
            }
        }
        
        public bool EnrolStep1RemoveDependantEffectiveDateDisplay {
            get {
                return this.enrolStep1RemoveDependantEffectiveDateDisplayField;
            }
            set {
                this.enrolStep1RemoveDependantEffectiveDateDisplayField = value;
            }
        }
        
        public int DefaultCostFrequency {
            get {
                return this.defaultCostFrequencyField;
            }
            set {
                this.defaultCostFrequencyField = value;
            }
        }
        
        public bool HideDependantTypeForRemoveDependant {
            get {
                return this.hideDependantTypeForRemoveDependantField;
            }
            set {
                this.hideDependantTypeForRemoveDependantField = value;
            }
        }
        
        public bool DependentMaritalStatusRequired {
            get {
                return this.dependentMaritalStatusRequiredField;
            }
            set {
                this.dependentMaritalStatusRequiredField = value;
            }
        }
        
        public bool DependentMaritalStatusDisplay {
            get {
                return this.dependentMaritalStatusDisplayField;
            }
            set {
                this.dependentMaritalStatusDisplayField = value;
            }
        }
        
        public bool DependentMaritalStatusEditDisplay {
            get {
                return this.dependentMaritalStatusEditDisplayField;
            }
            set {
                this.dependentMaritalStatusEditDisplayField = value;
            }
        }
        
        public bool EnableTestEmails {
            get {
                return this.enableTestEmailsField;
            }
            set {
                this.enableTestEmailsField = value;
            }
        }
        
        public string TestEmailAddress {
            get {
                return this.testEmailAddressField;
            }
            set {
                this.testEmailAddressField = value;
            }
        }
        
        public bool ClaimFileExtensionDisplay {
            get {
                return this.claimFileExtensionDisplayField;
            }
            set {
                this.claimFileExtensionDisplayField = value;
            }
        }
        
        public bool ClaimFileMaxSizeDisplay {
            get {
                return this.claimFileMaxSizeDisplayField;
            }
            set {
                this.claimFileMaxSizeDisplayField = value;
            }
        }
        
        public bool ClaimFileMaxCountDisplay {
            get {
                return this.claimFileMaxCountDisplayField;
            }
            set {
                this.claimFileMaxCountDisplayField = value;
            }
        }
        
        public bool ClaimAllocationDisplay {
            get {
                return this.claimAllocationDisplayField;
            }
            set {
                this.claimAllocationDisplayField = value;
            }
        }
        
        public bool ClaimsDisplay {
            get {
                return this.claimsDisplayField;
            }
            set {
                this.claimsDisplayField = value;
            }
        }
        
        public bool ClaimNameDisplay {
            get {
                return this.claimNameDisplayField;
            }
            set {
                this.claimNameDisplayField = value;
            }
        }
        
        public bool ClaimDescriptionDisplay {
            get {
                return this.claimDescriptionDisplayField;
            }
            set {
                this.claimDescriptionDisplayField = value;
            }
        }
        
        public bool ClaimTaxableDisplay {
            get {
                return this.claimTaxableDisplayField;
            }
            set {
                this.claimTaxableDisplayField = value;
            }
        }
        
        public bool ClaimClaimantTypeDisplay {
            get {
                return this.claimClaimantTypeDisplayField;
            }
            set {
                this.claimClaimantTypeDisplayField = value;
            }
        }
        
        public bool ClaimLimitDisplay {
            get {
                return this.claimLimitDisplayField;
            }
            set {
                this.claimLimitDisplayField = value;
            }
        }
        
        public bool ClaimSubmitDescriptionDisplay {
            get {
                return this.claimSubmitDescriptionDisplayField;
            }
            set {
                this.claimSubmitDescriptionDisplayField = value;
            }
        }
        
        public bool ClaimSubmitTaxableDisplay {
            get {
                return this.claimSubmitTaxableDisplayField;
            }
            set {
                this.claimSubmitTaxableDisplayField = value;
            }
        }
        
        public bool ClaimSubmitClaimantTypeDisplay {
            get {
                return this.claimSubmitClaimantTypeDisplayField;
            }
            set {
                this.claimSubmitClaimantTypeDisplayField = value;
            }
        }
        
        public bool ClaimSubmitLimitDisplay {
            get {
                return this.claimSubmitLimitDisplayField;
            }
            set {
                this.claimSubmitLimitDisplayField = value;
            }
        }
        
        public bool ClaimClaimantTypeCPFableFlagDisplay {
            get {
                return this.claimClaimantTypeCPFableFlagDisplayField;
            }
            set {
                this.claimClaimantTypeCPFableFlagDisplayField = value;
            }
        }
        
        public bool EnrolStep3FundedCoverDisplay {
            get {
                return this.enrolStep3FundedCoverDisplayField;
            }
            set {
                this.enrolStep3FundedCoverDisplayField = value;
            }
        }
        
        public bool EnrolStep3YourChoiceDisplay {
            get {
                return this.enrolStep3YourChoiceDisplayField;
            }
            set {
                this.enrolStep3YourChoiceDisplayField = value;
            }
        }
        
        public bool EnrolStep3FundedDisplay {
            get {
                return this.enrolStep3FundedDisplayField;
            }
            set {
                this.enrolStep3FundedDisplayField = value;
            }
        }
        
        public bool EnrolStep3YourCostDisplay {
            get {
                return this.enrolStep3YourCostDisplayField;
            }
            set {
                this.enrolStep3YourCostDisplayField = value;
            }
        }
        
        public bool EnrolStep3TotalEmployeeCostDisplay {
            get {
                return this.enrolStep3TotalEmployeeCostDisplayField;
            }
            set {
                this.enrolStep3TotalEmployeeCostDisplayField = value;
            }
        }
        
        public bool EnrolStep3CreditColDisplay {
            get {
                return this.enrolStep3CreditColDisplayField;
            }
            set {
                this.enrolStep3CreditColDisplayField = value;
            }
        }
        
        public bool EnrolStep3FlexPointsColDisplay {
            get {
                return this.enrolStep3FlexPointsColDisplayField;
            }
            set {
                this.enrolStep3FlexPointsColDisplayField = value;
            }
        }
        
        public bool EnrolStep3AddingItUpDisplay {
            get {
                return this.enrolStep3AddingItUpDisplayField;
            }
            set {
                this.enrolStep3AddingItUpDisplayField = value;
            }
        }
        
        public bool EnrolStep3CostToYouWidgetDisplay {
            get {
                return this.enrolStep3CostToYouWidgetDisplayField;
            }
            set {
                this.enrolStep3CostToYouWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3PayslipModelerWidgetDisplay {
            get {
                return this.enrolStep3PayslipModelerWidgetDisplayField;
            }
            set {
                this.enrolStep3PayslipModelerWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3CreditSummaryWidgetDisplay {
            get {
                return this.enrolStep3CreditSummaryWidgetDisplayField;
            }
            set {
                this.enrolStep3CreditSummaryWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3ResidualCashWidgetDisplay {
            get {
                return this.enrolStep3ResidualCashWidgetDisplayField;
            }
            set {
                this.enrolStep3ResidualCashWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3FSAWidgetDisplay {
            get {
                return this.enrolStep3FSAWidgetDisplayField;
            }
            set {
                this.enrolStep3FSAWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3FlexPointSummaryWidgetDisplay {
            get {
                return this.enrolStep3FlexPointSummaryWidgetDisplayField;
            }
            set {
                this.enrolStep3FlexPointSummaryWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3MaximumDeductionCapacityWidgetDisplay {
            get {
                return this.enrolStep3MaximumDeductionCapacityWidgetDisplayField;
            }
            set {
                this.enrolStep3MaximumDeductionCapacityWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep3AllowanceSummaryWidgetDisplay {
            get {
                return this.enrolStep3AllowanceSummaryWidgetDisplayField;
            }
            set {
                this.enrolStep3AllowanceSummaryWidgetDisplayField = value;
            }
        }
        
        public bool AddingUpTableFundingItemDisplay {
            get {
                return this.addingUpTableFundingItemDisplayField;
            }
            set {
                this.addingUpTableFundingItemDisplayField = value;
            }
        }
        
        public bool PayslipWidgetFundingItemDisplay {
            get {
                return this.payslipWidgetFundingItemDisplayField;
            }
            set {
                this.payslipWidgetFundingItemDisplayField = value;
            }
        }
        
        public bool ResCashWidgetFundingItemDisplay {
            get {
                return this.resCashWidgetFundingItemDisplayField;
            }
            set {
                this.resCashWidgetFundingItemDisplayField = value;
            }
        }
        
        public int AddingUpTableFundingItemDisplayType {
            get {
                return this.addingUpTableFundingItemDisplayTypeField;
            }
            set {
                this.addingUpTableFundingItemDisplayTypeField = value;
            }
        }
        
        public int PayslipWidgetFundingItemDisplayType {
            get {
                return this.payslipWidgetFundingItemDisplayTypeField;
            }
            set {
                this.payslipWidgetFundingItemDisplayTypeField = value;
            }
        }
        
        public int ResCashWidgetFundingItemDisplayType {
            get {
                return this.resCashWidgetFundingItemDisplayTypeField;
            }
            set {
                this.resCashWidgetFundingItemDisplayTypeField = value;
            }
        }
        
        public bool EOIElectionOnCostToYouWidgetDisplay {
            get {
                return this.eOIElectionOnCostToYouWidgetDisplayField;
            }
            set {
                this.eOIElectionOnCostToYouWidgetDisplayField = value;
            }
        }
        
        public bool ClientShowEnrollerEventName {
            get {
                return this.clientShowEnrollerEventNameField;
            }
            set {
                this.clientShowEnrollerEventNameField = value;
            }
        }
        
        public bool MEEEnabled {
            get {
                return this.mEEEnabledField;
            }
            set {
                this.mEEEnabledField = value;
            }
        }
        
        public bool EnrolStep2CostToYouNetCostDisplay {
            get {
                return this.enrolStep2CostToYouNetCostDisplayField;
            }
            set {
                this.enrolStep2CostToYouNetCostDisplayField = value;
            }
        }
        
        public bool EnrolStep3NetCostDisplay {
            get {
                return this.enrolStep3NetCostDisplayField;
            }
            set {
                this.enrolStep3NetCostDisplayField = value;
            }
        }
        
        public bool ClaimIndividualBalanceDisplay {
            get {
                return this.claimIndividualBalanceDisplayField;
            }
            set {
                this.claimIndividualBalanceDisplayField = value;
            }
        }
        
        public bool EnrolStep2LineSetEOIDisplay {
            get {
                return this.enrolStep2LineSetEOIDisplayField;
            }
            set {
                this.enrolStep2LineSetEOIDisplayField = value;
            }
        }
        
        public bool EnrolStep2DefinedContributionDisplay {
            get {
                return this.enrolStep2DefinedContributionDisplayField;
            }
            set {
                this.enrolStep2DefinedContributionDisplayField = value;
            }
        }
        
        public bool EnrolStep2PrePostTaxBreakoutDisplay {
            get {
                return this.enrolStep2PrePostTaxBreakoutDisplayField;
            }
            set {
                this.enrolStep2PrePostTaxBreakoutDisplayField = value;
            }
        }
        
        public bool EnrolStep2PrePostTaxCostDisplay {
            get {
                return this.enrolStep2PrePostTaxCostDisplayField;
            }
            set {
                this.enrolStep2PrePostTaxCostDisplayField = value;
            }
        }
        
        public bool EnrolStep3PrePostTaxDisplay {
            get {
                return this.enrolStep3PrePostTaxDisplayField;
            }
            set {
                this.enrolStep3PrePostTaxDisplayField = value;
            }
        }
        
        public bool EnrolStep3TotalCostDisplay {
            get {
                return this.enrolStep3TotalCostDisplayField;
            }
            set {
                this.enrolStep3TotalCostDisplayField = value;
            }
        }
        
        public bool EnrolStep3MarketValueDisplay {
            get {
                return this.enrolStep3MarketValueDisplayField;
            }
            set {
                this.enrolStep3MarketValueDisplayField = value;
            }
        }
        
        public bool CDNInjectionEnabled {
            get {
                return this.cDNInjectionEnabledField;
            }
            set {
                this.cDNInjectionEnabledField = value;
            }
        }
        
        public string CDNInjectionCDNDomain {
            get {
                return this.cDNInjectionCDNDomainField;
            }
            set {
                this.cDNInjectionCDNDomainField = value;
            }
        }
        
        public string CDNInjectionCDNHostNames {
            get {
                return this.cDNInjectionCDNHostNamesField;
            }
            set {
                this.cDNInjectionCDNHostNamesField = value;
            }
        }
        
        public string CDNInjectionExcludePaths {
            get {
                return this.cDNInjectionExcludePathsField;
            }
            set {
                this.cDNInjectionExcludePathsField = value;
            }
        }
        
        public string CDNInjectionFileExtToMatch {
            get {
                return this.cDNInjectionFileExtToMatchField;
            }
            set {
                this.cDNInjectionFileExtToMatchField = value;
            }
        }
        
        public string CDNInjectionMatchPath {
            get {
                return this.cDNInjectionMatchPathField;
            }
            set {
                this.cDNInjectionMatchPathField = value;
            }
        }
        
        public bool CDNInjectionForceSSL {
            get {
                return this.cDNInjectionForceSSLField;
            }
            set {
                this.cDNInjectionForceSSLField = value;
            }
        }
        
        public bool EnrolStep2FuturePayslipDisplay {
            get {
                return this.enrolStep2FuturePayslipDisplayField;
            }
            set {
                this.enrolStep2FuturePayslipDisplayField = value;
            }
        }
        
        public bool DependentFullNameDisplay {
            get {
                return this.dependentFullNameDisplayField;
            }
            set {
                this.dependentFullNameDisplayField = value;
            }
        }
        
        public bool HideUnfundedLabel {
            get {
                return this.hideUnfundedLabelField;
            }
            set {
                this.hideUnfundedLabelField = value;
            }
        }
        
        public bool EnrolStep3BYOCostSummaryHeaderDisplay {
            get {
                return this.enrolStep3BYOCostSummaryHeaderDisplayField;
            }
            set {
                this.enrolStep3BYOCostSummaryHeaderDisplayField = value;
            }
        }
        
        public bool EnrolStep3BYOCostSummaryFooterDisplay {
            get {
                return this.enrolStep3BYOCostSummaryFooterDisplayField;
            }
            set {
                this.enrolStep3BYOCostSummaryFooterDisplayField = value;
            }
        }
        
        public string UserGreetingFormat {
            get {
                return this.userGreetingFormatField;
            }
            set {
                this.userGreetingFormatField = value;
            }
        }
        
        public bool EnrolStep2AllowanceSummaryWidgetDisplay {
            get {
                return this.enrolStep2AllowanceSummaryWidgetDisplayField;
            }
            set {
                this.enrolStep2AllowanceSummaryWidgetDisplayField = value;
            }
        }
        
        public bool EnrolStep2CashbackLineInCostToYouDisplay {
            get {
                return this.enrolStep2CashbackLineInCostToYouDisplayField;
            }
            set {
                this.enrolStep2CashbackLineInCostToYouDisplayField = value;
            }
        }
        
        public bool EnrolStep2CollectDependentsDOBDisplay {
            get {
                return this.enrolStep2CollectDependentsDOBDisplayField;
            }
            set {
                this.enrolStep2CollectDependentsDOBDisplayField = value;
            }
        }
        
        public bool EnrolStep2SelectMoreBenefitsButtonDisplay {
            get {
                return this.enrolStep2SelectMoreBenefitsButtonDisplayField;
            }
            set {
                this.enrolStep2SelectMoreBenefitsButtonDisplayField = value;
            }
        }
        
        public bool DisplayTieredVolumeEECostExclFunding {
            get {
                return this.displayTieredVolumeEECostExclFundingField;
            }
            set {
                this.displayTieredVolumeEECostExclFundingField = value;
            }
        }
        
        public bool FlexPointDetailDisplayEnabled {
            get {
                return this.flexPointDetailDisplayEnabledField;
            }
            set {
                this.flexPointDetailDisplayEnabledField = value;
            }
        }
        
        public bool SubmittedDateDisplay {
            get {
                return this.submittedDateDisplayField;
            }
            set {
                this.submittedDateDisplayField = value;
            }
        }
        
        public bool SignatureLineDisplay {
            get {
                return this.signatureLineDisplayField;
            }
            set {
                this.signatureLineDisplayField = value;
            }
        }
        
        public bool TermsEnabled {
            get {
                return this.termsEnabledField;
            }
            set {
                this.termsEnabledField = value;
            }
        }
        
        public bool ShowTermsAndCondsEveryTimeLoginEnabled {
            get {
                return this.showTermsAndCondsEveryTimeLoginEnabledField;
            }
            set {
                this.showTermsAndCondsEveryTimeLoginEnabledField = value;
            }
        }
        
        public bool ImpersonationCheckTermsAndCondsEnabled {
            get {
                return this.impersonationCheckTermsAndCondsEnabledField;
            }
            set {
                this.impersonationCheckTermsAndCondsEnabledField = value;
            }
        }
        
        public bool MarketingPreferenceEnabled {
            get {
                return this.marketingPreferenceEnabledField;
            }
            set {
                this.marketingPreferenceEnabledField = value;
            }
        }
        
        public bool LoginChallengeEnabled {
            get {
                return this.loginChallengeEnabledField;
            }
            set {
                this.loginChallengeEnabledField = value;
            }
        }
        
        public bool TermOfAuthorizationInEnrollCompleteDisplay {
            get {
                return this.termOfAuthorizationInEnrollCompleteDisplayField;
            }
            set {
                this.termOfAuthorizationInEnrollCompleteDisplayField = value;
            }
        }
        
        public bool EnrolStep2FlexPointRangeDisplay {
            get {
                return this.enrolStep2FlexPointRangeDisplayField;
            }
            set {
                this.enrolStep2FlexPointRangeDisplayField = value;
            }
        }
        
        public bool EmployeePayslipItemTypesEnabled {
            get {
                return this.employeePayslipItemTypesEnabledField;
            }
            set {
                this.employeePayslipItemTypesEnabledField = value;
            }
        }
        
        public bool EnrolStep2MarketValueDisplay {
            get {
                return this.enrolStep2MarketValueDisplayField;
            }
            set {
                this.enrolStep2MarketValueDisplayField = value;
            }
        }
        
        public bool ProfileDependantInfoDisplay {
            get {
                return this.profileDependantInfoDisplayField;
            }
            set {
                this.profileDependantInfoDisplayField = value;
            }
        }
        
        public bool EnrolStep3FutureCostInFooterDisplay {
            get {
                return this.enrolStep3FutureCostInFooterDisplayField;
            }
            set {
                this.enrolStep3FutureCostInFooterDisplayField = value;
            }
        }
        
        public bool EnrolStep3FutureAddingItUpDisplay {
            get {
                return this.enrolStep3FutureAddingItUpDisplayField;
            }
            set {
                this.enrolStep3FutureAddingItUpDisplayField = value;
            }
        }
        
        public bool EnrolStep3ERCostBreakdownForEOIDisplay {
            get {
                return this.enrolStep3ERCostBreakdownForEOIDisplayField;
            }
            set {
                this.enrolStep3ERCostBreakdownForEOIDisplayField = value;
            }
        }
        
        public bool PasswordReSetCAPTCHAEnabled {
            get {
                return this.passwordReSetCAPTCHAEnabledField;
            }
            set {
                this.passwordReSetCAPTCHAEnabledField = value;
            }
        }
        
        public bool UIStringByRoleEnabled {
            get {
                return this.uIStringByRoleEnabledField;
            }
            set {
                this.uIStringByRoleEnabledField = value;
            }
        }
        
        public bool ShowCurrencyOnResCashPayslipWidgets {
            get {
                return this.showCurrencyOnResCashPayslipWidgetsField;
            }
            set {
                this.showCurrencyOnResCashPayslipWidgetsField = value;
            }
        }
        
        public bool SelfRegistrationEnabled {
            get {
                return this.selfRegistrationEnabledField;
            }
            set {
                this.selfRegistrationEnabledField = value;
            }
        }
        
        public string AccountRegistrationFormID {
            get {
                return this.accountRegistrationFormIDField;
            }
            set {
                this.accountRegistrationFormIDField = value;
            }
        }
        
        public bool ProfileEmployeeMaritalStatusDisplay {
            get {
                return this.profileEmployeeMaritalStatusDisplayField;
            }
            set {
                this.profileEmployeeMaritalStatusDisplayField = value;
            }
        }
        
        public bool ProfileEmployeeMaritalStatusEditOE {
            get {
                return this.profileEmployeeMaritalStatusEditOEField;
            }
            set {
                this.profileEmployeeMaritalStatusEditOEField = value;
            }
        }
        
        public bool EnrolStep1EmployeeMaritalStatusDisplay {
            get {
                return this.enrolStep1EmployeeMaritalStatusDisplayField;
            }
            set {
                this.enrolStep1EmployeeMaritalStatusDisplayField = value;
            }
        }
        
        public bool EnrolStep1EmployeeMaritalStatusEditOE {
            get {
                return this.enrolStep1EmployeeMaritalStatusEditOEField;
            }
            set {
                this.enrolStep1EmployeeMaritalStatusEditOEField = value;
            }
        }
        
        public bool FSAStatementLimitBalanceByPersonDisplay {
            get {
                return this.fSAStatementLimitBalanceByPersonDisplayField;
            }
            set {
                this.fSAStatementLimitBalanceByPersonDisplayField = value;
            }
        }
        
        public bool EmailCaptureEnabled {
            get {
                return this.emailCaptureEnabledField;
            }
            set {
                this.emailCaptureEnabledField = value;
            }
        }

        public bool ForceEmailCapture {
            get {
                return this.forceEmailCaptureField;
            }
            set {
                this.forceEmailCaptureField = value;
            }
        }

        public bool MarketingPreferenceEmailDefault {
            get {
                return this.marketingPreferenceEmailDefaultField;
            }
            set {
                this.marketingPreferenceEmailDefaultField = value;
            }
        }
        
        public bool MarketingPreferencePostDefault {
            get {
                return this.marketingPreferencePostDefaultField;
            }
            set {
                this.marketingPreferencePostDefaultField = value;
            }
        }
        
        public bool MarketingPreferencePhoneDefault {
            get {
                return this.marketingPreferencePhoneDefaultField;
            }
            set {
                this.marketingPreferencePhoneDefaultField = value;
            }
        }
        
        public bool EnrolStep2HideEmployeeCost {
            get {
                return this.enrolStep2HideEmployeeCostField;
            }
            set {
                this.enrolStep2HideEmployeeCostField = value;
            }
        }
        
        public bool EnrolStep2HideElectedCoverage {
            get {
                return this.enrolStep2HideElectedCoverageField;
            }
            set {
                this.enrolStep2HideElectedCoverageField = value;
            }
        }
        
        public bool EnrolStep2DisplayDuplicateBackandFinishedbuttonsBottom {
            get {
                return this.enrolStep2DisplayDuplicateBackandFinishedbuttonsBottomField;
            }
            set {
                this.enrolStep2DisplayDuplicateBackandFinishedbuttonsBottomField = value;
            }
        }
        
        public bool EnrolStep2DisplayAlternateLineSetEnrollment {
            get {
                return this.enrolStep2DisplayAlternateLineSetEnrollmentField;
            }
            set {
                this.enrolStep2DisplayAlternateLineSetEnrollmentField = value;
            }
        }
        
        public bool EnrolStep3ShowEmployeeDemographicSection {
            get {
                return this.enrolStep3ShowEmployeeDemographicSectionField;
            }
            set {
                this.enrolStep3ShowEmployeeDemographicSectionField = value;
            }
        }
        
        public bool EnrolStep2HideNonFundedOnDefinedContribution {
            get {
                return this.enrolStep2HideNonFundedOnDefinedContributionField;
            }
            set {
                this.enrolStep2HideNonFundedOnDefinedContributionField = value;
            }
        }
        
        public bool OverspentCreditDisplay {
            get {
                return this.overspentCreditDisplayField;
            }
            set {
                this.overspentCreditDisplayField = value;
            }
        }
        
        public string LogoImagePath {
            get {
                return this.logoImagePathField;
            }
            set {
                this.logoImagePathField = value;
            }
        }
        
        public string HomePagePath {
            get {
                return this.homePagePathField;
            }
            set {
                this.homePagePathField = value;
            }
        }
        
        public bool OverrideCurrencySetting {
            get {
                return this.overrideCurrencySettingField;
            }
            set {
                this.overrideCurrencySettingField = value;
            }
        }
        
        public bool EnrolStep3ProratedCostDisplay {
            get {
                return this.enrolStep3ProratedCostDisplayField;
            }
            set {
                this.enrolStep3ProratedCostDisplayField = value;
            }
        }
        
        public bool EnrolStep3ProratedCreditDisplay {
            get {
                return this.enrolStep3ProratedCreditDisplayField;
            }
            set {
                this.enrolStep3ProratedCreditDisplayField = value;
            }
        }
        
        public bool EnrolStep2AddingItUpDisplay {
            get {
                return this.enrolStep2AddingItUpDisplayField;
            }
            set {
                this.enrolStep2AddingItUpDisplayField = value;
            }
        }
        
        public bool EnrolStep2FutureAddingItUpDisplay {
            get {
                return this.enrolStep2FutureAddingItUpDisplayField;
            }
            set {
                this.enrolStep2FutureAddingItUpDisplayField = value;
            }
        }
        
        public bool EnrolStep3CoverageEffectiveDateDisplay {
            get {
                return this.enrolStep3CoverageEffectiveDateDisplayField;
            }
            set {
                this.enrolStep3CoverageEffectiveDateDisplayField = value;
            }
        }
        
        public bool EnrolStep3CoverageExpirationDateDisplay {
            get {
                return this.enrolStep3CoverageExpirationDateDisplayField;
            }
            set {
                this.enrolStep3CoverageExpirationDateDisplayField = value;
            }
        }
        
        public bool ShowSelfRegistrationKeyIdentifierFieldValue {
            get {
                return this.showSelfRegistrationKeyIdentifierFieldValueField;
            }
            set {
                this.showSelfRegistrationKeyIdentifierFieldValueField = value;
            }
        }
        
        public bool ShowSelfRegistrationAllFieldsOnOnePage {
            get {
                return this.showSelfRegistrationAllFieldsOnOnePageField;
            }
            set {
                this.showSelfRegistrationAllFieldsOnOnePageField = value;
            }
        }
        
        public bool IsForgotUserNameEnabled {
            get {
                return this.isForgotUserNameEnabledField;
            }
            set {
                this.isForgotUserNameEnabledField = value;
            }
        }
        
        public bool HideMathematicalSymbols {
            get {
                return this.hideMathematicalSymbolsField;
            }
            set {
                this.hideMathematicalSymbolsField = value;
            }
        }
    }
}
