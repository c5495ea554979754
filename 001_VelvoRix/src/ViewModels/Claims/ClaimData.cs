/*
 * Holds one claim's data for display: mostly settable fields, plus read-only properties derived
 * from them for formatted amounts, approval state and a combined identifier. It derives only from
 * object and raises no change notifications, so a bound view shows the values as they stood when
 * it read them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using VelvoRix.Theming;
using VelvoRix.ViewModels.SubmitClaim;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.Claims
{
    public class ClaimData
    {
        public ImageSource StatusImage { get; set; }

        public string Title { get; set; }
        public string Name { get; set; }
        public string SpendingAccountType { get; set; }

        public string BenefitYear { get; set; }
        public string ClaimItem { get; set; }
        public int ClaimNumber { get; set; }
        public ICommand ClaimsDetailsCommand { get; set; }
        public string RecordID { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeNumberID { get; set; }
        public string EmployeeSpendingAccount_RecordID { get; set; }
        public string ClaimantName { get; set; }
        public string Clinic { get; set; }
        public string AdditionalInfo { get; set; }
        public DateTime? ReceiptDate { get; set; }
        public string ReceiptNumber { get; set; }
        public double ReceiptAmount { get; set; }
        public string ReceiptCurrency { get; set; }

        public string ReceiptAmountString
        {
            // Puts the currency field and a space before the result of App.FormatCurrencyFunction,
            // which gets an empty string as its second argument; a null ReceiptCurrency adds
            // nothing, so the text then begins with the space.
            get { return ReceiptCurrency + " " + App.FormatCurrencyFunction(ReceiptAmount, String.Empty); }
        }

        public double ClaimableAmount { get; set; }
        public string ClaimableCurrency { get; set; }

        public string ClaimableAmountString
        {
            // Built the same way as ReceiptAmountString, from the claimable amount and its own
            // currency field.
            get { return ClaimableCurrency + " " + App.FormatCurrencyFunction(ClaimableAmount, String.Empty); }
        }

        public DateTime? SubmissionDate { get; set; }
        public DateTime? StatusDate { get; set; }
        public string StatusReason { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentStatus { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string Status { get; set; }
        public string IsClaimEditableData { get; set; }
        public bool IsMedicalClaim { get; set; }

        public bool IsClaimApproved
        {
            // Exact, case-sensitive match, so a null Status or any other spelling yields false.
            get { return this.Status == "Approved"; }
        }

        public ITheme AppTheme { get; set; }
        public bool IsVisible { get; set; }
        public string ExpenseCause { get; set; }
        public string ProviderType { get; set; }

        public List<Attachment> Attachments { get; set; }
        public List<BreakdownItem> Breakdowns { get; set; }

        public int AttachmentHeightRequest { get; set; }
        public int BreakDownHeightRequest { get; set; }
        public bool IsAttachmentVisible { get; set; }
        public bool IsBreakDownVisible { get; set; }

        public string ClaimUniqueId
        {
            get
            {
                // When both IDs have content they are joined with '#', so RecordID "12" and
                // EmployeeSpendingAccount_RecordID "7" give "12#7"; values that are only
                // whitespace count as missing.
                if (!string.IsNullOrWhiteSpace(RecordID) && !string.IsNullOrWhiteSpace(EmployeeSpendingAccount_RecordID))
                {
                    return RecordID + "#" + EmployeeSpendingAccount_RecordID;
                }
                else if(!string.IsNullOrWhiteSpace(RecordID))
                {
                    // Only RecordID is returned when the spending-account ID is blank, and with a
                    // blank RecordID the result is empty even if the other ID is set.
                    return RecordID;
                }
                else
                    return string.Empty;
            }
        }
    }
}
