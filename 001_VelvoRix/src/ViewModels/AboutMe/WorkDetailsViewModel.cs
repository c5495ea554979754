/*
 * Holds the employee's work and pay data as plain auto-properties, with a Type tag that picks its
 * template. Nothing raises PropertyChanged, so values must be set before binding. The visibility
 * flags are independent of the values.
 */
using System;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// The employee's work and pay data, shown under the Work card.
    /// </summary>
    public class WorkDetailsViewModel : ViewModelBase, IPersonalDetails
    {
        public bool IsHeader { get; set; }

        // AboutMePersonalTemplateSelector picks the detail template by this Type.
        public string Type { get; set; } = "Work";

        public string EmployeeId { get; set; }

        public string PayrollGroup { get; set; }

        /// <summary>
        /// Nullable, so a missing hire date is null, not DateTime.MinValue.
        /// </summary>
        public DateTime? HireDate { get; set; }

        /// <summary>
        /// The salary and income default to 0 when unset, which does not tell a missing salary from
        /// a zero one.
        /// </summary>
        public double BaseSalary { get; set; }

        public double TargetAnnualIncome { get; set; }

        public string BaseSalaryCurrency { get; set; }

        public string EnrolmentStatus { get; set; }

        public string PayType { get; set; }

        public string BaseSalaryFrequancy { get; set; }

        /// <summary>
        /// Not formatted here from BaseSalary and BaseSalaryCurrency; the caller supplies the
        /// finished text.
        /// </summary>
        public string BaseSalaryString { get; set; }

        public bool WorkInfoDisplay { get; set; }

        public bool SalaryBaseAmountDisplay { get; set; }

        public bool IsEnrolmentStatusVisible { get; set; }

        public bool IsPayrollGroupVisible { get; set; }

        public bool IsPayTypeVisible { get; set; }

        public bool IsBaseSalaryFrequancyVisible { get; set; }

        public bool DateOfHireDisplay { get; set; }

        public bool EmployeeNumberDisplay { get; set; }

        public bool EarningsHeaderDisplay { get; set; }

        public bool PayrollHeaderDisplay { get; set; }

        public bool TargetAnnualIncomeDisplay { get; set; }
    }
}
