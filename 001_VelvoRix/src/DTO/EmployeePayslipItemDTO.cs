/*
 * Describes one payslip line: caption and value as strings, a currency symbol, flags for where it
 * appears, and an Order number.
 */
namespace VelvoRix.DTO
{
    public class EmployeePayslipItemDTO : TrackedDTO
    {
        public string ItemName { get; set; }
        public string ItemCaption { get; set; }
        /// <summary>
        /// ItemValue is a string; nothing here parses or formats it.
        /// </summary>
        public string ItemValue { get; set; }
        public string CurrencySymbol { get; set; }
        public bool IsDescriptiveText { get; set; }
        public bool ShowOnResidualCashWidget { get; set; }
        public bool ShowOnAddingItUpWidget { get; set; }
        public bool ShowOnPayslipSummary { get; set; }
        public int Order { get; set; }
        public string Parent_RecordID { get; set; }
    }
}
