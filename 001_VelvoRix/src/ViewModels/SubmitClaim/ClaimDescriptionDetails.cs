/*
 * Carries the details shown for one claim nature: its name and Decsription text, whether it is
 * taxable, five Include flags and its list of claim limit records. All of these are plain settable
 * properties with no logic or change notification of their own.
 */
using System.Collections.Generic;
using VelvoRix.DTO;

namespace VelvoRix.ViewModels.SubmitClaim
{
    /// <summary>
    /// The description, tax flag, claimant types and limits of one claim nature (spending account
    /// benefit).
    /// </summary>
    public class ClaimDescriptionDetails : ISubmitClaimDetails
    {
        public bool IsHeader { get; set; }

        public string Type { get; set; }

        public string Parent_RecordID { get; set; }

        public string Name { get; set; }

        public string Decsription { get; set; }

        public bool IsTaxable { get; set; }

        public bool IncludeEE { get; set; }

        public bool IncludeCH { get; set; }

        public bool IncludeDP { get; set; }

        public bool IncludeOT { get; set; }

        public bool IncludeSP { get; set; }

        public List<EmployeeSpendingAccountBenefitClaimLimitDTO> EmployeeSpendingAccountBenefitClaimLimits { get; set; }
    }
}
