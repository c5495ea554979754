/*
 * Holds one claimant row for the claim form's details list: the record id, label, remaining limit,
 * currency symbol and full name.
 */
namespace VelvoRix.ViewModels.SubmitClaim
{
    /// <summary>
    /// A claimant of the chosen claim item with the balance left for them.
    /// </summary>
    public class ClaimAdditionalDetails : ISubmitClaimDetails
    {
        /// <summary>
        /// IsHeader and Type are not set here, so they stay false and null until assigned.
        /// </summary>
        public ClaimAdditionalDetails(string recordId, string label, double limit, string currencySymbol, string fullName)
        {
            Parent_RecordID = recordId;
            Label = label;
            Limit = limit;
            CurrencySymbol = currencySymbol;
            FullName = fullName;
        }

        public bool IsHeader { get; set; }

        public string Type { get; set; }

        public string Parent_RecordID { get; set; }

        public string Label { get; set; }

        public double Limit { get; set; }

        public string CurrencySymbol { get; set; }

        public string FullName { get; set; }
    }
}
