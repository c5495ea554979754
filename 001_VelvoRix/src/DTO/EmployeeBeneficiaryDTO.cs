/*
 * Describes one beneficiary as a flat TrackedDTO property bag with the same field names as
 * DependentDTO, minus that class's marital-status ID and national-ID-type name.
 */
namespace VelvoRix.DTO
{
    public class EmployeeBeneficiaryDTO : TrackedDTO
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string LastName2 { get; set; }
        public string NationalID { get; set; }
        public string RelationshipType_Name { get; set; }
        public string EmployeeRelationshipType_Name { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// DOB, RecordEffective, DOM and DateOfDivorce are kept as strings; no format is enforced
        /// here.
        /// </summary>
        public string DOB { get; set; }
        public bool IsFullTimeStudent { get; set; }
        public bool ResidesWithEmployee { get; set; }
        /// <summary>
        /// Unlike DependentDTO, these three plan flags are plain bools, so an unset value reads as
        /// false rather than null.
        /// </summary>
        public bool IsEligibleForPlan { get; set; }
        public bool IsCurrentlyCoveredForPlan { get; set; }
        public bool CanBeRemovedFromCoverage { get; set; }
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
        /// IsCovered and FinancialDependant are nullable here but plain bools in DependentDTO, so
        /// copying from here to there must decide what null becomes.
        /// </summary>
        public bool? IsCovered { get; set; }
        public string FiscalID { get; set; }
        /// <summary>
        /// DisabilityPercent is an int here and a double in DependentDTO, so 12.5 coming from a
        /// dependent needs an explicit cast and becomes 12.
        /// </summary>
        public int DisabilityPercent { get; set; }
        public bool? FinancialDependant { get; set; }
        public string Parent_RecordID { get; set; }
    }
}
