using System.Collections.Generic;

namespace VelvoRix.DTO
{
    /// <summary>
    /// One benefit of a line. AmountType_RecordID: 1 = % of salary, 2 = currency, 3 = voucher;
    /// LookupLineType_RecordID 5 picks its own list template. CoveredDependants starts empty,
    /// because an empty BenefitDTO stands in for a line without one.
    /// </summary>
    public class BenefitDTO
    {
        public string CoverageName { get; set; }
        public string BenefitPlanName { get; set; }
        public string CurrencySymbol { get; set; }
        public string AmountType { get; set; }
        public int AmountType_RecordID { get; set; }
        public int LookupLineType_RecordID { get; set; }
        public double? EmployeeCost { get; set; }
        public double? EmployerCost { get; set; }
        public double EmployeeVolume { get; set; }
        public bool HideCoverageVolume { get; set; }
        public bool IsNoCoverage { get; set; }
        public bool AlwaysIncludeInSummary { get; set; }
        public string Line_RecordID { get; set; }
        public List<CoveredDependantDTO> CoveredDependants { get; set; } = new List<CoveredDependantDTO>();
        /// <summary>
        /// Evidence of insurability: the volume asked for, pending approval. Null when none.
        /// </summary>
        public EOIInformationDTO EOIInformation { get; set; }
    }

    public class CoveredDependantDTO
    {
        public string FullName { get; set; }
    }

    public class EOIInformationDTO
    {
        public double EmployeeVolume { get; set; }
    }
}
