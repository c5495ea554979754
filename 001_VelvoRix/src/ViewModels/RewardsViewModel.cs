/*
 * Loads total-reward data from the TRS service and turns the first instance's line groups into a
 * flat list of header rows, each with a summed value, plus a pie chart of the positive currency
 * totals. LoadData guards against overlapping loads, fetches the DTO and hands it to BuildRewards,
 * which rebuilds Rewards, the chart, the grand total and the empty flags in one pass. Child rows
 * are kept on each header's RewardComponents and only enter Rewards when ExpandCollapseCommand
 * splices them in directly after their header. PayslipItem is the single row type for both headers
 * and children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using OxyPlot;
using OxyPlot.Series;
using VelvoRix.DTO.TRSData;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Theming;
using VelvoRix.ViewModels.BaseViewModels;
using Telerik.XamarinForms.Chart;
using Xamarin.Forms;
using StringHelper = VelvoRix.Helpers.StringHelper;


namespace VelvoRix.ViewModels
{
    public class RewardsViewModel : LoadViewModel
    {
        #region Properties

        /// <summary>
        /// Holds headers and, for expanded headers, their children directly after them; expand and
        /// collapse edit it by position, so this order must hold.
        /// </summary>
        public ObservableCollectionFast<PayslipItem> Rewards { get; set; } =
            new ObservableCollectionFast<PayslipItem>();

        public ObservableCollectionFast<RewardsChartItem> RewardsChartItems { get; set; } =
            new ObservableCollectionFast<RewardsChartItem>();


        /// <summary>
        /// Replaced by each successful LoadData with the service result; BuildRewards also edits
        /// its data items in place.
        /// </summary>
        public TRSDataDTO TrsDashboardDto { get; set; } = new TRSDataDTO();

        private bool _isEmpty;

        private bool _isDataAvailable;

        public RewardsViewModel(INavigationService navigator, ITRSService trsService)
        {
            // Both flags stay false until BuildRewards decides them, so the view shows neither the
            // empty state nor the list before the first load.
            IsEmpty = false;
            IsDataAvailable = false;

            MainMenu = App.MainMenu;
            Navigator = navigator;
            TrsService = trsService;
            Init(PageType.Rewards);

            // Toggles one header: expanding inserts its RewardComponents at index+1, and
            // collapsing removes that many rows from index+1. Example: a header at index 2 with 3
            // components fills rows 3 to 5 when expanded, and collapsing removes those same 3
            // rows. This relies on RewardComponents keeping the same count while the header is
            // expanded.
            ExpandCollapseCommand = new Command(rewardsItem =>

            {
                // The cast needs a PayslipItem argument; each header's own command passes itself.
                PayslipItem item = (PayslipItem) rewardsItem;
                if (item.IsCollapsible)
                {
                    var index = Rewards.IndexOf(item);

                    // IsExpanded is read before it is flipped, so the current state decides
                    // whether to remove or insert.
                    if (item.IsExpanded)
                    {
                        Rewards.RemoveRange(index + 1, item.RewardComponents.Count);
                    }
                    else
                    {
                        Rewards.AddRangeFrom(item.RewardComponents, index + 1);
                    }

                    item.IsExpanded = !item.IsExpanded;
                    OnPropertyChanged(nameof(Rewards));
                    // The list height depends on the row count, so it is re-raised after every
                    // splice.
                    OnPropertyChanged(nameof(RewardsListHeight));
                }
            });

            // Pushes the dashboard without awaiting it, so the command returns before navigation
            // finishes.
            GoToDashboard = new Command(() => { Navigator.PushAsync<TRSDashboardViewModel>(); });
        }

        #endregion

        public bool IsEmpty
        {
            get => _isEmpty;
            set
            {
                _isEmpty = value;
                OnPropertyChanged(nameof(IsEmpty));
            }
        }

        public bool IsDataAvailable
        {
            get => _isDataAvailable;
            set
            {
                _isDataAvailable = value;
                OnPropertyChanged(nameof(IsDataAvailable));
            }
        }

        public ICommand GoToDashboard { get; set; }

        public PayslipItem SelectedReward { get; set; }

        public ITRSService TrsService { get; set; }

        public ICommand ExpandCollapseCommand { get; set; }

        public PlotModel RewardsChartModel { get; set; }

        /// <summary>
        /// Static, so all instances share one palette object.
        /// </summary>
        public static ChartPalette RewardsChartPalette { get; private set; } = new ChartPalette();

        /// <summary>
        /// Each row counts as 65 units. Example: 4 headers plus 3 expanded children give 7 * 65 =
        /// 455, and an empty list gives 0.
        /// </summary>
        public int RewardsListHeight
        {
            get { return !Rewards.Any() ? 0 : Rewards.Count * 65; }
        }


        /// <summary>
        /// Reads only TRSInstanceInfo[0]. For each line group it builds a header whose value is
        /// summed from three sources: the employer cost field when a component has no data item
        /// groups, positive displayed currency data items, and positive currency header-row totals
        /// of the first group's table. A header is listed only if its group is included in TRS and
        /// it either has currency format with a positive total or has any other non-null format.
        /// </summary>
        private void BuildRewards(TRSDataDTO trsDashboardDto)
        {
            // These stay empty when there is no instance info. The loop is then skipped, leaving
            // Rewards empty, an empty series and a total of 0.
            var currencySymbol = string.Empty;
            var currencyDecimalDigits = string.Empty;
            var currencyDecimalSeparator = string.Empty;
            var currencyGroupSeparator = string.Empty;
            // Cleared before rebuilding, so repeated loads never duplicate rows; the old chart is
            // discarded with the new PlotModel.
            Rewards.Clear();
            RewardsChartModel = new PlotModel();

            // A full circle starting at 270 degrees; in OxyPlot's label format, {2:0.0}% prints
            // each slice's share as a percentage with one decimal.
            PieSeries rewardsPlotModel = new PieSeries()
            {
                AngleSpan = 360,
                StartAngle = 270,
                TextColor = OxyColor.Parse("#000000"),
                TickRadialLength =  0,
                TickLabelDistance = 1,
                OutsideLabelFormat = "{2:0.0}%"
            };

            if (trsDashboardDto.TRSInstanceInfo.Count > 0)
            {
                currencySymbol = App.ClientUiConfig.CurrencySymbol;
                currencyDecimalDigits = trsDashboardDto.TRSInstanceInfo[0].CurrencyFormat?.CurrencyDecimalDigits;
                currencyDecimalSeparator = trsDashboardDto.TRSInstanceInfo[0].CurrencyFormat?.CurrencyDecimalSeparator;
                currencyGroupSeparator = trsDashboardDto.TRSInstanceInfo[0].CurrencyFormat?.CurrencyGroupSeparator;

                // Hides the percentage labels by blanking the format and zeroing both tick
                // lengths.
                if (!trsDashboardDto.TRSInstanceInfo[0].DisplayTotalRewardPercentage)
                {
                    rewardsPlotModel.TickRadialLength = 0;
                    rewardsPlotModel.OutsideLabelFormat = "";
                    rewardsPlotModel.TickHorizontalLength = 0;
  
                }

                // Reset here because the total accumulates across every line group below.
                SumText = 0;
                foreach (var rewardsItem in trsDashboardDto.TRSInstanceInfo[0].TRSLineGroupInfoType)
                {
                    // An empty ItemValue marks "no total yet" for the accumulation below.
                    // TextColor is set only on headers, and GetItemValueString uses it to choose
                    // the full currency format.
                    PayslipItem newRewardsItem = new PayslipItem()
                    {
                        ItemName = WebUtility.HtmlDecode(StringHelper.StripHTML(rewardsItem.Name)),
                        CurrencySymbol = currencySymbol,
                        CurrencyDecimalDigits = currencyDecimalDigits,
                        CurrencyDecimalSeparator = currencyDecimalSeparator,
                        CurrencyGroupSeparator = currencyGroupSeparator,
                        TextColor = rewardsItem.PieChartColor,
                        AppTheme = AppTheme,
                        IsHeader = true, ItemValue = "", IsExpanded = false, IsCollapsible = rewardsItem.IsCollapsible
                    };

                    // Each header forwards itself to the shared command, so the row's binding
                    // needs no command parameter.
                    newRewardsItem.ExpandCollapseCommand = new Command(obj => ExpandCollapseCommand.Execute(newRewardsItem));

                    var subComponents = new List<PayslipItem>();
                    foreach (var tRSComponentInfoTypeDto in rewardsItem.TRSComponentInfoType)
                    {
                        // The flag belongs to the line group, so an excluded group gets no
                        // children, no value and no row.
                        if (rewardsItem.IsIncludedInTRS)
                        {
                            #region Set Component Total

                            // First source: a positive, displayed, totalled employer cost on a
                            // component without data item groups. Values accumulate as text, e.g.
                            // 1200 then 300 becomes "1500"; the parsing follows the current
                            // culture.
                            if (!string.IsNullOrWhiteSpace(tRSComponentInfoTypeDto.EmployerCostFieldValue) &&
                                Convert.ToDouble(tRSComponentInfoTypeDto.EmployerCostFieldValue) > 0 &&
                                tRSComponentInfoTypeDto.EmployerCostToBeDisplayed &&
                                tRSComponentInfoTypeDto.IncludeTotalInRewardDataGroup &&
                                tRSComponentInfoTypeDto.TRSDataItemGroupInfoType.Count == 0)
                            {
                                if (!string.IsNullOrWhiteSpace(newRewardsItem.ItemValue))
                                {
                                    newRewardsItem.ItemValue = (Convert.ToDouble(tRSComponentInfoTypeDto.EmployerCostFieldValue) +
                                                                Convert.ToDouble(newRewardsItem.ItemValue))
                                        .ToString();
                                    newRewardsItem.DataFormat = tRSComponentInfoTypeDto.EmployerCostFieldFormat;
                                }
                                else
                                {
                                    newRewardsItem.ItemValue =
                                        Convert.ToDouble(tRSComponentInfoTypeDto.EmployerCostFieldValue).ToString();
                                    newRewardsItem.DataFormat = tRSComponentInfoTypeDto.EmployerCostFieldFormat;
                                }
                            }

                            #endregion

                            // With data item groups present, the first group's items are replaced
                            // by a single item built from the employer cost, so the data-item pass
                            // below counts that cost. This changes the DTO held in
                            // TrsDashboardDto.
                            if (tRSComponentInfoTypeDto.EmployerCostToBeDisplayed &&
                                !string.IsNullOrWhiteSpace(tRSComponentInfoTypeDto.EmployerCostLabel) &&
                                !string.IsNullOrWhiteSpace(tRSComponentInfoTypeDto.EmployerCostFieldValue) &&
                                tRSComponentInfoTypeDto.TRSDataItemGroupInfoType.Count>0
                                && tRSComponentInfoTypeDto.TRSDataItemGroupInfoType[0].TRSDataItemInfoType !=null)
                            {
                                tRSComponentInfoTypeDto.TRSDataItemGroupInfoType[0].TRSDataItemInfoType.Clear();
                                tRSComponentInfoTypeDto.TRSDataItemGroupInfoType[0].TRSDataItemInfoType.Add(new TRSDataItemInfoTypeDTO
                                {
                                    Name = tRSComponentInfoTypeDto.EmployerCostLabel,
                                    Label = tRSComponentInfoTypeDto.EmployerCostLabel,
                                    Value = Convert.ToDouble(tRSComponentInfoTypeDto.EmployerCostFieldValue).ToString(),
                                    ToBeDisplayed = tRSComponentInfoTypeDto.EmployerCostToBeDisplayed,
                                    DisplayOrder = tRSComponentInfoTypeDto.DisplayOrder,
                                    DataFormat = tRSComponentInfoTypeDto.EmployerCostFieldFormat
                                });
                            }

                            // Components without data item groups go to the else branch, where a
                            // positive employer cost becomes a child row but adds nothing to the
                            // header here.
                            if (tRSComponentInfoTypeDto.TRSDataItemGroupInfoType.Any())
                            {
                                if (tRSComponentInfoTypeDto.TRSDataItemGroupInfoType.Any(x =>
                                    x.TRSDataItemInfoType.Any()))
                                {
                                    // Every data item of every group becomes a child row; currency
                                    // values are normalised through a double, and other formats
                                    // keep their raw text.
                                    var dataItemGroup = tRSComponentInfoTypeDto.TRSDataItemGroupInfoType?.SelectMany(
                                            x => x.TRSDataItemInfoType)
                                        .Select(x => new PayslipItem()
                                        {
                                            ItemName = WebUtility.HtmlDecode(StringHelper.StripHTML(x.Name)),
                                            CurrencySymbol = currencySymbol,
                                            CurrencyDecimalDigits = currencyDecimalDigits,
                                            CurrencyDecimalSeparator = currencyDecimalSeparator,
                                            CurrencyGroupSeparator = currencyGroupSeparator,
                                            AppTheme = AppTheme,
                                            IsHeader = false,
                                            ItemValue = x.DataFormat != null && x.DataFormat == "Currency"
                                                ? Convert.ToDouble(x.Value).ToString()
                                                : x.Value,
                                            DataFormat = x.DataFormat,
                                            ToBeDisplayed = x.ToBeDisplayed
                                        });

                                    // The query is deferred, so the foreach below runs the
                                    // projection again; it only reads values, so the totals match
                                    // the children that were added.
                                    subComponents.AddRange(dataItemGroup);

                                    foreach (var item in dataItemGroup)
                                    {
                                        // Second source: displayed, positive currency items of a
                                        // totalled component. Otherwise a header that still has no
                                        // format takes this item's format, which lets a
                                        // non-currency group be listed later.
                                        if (item.DataFormat == "Currency" && item.ToBeDisplayed &&
                                            Convert.ToDouble(item.ItemValue) > 0 &&
                                            tRSComponentInfoTypeDto.IncludeTotalInRewardDataGroup)
                                        {
                                            if (!string.IsNullOrWhiteSpace(newRewardsItem.ItemValue))
                                            {
                                                newRewardsItem.ItemValue = (Convert.ToDouble(item.ItemValue) +
                                                                            Convert.ToDouble(newRewardsItem.ItemValue))
                                                    .ToString();
                                                newRewardsItem.DataFormat = item.DataFormat;
                                            }
                                            else
                                            {
                                                newRewardsItem.ItemValue = Convert.ToDouble(item.ItemValue).ToString();
                                                newRewardsItem.DataFormat = item.DataFormat;
                                            }
                                        }
                                        else if (newRewardsItem.DataFormat == null)
                                        {
                                            newRewardsItem.DataFormat = item.DataFormat;
                                        }
                                    }
                                }

                                // The check and the loop below both read only the first group's
                                // table, which must be non-null and have header rows.
                                if (tRSComponentInfoTypeDto.TRSDataItemGroupInfoType[0].TRSDataItemTableData != null &&
                                    tRSComponentInfoTypeDto.TRSDataItemGroupInfoType[0].TRSDataItemTableData.HeaderRow.Any())
                                {
                                    // Third source: table header rows that are currency, included
                                    // in the summary, positive and on a totalled component.
                                    foreach (var itemHeaderRow in tRSComponentInfoTypeDto
                                        .TRSDataItemGroupInfoType[0].TRSDataItemTableData.HeaderRow.ToList())
                                    {
                                        if (itemHeaderRow.DataFormat == "Currency" && itemHeaderRow.IncludeInSummary &&
                                            !string.IsNullOrWhiteSpace(itemHeaderRow.Total) &&
                                            Convert.ToDouble(itemHeaderRow.Total) > 0 &&
                                            tRSComponentInfoTypeDto.IncludeTotalInRewardDataGroup)
                                        {
                                            if (!string.IsNullOrWhiteSpace(newRewardsItem.ItemValue))
                                            {
                                                newRewardsItem.ItemValue = (Convert.ToDouble(itemHeaderRow.Total) +
                                                                            Convert.ToDouble(newRewardsItem.ItemValue))
                                                    .ToString();
                                                newRewardsItem.DataFormat = itemHeaderRow.DataFormat;
                                            }
                                            else
                                            {
                                                newRewardsItem.ItemValue =
                                                    Convert.ToDouble(itemHeaderRow.Total).ToString();
                                                newRewardsItem.DataFormat = itemHeaderRow.DataFormat;
                                            }
                                        }
                                    }
                                }
                            }

                            else
                            {
                                if (!string.IsNullOrWhiteSpace(tRSComponentInfoTypeDto.EmployerCostFieldValue) &&
                                    Convert.ToDouble(tRSComponentInfoTypeDto.EmployerCostFieldValue) > 0)
                                {
                                    subComponents.Add(new PayslipItem()
                                    {
                                        ItemName = WebUtility.HtmlDecode(StringHelper.StripHTML(
                                            tRSComponentInfoTypeDto.EmployerCostLabel)),
                                        CurrencySymbol = currencySymbol,
                                        CurrencyDecimalDigits = currencyDecimalDigits,
                                        CurrencyDecimalSeparator = currencyDecimalSeparator,
                                        CurrencyGroupSeparator = currencyGroupSeparator,
                                        AppTheme = AppTheme,
                                        IsHeader = false,
                                        ItemValue = (Convert.ToDouble(tRSComponentInfoTypeDto.EmployerCostFieldValue))
                                            .ToString()
                                    });
                                }
                            }
                        }
                    }

                    // Children are only attached here; they reach Rewards when the header is
                    // expanded.
                    if (subComponents.Any())
                        newRewardsItem.RewardComponents.AddRange(subComponents);

                    if (rewardsItem.IsIncludedInTRS)
                    {
                        // A currency header with no value becomes "0.0" and adds 0 to the sum.
                        // Only a positive total gets a slice and a row, so zero-total currency
                        // groups drop out of both.
                        if (newRewardsItem.DataFormat == "Currency")
                        {
                            if (string.IsNullOrWhiteSpace(newRewardsItem.ItemValue))
                                newRewardsItem.ItemValue = "0.0";
                            SumText += double.Parse(newRewardsItem.ItemValue);
                            if (double.Parse(newRewardsItem.ItemValue) > 0)
                            {
                                rewardsPlotModel.Slices.Add(new PieSlice(string.Empty,
                                    double.Parse(newRewardsItem.ItemValue))
                                {
                                    IsExploded = false,
                                    Fill = OxyColor.Parse(rewardsItem.PieChartColor)
                                });
                                Rewards.Add(newRewardsItem);
                            }
                        }
                        else if (newRewardsItem.DataFormat != null)
                            Rewards.Add(newRewardsItem);
                    }
                } //for loop
            }

         

            // The series is added even when it has no slices.
            RewardsChartModel.Series.Add(rewardsPlotModel);

            // The grand total is formatted with the first instance's currency settings, or with
            // empty settings when there was no instance.
            SumTextString =StringHelper.GetCurrencyFormatString(SumText,
                    currencySymbol, currencyDecimalDigits, currencyDecimalSeparator, currencyGroupSeparator);

            OnPropertyChanged(nameof(RewardsChartModel));
            OnPropertyChanged(nameof(Rewards));
            OnPropertyChanged(nameof(IsEmpty));
            OnPropertyChanged(nameof(SumTextString));
            OnPropertyChanged(nameof(RewardsListHeight));
            OnPropertyChanged(nameof(RewardsChartPalette));

            // These setters raise their own notifications, so IsEmpty is correct in the view even
            // though it was raised above before being assigned.
            IsEmpty = Rewards.Count == 0;
            IsDataAvailable = !IsEmpty;
        }


        /// <summary>
        /// Raw sum of every listed-or-zero currency header value; SumTextString holds its formatted
        /// text for display.
        /// </summary>
        public double SumText { get; set; }

        public string SumTextString { get; set; }

        public override void TranslationChanged()
        {
            base.TranslationChanged();
        }

        /// <summary>
        /// The IsBusy check stops overlapping loads. Any exception from the fetch or the build sets
        /// the error flag. If the build throws partway through, Rewards keeps whatever rows were
        /// added before the throw.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy) return;
            IsBusy = true;
            var error = false;
            try
            {
                TrsDashboardDto = await TrsService.GetTRSData(new string[]
                    {App.ClientUiConfig.MobileAppTRSInstanceID});

                BuildRewards(TrsDashboardDto);
            }
            catch (Exception)
            {
                error = true;
            }

            // The alert goes on the top page of the main navigation stack, and IsBusy stays true
            // until it is dismissed.
            if (error)
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Rewards_UnableToLoadError),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));

            IsBusy = false;
            OnPropertyChanged(nameof(IsEmpty));
        }
    }

    /// <summary>
    /// One row type for headers and children: IsHeader tells them apart, and only headers fill
    /// RewardComponents and TextColor.
    /// </summary>
    public class PayslipItem : NotifyPropertyChangedViewModel
    {
        private bool _isExpanded;

        /// <summary>
        /// The collapse step removes exactly this many rows, so the list must not change while its
        /// header is expanded.
        /// </summary>
        public List<PayslipItem> RewardComponents { get; set; } = new List<PayslipItem>();
      
        public bool IsHeader { get; set; }
        /// <summary>
        /// Raises a change notification so the row's expand indicator follows the toggle.
        /// </summary>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsCollapsible { get; set; }

        public bool ToBeDisplayed { get; set; }

        public string DataFormat { get; set; }

        public string ItemName { get; set; }

        public string ItemValue { get; set; }

        public string TextColor { get; set; }

        public string CurrencySymbol { get; set; }

        public string CurrencyDecimalDigits { get; set; }

        public string CurrencyDecimalSeparator { get; set; }

        public string CurrencyGroupSeparator { get; set; }

        /// <summary>
        /// Computed on every read with no notification of its own; rows are rebuilt rather than
        /// updated in place.
        /// </summary>
        public string ItemValueString
        {
            get { return GetItemValueString(); }
        }


        public ITheme AppTheme { get; set; }

        public ICommand ExpandCollapseCommand { get; set; }

        /// <summary>
        /// In the fallback branch a null ItemValue converts to 0, giving the symbol followed by
        /// 0.00. Under an English culture, 1234.5 with symbol "$" gives "$1,234.50".
        /// </summary>
        public string GetItemValueString()
        {
            var s = string.Empty;
            // The full currency format is used only when a colour is set, which only header rows
            // have; child rows fall back to symbol plus the value as a number with two decimals
            // and group separators.
            if (!string.IsNullOrWhiteSpace(ItemValue) && !string.IsNullOrWhiteSpace(TextColor))
            {
                s =  StringHelper.GetCurrencyFormatString(Convert.ToDouble(ItemValue), CurrencySymbol,
                    CurrencyDecimalDigits, CurrencyDecimalSeparator, CurrencyGroupSeparator);
            }
            else
            {
                s = CurrencySymbol + string.Format("{0:N}", Convert.ToDouble(ItemValue));
            }

            return s;
        }
    }


    public class RewardsChartItem
    {
        public String Name { get; set; }
        public double Value { get; set; }
    }
}
