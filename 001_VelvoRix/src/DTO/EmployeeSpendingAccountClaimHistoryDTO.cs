using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// A spending account as shown in claim history, grouping its claim records.
    /// </summary>
    public class EmployeeSpendingAccountClaimHistoryDTO : TrackedDTO
    {
        public string Name { get; set; }   //Spending Account Name
        public string SpendingAccountType { get; set; }   //    Spending Account Type
        public string EmployeeRelationship_RecordID { get; set; }   //Employee Relationship Id
        public int? LookupRelationshipType_RecordID { get; set; }   //Lookup Relationship Type Id
        public EmployeeSpendingAccountBalanceDTO EmployeeSpendingAccountBalance { get; set; }   //Employee Spending Account Balance
        /// <summary>
        /// May be null or empty for accounts with no claims.
        /// </summary>
        public List<EmployeeClaimRecordDTO> EmployeeClaimRecords { get; set; }   
        public int? SpendingAccountDisplayOrder { get; set; }   //Flex Spending Account Display Order
        public string Parent_RecordID { get; set; }   
    }
}
