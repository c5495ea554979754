using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using VelvoRix.DTO.TRSData;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.TRS
{
    /// <summary>
    /// One expandable tile of the rewards dashboard, built from a tab line group.
    /// </summary>
    public class TRSData : NotifyPropertyChangedViewModel
    {
        private bool _isExpanded;

        public string Name { get; set; }

        public string Details { get; set; }

        public string title { get; set; }

        public bool stacked { get; set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowTotal { get; set; }

        public bool ShowChartData { get; set; }

        public string CurrencySymbol { get; set; }

        public string CurrencyDecimalDigits { get; set; }

        public string CurrencyDecimalSeparator { get; set; }

        public string CurrencyGroupSeparator { get; set; }

        public List<TRSComponentInfoTypeDTO> TRSComponentInfoType { get; set; }

        public bool GroupComponentData { get; set; }

        /// <summary>
        /// The widest table among the tile's data item groups (its header row count); 0 when the
        /// tile has no table.
        /// </summary>
        public int TableColumnCount => TRSComponentInfoType?
            .Where(x => x.TRSDataItemGroupInfoType != null)
            .SelectMany(x => x.TRSDataItemGroupInfoType)
            .Select(x => x.TRSDataItemTableData?.HeaderRow?.Count ?? 0)
            .DefaultIfEmpty(0)
            .Max() ?? 0;

        public ICommand ExpandCollapseCommand { get; set; }
    }
}
