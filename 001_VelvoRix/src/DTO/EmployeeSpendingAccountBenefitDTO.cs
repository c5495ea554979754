/*
 * Describes one spending account benefit with a taxable flag, two sets of five per-group flags,
 * and lists of claim limits and claimants.
 */
using System.Collections.Generic;

namespace VelvoRix.DTO
{
    public class EmployeeSpendingAccountBenefitDTO : TrackedDTO
    {
        public string Name { get; set; }   
        public string Description { get; set; }   
        public bool IsTaxable { get; set; }   
        /// <summary>
        /// Include and CPFable flags use the same five suffixes, EE, SP, DP, CH and OT, and each
        /// flag is set independently.
        /// </summary>
        public bool IncludeEE { get; set; }   
        public bool IncludeSP { get; set; }   
        public bool IncludeDP { get; set; }   
        public bool IncludeCH { get; set; }   
        public bool IncludeOT { get; set; }   
        /// <summary>
        /// Both lists are null until assigned.
        /// </summary>
        public List<EmployeeSpendingAccountBenefitClaimLimitDTO> EmployeeSpendingAccountBenefitClaimLimits { get; set; }   
        public List<ClaimantDTO> Claimants { get; set; }   
        public bool CPFableEE { get; set; }   
        public bool CPFableSP { get; set; }   
        public bool CPFableDP { get; set; }   
        public bool CPFableCH { get; set; }   
        public bool CPFableOT { get; set; }   
        public string Parent_RecordID { get; set; }   
    }
}
