/*
 * Describes one dependent as a flat TrackedDTO property bag: identifiers, relationship names,
 * dates kept as strings, home address, eligibility and coverage flags, and salary details. It
 * closely mirrors EmployeeBeneficiaryDTO, but several shared fields differ in type, so values need
 * conversion when copied across.
 */
namespace VelvoRix.DTO
{
    public class DependentDTO : TrackedDTO
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string LastName2 { get; set; }
        public string NationalID { get; set; }
        public string RelationshipType_Name { get; set; }
        public string EmployeeRelationshipType_Name { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public bool IsFullTimeStudent { get; set; }
        public bool ResidesWithEmployee { get; set; }
        /// <summary>
        /// These three plan flags are nullable, so null stays distinct from false; in
        /// EmployeeBeneficiaryDTO the same names are plain bools.
        /// </summary>
        public bool? IsEligibleForPlan { get; set; }
        public bool? IsCurrentlyCoveredForPlan { get; set; }
        public bool? CanBeRemovedFromCoverage { get; set; }
        public string RecordEffective { get; set; }
        public string HomeAddress1 { get; set; }
        public string HomeAddress2 { get; set; }
        public string HomeAddress3 { get; set; }
        public string HomeCity { get; set; }
        public string HomeStateProvince { get; set; }
        public string HomePostalCode { get; set; }
        public string HomeCountry { get; set; }
        public string DOM { get; set; }
        public string DateOfDivorce { get; set; }
        public bool? IsMedicareEligible { get; set; }
        public bool? IsSmoker { get; set; }
        public bool? IsDisabled { get; set; }
        public bool? IsEmployed { get; set; }
        public bool? QMCSO { get; set; }
        public bool? IsAddressHidden { get; set; }
        public bool? IsChildOfDomesticPartner { get; set; }
        public string LookUpState_Name { get; set; }
        public string LegalName { get; set; }
        public string PassportID { get; set; }
        public string TaxID { get; set; }
        public double? Salary { get; set; }
        public string SalaryFrequency_Name { get; set; }
        public string SalaryCurrency_Symbol { get; set; }
        public string CitizenCountry { get; set; }
        public bool? IsTaxDependent { get; set; }
        public string NationalHealthID { get; set; }
        public string BirthStatementID { get; set; }
        /// <summary>
        /// IsCovered and FinancialDependant are plain bools here but nullable in
        /// EmployeeBeneficiaryDTO.
        /// </summary>
        public bool IsCovered { get; set; }
        public string FiscalID { get; set; }
        /// <summary>
        /// DisabilityPercent is a double here but an int in EmployeeBeneficiaryDTO, so 12.5 needs
        /// an explicit cast there and becomes 12.
        /// </summary>
        public double DisabilityPercent { get; set; }
        public bool FinancialDependant { get; set; }
        public string Parent_RecordID { get; set; }
        /// <summary>
        /// Neither this ID nor LookupNationalIDType_Name has a counterpart in
        /// EmployeeBeneficiaryDTO.
        /// </summary>
        public int LookupMaritalStatus_RecordID { get; set; }
        public string LookupNationalIDType_Name { get; set; }
    }
}
