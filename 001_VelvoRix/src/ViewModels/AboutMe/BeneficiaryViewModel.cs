using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// A row of a benefit's allocation popup. BeneficiaryType 1 is primary, 2 contingent and 3 a
    /// covered dependant; a header row starts each group.
    /// </summary>
    public class BeneficiaryViewModel : ViewModelBase
    {
        public string BeneficiaryName { get; set; }

        public int BeneficiaryType { get; set; }

        public bool IsAllocationHeader { get; set; }

        public double AllocationPercent { get; set; }
    }
}
