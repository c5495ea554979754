namespace VelvoRix.DTO
{
    /// <summary>
    /// A named claim limit attached to a spending account benefit.
    /// </summary>
    public class EmployeeSpendingAccountBenefitClaimLimitDTO : TrackedDTO
    {
        public string Name { get; set; }   //Benefit Claim Limit Name
    }
}
