/*
 * Groups one benefit year's spending accounts and their claim histories, flagging whether it is
 * the current benefit year.
 */
using System.Collections.Generic;

namespace VelvoRix.DTO
{
    public class FSAStatementAndClaimHistoryDTO : TrackedDTO
    {
        public string BenefitYear { get; set; }
        public string BenefitYear_RecordID { get; set; }
        public bool IsCurrentBenefitYear { get; set; }
        /// <summary>
        /// Year is a string separate from BenefitYear.
        /// </summary>
        public string Year { get; set; }
        public List<EmployeeSpendingAccountClaimHistoryDTO> EmployeeSpendingAccountClaimHistories { get; set; }
        public List<EmployeeSpendingAccountDTO> EmployeeSpendingAccounts { get; set; }
        public string Parent_RecordID { get; set; }
    }
}
