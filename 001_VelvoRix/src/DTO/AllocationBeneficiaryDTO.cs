namespace VelvoRix.DTO
{
    /// <summary>
    /// A beneficiary's share of a line. BeneficiaryType: 1 = primary, 2 = contingent.
    /// </summary>
    public class AllocationBeneficiaryDTO
    {
        public int BeneficiaryType { get; set; }
        public string BeneficiaryName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public double AllocationPercentage { get; set; }
    }
}
