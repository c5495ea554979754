using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// A spending account with its balance, accruals and benefits.
    /// </summary>
    public class EmployeeSpendingAccountDTO : TrackedDTO
    {
        public string Name { get; set; }   //FSA Name
        public string SpendingAccountType { get; set; }   //FSA Spending Account Type
        /// <summary>
        /// Nullable, so sorting by it must handle accounts with no order.
        /// </summary>
        public int? SpendingAccountDisplayOrder { get; set; }   //Flex Spending Account Display Order
        public bool CanQuickClaim { get; set; }   //Can Quick Claim for FSA
        public string EmployeeRelationship_RecordID { get; set; }   //Employee Relationship Id
        public int?  LookupRelationshipType_RecordID { get; set; }   //Lookup Relationship Type Id
        /// <summary>
        /// May be null when no balance was returned.
        /// </summary>
        public EmployeeSpendingAccountBalanceDTO EmployeeSpendingAccountBalance { get; set; }   //Employee Spending Account Balance
        public List<EmployeeSpendingAccountAccrualDTO> EmployeeSpendingAccountAccruals { get; set; }   
        public List<EmployeeSpendingAccountBenefitDTO> EmployeeSpendingAccountBenefits { get; set; }   
        public string Parent_RecordID { get; set; }   
    }
}
