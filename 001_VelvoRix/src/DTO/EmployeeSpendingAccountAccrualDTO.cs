namespace VelvoRix.DTO
{
    /// <summary>
    /// One credit line that feeds a spending account balance.
    /// </summary>
    public class EmployeeSpendingAccountAccrualDTO : TrackedDTO
    {
        /// <summary>
        /// The type ID is a string while the subtype ID is an int. They are separate lookup keys.
        /// </summary>
        public string AccrualType_RecordID { get; set; }   //Lookup Id for Spending Account Accrual
        public int AccrualSubType_RecordID { get; set; }   //Lookup Id for Spending Account Accrual Sub-type
        public string AccrualType { get; set; }   //Spending Account Accrual Type
        public int CreditType { get; set; }   //Spending Account Accrual Credit Type
        /// <summary>
        /// When IsUnlimitedAmount is true, read the amount as having no cap whatever value it
        /// holds.
        /// </summary>
        public double Amount { get; set; }   //Accrual Amount
        public string AmountString { get; set; } //Accrual Amount String
        public bool IsUnlimitedAmount { get; set; }   //Is Unlimited Accrual Amount
        public string Parent_RecordID { get; set; } // Parent spending account id
    }
}
