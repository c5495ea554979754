/*
 * Holds the data for one row of the benefits list: a plan's costs, coverage and beneficiaries, or,
 * for a header, the child rows in BenefitsItems. The cost strings are computed on each read from
 * the numeric costs and CurrencySymbol, so changing a cost changes its string the next time it is
 * read. The Show and Display flags and ChartBenefitsData with ChartPalette hold what the row shows
 * and the data for its chart.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Telerik.XamarinForms.Chart;
using VelvoRix.ViewModels.AboutMe;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.Benefits
{
    /// <summary>
    /// A benefit group header (IsHeader, with its lines in BenefitsItems) or one benefit line.
    /// </summary>
    public class BenefitItem : ViewModelBase
    {
        private bool _isExpanded;

        public bool IsHeader { get; set; }

        /// <summary>
        /// IsExpanded is the only property declared here that raises a change notification, so it
        /// is the one value here that a bound view sees change after binding.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public string Details { get; set; }

        public string RecordId { get; set; }

        public int DisplayOrder { get; set; }

        public ObservableCollection<BenefitItem> BenefitsItems { get; set; }

        public List<BeneficiaryViewModel> Beneficiaries { get; set; }

        public ICommand Command { get; set; }

        public string BenefitPlanName { get; set; }

        public string CoverageName { get; set; }

        public bool ShowCoverageVolume { get; set; }

        public string EmployeeVolumeString { get; set; }

        public double CostOfBenefit { get; set; }

        public double EmployerCost { get; set; }

        public double EmployeeCost { get; set; }

        public string CurrencySymbol { get; set; }

        // The costs as shown: in the client's currency format, after the line's symbol.
        public string CostOfBenefitString => App.FormatCurrencyFunction(CostOfBenefit, CurrencySymbol);

        public string EmployerCostString => App.FormatCurrencyFunction(EmployerCost, CurrencySymbol);

        public string EmployeeCostString => App.FormatCurrencyFunction(EmployeeCost, CurrencySymbol);

        /// <summary>
        /// Each item is one slice, named by ItemName and sized by ItemValue, drawn with the colours
        /// in ChartPalette.
        /// </summary>
        public List<BenefitsChartItem> ChartBenefitsData { get; set; }

        public ChartPalette ChartPalette { get; set; }

        public bool DisplayAllocations { get; set; }

        public bool ShowCompanyFunded { get; set; }

        public bool ShowCostOfBenefit { get; set; }

        public bool ShowYouPay { get; set; }

        public bool ShowMathematicalSymbols { get; set; }

        public bool BenefitCoverageNameDisplay { get; set; }

        public int LookupLineTypeID { get; set; }
    }
}
