/*
 * Ties an employee and a line to a list of allocation beneficiaries, with flags on whether
 * beneficiaries are pending or required and which extra details to collect.
 */
using System.Collections.Generic;

namespace VelvoRix.DTO
{
    public class EmployeeAllocationDTO : TrackedDTO
    {
        public string Employee_RecordID { get; set; }
        public string RecordEffective { get; set; }
        public string Line_RecordID { get; set; }
        public string LineName { get; set; }
        /// <summary>
        /// Declared as IList, so any list implementation fits; it is null until assigned.
        /// </summary>
        public IList<AllocationBeneficiaryDTO> AllocationBeneficiaries { get; set; }
        public bool BeneficiariesPending { get; set; }
        public bool BeneficiariesRequired { get; set; }
        public bool HasEvent { get; set; }
        public bool CollectContingentBeneficiaries { get; set; }
        public bool CollectIrrevocableStatus { get; set; }
        public string BenefitPlan_RecordID { get; set; }
        public string EmployeeEvent_RecordID { get; set; }
        public string Parent_RecordID { get; set; }
    }
}
