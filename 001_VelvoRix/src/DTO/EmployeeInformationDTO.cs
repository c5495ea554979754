/*
 * Describes one employee's record as a flat TrackedDTO property bag covering identity, home and
 * work contact details, employment and pay data, organisation placement, manager details, flags
 * and pension fields. Dates such as DOB, DateOfHire and TimeWarpDate are plain strings, so any
 * parsing happens outside this class. Money and hour figures are mostly nullable doubles, letting
 * null stay distinct from zero.
 */
namespace VelvoRix.DTO
{
    public class EmployeeInformationDTO : TrackedDTO
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string LastName2 { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public string GovernmentID { get; set; }
        public string EmployeeID { get; set; }
        public string EmployeeNumberID { get; set; }
        public string PayrollID { get; set; }
        /// <summary>
        /// Home address has three lines plus a building number; the work address starting at
        /// WorkAddress1 has only two lines.
        /// </summary>
        public string HomeAddress1 { get; set; }
        public string HomeAddress2 { get; set; }
        public string HomeAddress3 { get; set; }
        public string HomeBuildingNumber { get; set; }
        public string HomeCity { get; set; }
        public string HomeCountry { get; set; }
        public string HomePostalCode { get; set; }
        public string HomePhone { get; set; }
        public string PersonalEmail { get; set; }
        public string WorkAddress1 { get; set; }
        public string WorkAddress2 { get; set; }
        public string WorkBuildingNumber { get; set; }
        public string WorkCity { get; set; }
        public string WorkCountry { get; set; }
        public string WorkPostalCode { get; set; }
        public string WorkPhone { get; set; }
        public string WorkEmail { get; set; }
        public string DateOfHire { get; set; }
        public string JobStatus { get; set; }
        public double? WeeklyHours { get; set; }
        public string EmploymentStatus { get; set; }
        public string PayType { get; set; }
        public string PayRollGroup { get; set; }
        /// <summary>
        /// The amount is a nullable double with its frequency and currency symbol in separate
        /// strings; nothing here formats it.
        /// </summary>
        public double? SalaryBaseAmount { get; set; }
        public string SalaryBaseFrequency { get; set; }
        public string SalaryBaseCurrencySymbol { get; set; }
        /// <summary>
        /// BonusAmount is a string, unlike the numeric salary fields, so it cannot be added to them
        /// without parsing.
        /// </summary>
        public string BonusAmount { get; set; }
        public string BonusFrequency { get; set; }
        public double? HolidayEntitlementDays { get; set; }
        public double? HolidayEntitlementHours { get; set; }
        public string MaritalStatus { get; set; }
        public string JobLevel { get; set; }
        public string Department { get; set; }
        public string OrganizationalTitle { get; set; }
        public string CostCenter { get; set; }
        public double? PensionSalaryAmount { get; set; }
        /// <summary>
        /// ReferenceSalaryAmount is a string while PensionSalaryAmount above is a nullable double.
        /// </summary>
        public string ReferenceSalaryAmount { get; set; }
        /// <summary>
        /// The five MiscCompensation slots are independent nullable doubles with no labels or
        /// totals in this class.
        /// </summary>
        public double? MiscCompensation1 { get; set; }
        public double? MiscCompensation2 { get; set; }
        public double? MiscCompensation3 { get; set; }
        public double? MiscCompensation4 { get; set; }
        public double? MiscCompensation5 { get; set; }
        public string LifeStage { get; set; }
        public string PayRollFrequency { get; set; }
        public string PreferredName { get; set; }
        public string PreferredCulture { get; set; }
        /// <summary>
        /// IsMedicareEligible is nullable, but IsSmoker, IsDisabled and IsVeteran are plain bools
        /// that read false when unset.
        /// </summary>
        public bool? IsMedicareEligible { get; set; }
        public bool IsSmoker { get; set; }
        public bool IsDisabled { get; set; }
        public bool IsVeteran { get; set; }
        public string HomeStateProvince { get; set; }
        public string WorkStateProvince { get; set; }
        public bool CanLogin { get; set; }
        /// <summary>
        /// Keep the Affliation spelling when referring to these two properties; renaming them
        /// changes the member names any name-based mapping relies on.
        /// </summary>
        public string RegionalAffliationName { get; set; }
        public string RegionalAffliationCode { get; set; }
        /// <summary>
        /// Inactive, Ghost and CanLogin are independent flags; nothing here enforces a combination
        /// among them.
        /// </summary>
        public bool Inactive { get; set; }
        public bool Ghost { get; set; }
        public string Title { get; set; }
        public string MiddleName { get; set; }
        public string CitizenshipCountry { get; set; }
        public string ManagerID { get; set; }
        public string ManagerName { get; set; }
        public string ManagerEmailAddress { get; set; }
        public bool IsPensionSchemeMember { get; set; }
        public bool IsFlexEligible { get; set; }
        public string Division { get; set; }
        public string PensionCode { get; set; }
        public string LegalName { get; set; }
        public string PassportID { get; set; }
        public string TaxID { get; set; }
        public string JobType { get; set; }
        public string OperatingUnit { get; set; }
        public string Company { get; set; }
        public bool PasswordResetViaPaper { get; set; }
        public string PensionMembershipNumber { get; set; }
        public string TimeWarpDate { get; set; }
        public string EmployeeType { get; set; }
        public string Parent_RecordID { get; set; }
    }
}
