using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// A computed snapshot of a spending account. All amounts come from the server, and this class
    /// does not check that totals equal the sum of their parts.
    /// </summary>
    public class EmployeeSpendingAccountBalanceDTO : TrackedDTO
    {
        /// <summary>
        /// Amounts are non-nullable doubles, so a missing value reads as 0.
        /// </summary>
        public double InitialBalance { get; set; }  //Initial FSA Balance
        public double SpentClaims { get; set; }   //Spent Claim Balance
        public double PendingClaims { get; set; }   //Pending Claim Balance
        public double TotalClaims { get; set; }   //Total Claim Balance
        public double RelativeClaims { get; set; }   //Relative Claim Balance
        public double SpentElections { get; set; }   //Spent Election Balance
        public double PendingElections { get; set; }   //Pending Election Balance
        public double EOIElectionBalance { get; set; }   //Election Balance Off of EOI Amounts
        public double TotalElections { get; set; }   //Total Election Balance
        public double RelativeElections { get; set; }   //Relative Election Balance
        public double TotalSpent { get; set; }   //Total Spent Balance
        public double TotalPending { get; set; }   //Total Pending Balance
        /// <summary>
        /// Ignore this when IsUnlimitedBalance is true.
        /// </summary>
        public double AvailableBalance { get; set; }   //Employee FSA Available Balance
        public double AdjustmentBalance { get; set; }   //Employee FSA Adjustment Balance
        public double TerminationAdjustmentBalance { get; set; }   //Employee FSA Termination Adjustment Balance
        public bool IsUnlimitedBalance { get; set; }   //Is Unlimited Balance
        /// <summary>
        /// These flags decide whether election and claim figures are shown.
        /// </summary>
        public bool ShowElections { get; set; }   //Should Display FSA elections
        public bool ShowClaims { get; set; }   //Should Display FSA claims
        /// <summary>
        /// May be null; a separate list from the accruals on the parent spending account record.
        /// </summary>
        public List<EmployeeSpendingAccountAccrualDTO> EmployeeSpendingAccountAccruals { get; set; } 
    }
}
