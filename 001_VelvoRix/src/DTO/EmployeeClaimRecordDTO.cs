/*
 * Describes one claim record as a flat TrackedDTO: employee and claimant details, claim number and
 * type, receipt and claimable amounts with their currencies, status and payment fields, and lists
 * of breakdown items and attachments. ReceiptDate, StatusDate, SubmissionDate and PaymentDate are
 * kept as strings.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.Claims;
using VelvoRix.ViewModels.SubmitClaim;


namespace VelvoRix.DTO
{   
    public class EmployeeClaimRecordDTO : TrackedDTO
    {
        public string Tenant { get; set; }
        public string EmployeeNumberID { get; set; }
        public string EmployeeBusinessUnit { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// The number and its prefix are separate fields; nothing here joins them.
        /// </summary>
        public int ClaimNumber { get; set; }
        public string ClaimNumberPrefix { get; set; }
        public string ClaimItem { get; set; }
        public string ClaimSubItem { get; set; }
        public string ClaimantName { get; set; }
        public string ClaimType { get; set; }
        public string ReceiptDate { get; set; }
        public string ReceiptNumber { get; set; }
        /// <summary>
        /// Amounts are nullable doubles, so an absent amount stays null instead of reading as zero;
        /// each currency sits in a separate string.
        /// </summary>
        public double? ReceiptAmount { get; set; }
        public string ReceiptCurrency { get; set; }
        public double? ReceiptTaxAmount { get; set; }
        public double? ClaimableAmount { get; set; }
        public string ClaimableCurrency { get; set; }
        public string Clinic { get; set; }
        public string AdditionalInfo { get; set; }
        public string Status { get; set; }
        public string LocalizedStatus { get; set; }
        public string StatusReason { get; set; }
        public string StatusDate { get; set; }
        public string SubmissionDate { get; set; }
        public string PaymentDate { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentStatus { get; set; }
        public bool AllowUpdate { get; set; }
        public bool IsMedicalClaim { get; set; }
        public string ExpenseCause { get; set; }
        public string ProviderType { get; set; }
        public string EmployeeSpendingAccount_RecordID { get; set; }
        public bool CollectItemBreakdown { get; set; }
        /// <summary>
        /// Element type is BreakdownItem, not EmployeeClaimItemBreakdownDTO; like Attachments, the
        /// list is null until assigned.
        /// </summary>
        public List<BreakdownItem> EmployeeClaimItemBreakdowns { get; set; }
        public string Parent_RecordID { get; set; }
        public List<Attachment> Attachments { get; set; }
    }
}
