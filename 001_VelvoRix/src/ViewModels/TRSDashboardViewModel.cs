/*
 * Fetches compensation data for the configured mobile instance ID and turns its line groups into a
 * bindable list of expandable dashboard tiles. The constructor stores the services, builds the
 * shared expand/collapse command and runs LoadDataCommand straight away. LoadData calls the
 * service and hands the result to BuildDashboardData, or shows a localized alert on the topmost
 * page if anything throws. BuildDashboardData rewrites parts of the DTO in place before copying
 * values into TRSData items, so the stored TrsDataDto no longer matches what the service returned.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.TRS;
using Xamarin.Forms;
using VelvoRix.DTO.TRSData;
using System.Net;
using System.Linq;

namespace VelvoRix.ViewModels
{
    public class TRSDashboardViewModel : LoadViewModel
    {
        /// <summary>
        /// Set to true at the start of every build; nothing in this class sets it back to false.
        /// </summary>
        private bool _isEnabled;
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }
        /// <summary>
        /// Reset to false on each toggle and set true again only when the toggled tile is now
        /// expanded and has at least one table column.
        /// </summary>
        private bool _pullToRefresh;
        public bool PullToRefresh
        {
            get => _pullToRefresh;
            set
            {
                _pullToRefresh = value;
                OnPropertyChanged(nameof(PullToRefresh));
            }
        }
        public ITRSService TrsService { get; set; }
        public TRSDataDTO TrsDataDto { get; set; }
        public ObservableCollectionFast<TRSData> TRSDashboards { get; set; } = new ObservableCollectionFast<TRSData>();
        public TRSData SelectedDashboard { get; set; }
        public ICommand ExpandCollapseCommand { get; set; }
        public TRSDashboardViewModel(
            ITRSService trsService, INavigationService navigationService)
        {
            TrsService = trsService;
            Navigator = navigationService;
            MainMenu = App.MainMenu;
            Init(PageType.TRSDashboard);
            // The parameter is cast straight to TRSData, so the command only works when each tile
            // passes itself in, as the per-tile commands built below do. For example, expanding a
            // tile whose TableColumnCount is 0 leaves PullToRefresh false.
            ExpandCollapseCommand = new Command(dashboard =>
            {
                PullToRefresh = false;
                var item = (TRSData)dashboard;
                item.IsExpanded = !item.IsExpanded;
                if (item.IsExpanded && item.TableColumnCount > 0)
                {
                    PullToRefresh = true;
                }
                SelectedDashboard = item;
                OnPropertyChanged(nameof(SelectedDashboard));
                TRSDashboards.RiseCollectionChanged();
            });
            LoadDataCommand.Execute(null);
        }
        /// <summary>
        /// Only TRSInstanceInfo[0] is read. If the list is empty, the collection is left cleared
        /// and only the property change is raised. The first pass swaps in employer-cost data
        /// items; the second pass builds one tile per group that has Tab set.
        /// </summary>
        public void BuildDashboardData(TRSDataDTO trsDataDto)
        {
            IsEnabled = true;
            // Cleared before rebuilding so that repeated loads don't stack duplicate tiles.
            TRSDashboards.Clear();
            string currencySymbol = App.ClientUiConfig.CurrencySymbol;
            if (trsDataDto.TRSInstanceInfo.Count > 0)
            {
                foreach (var trsGroupInfo in trsDataDto.TRSInstanceInfo[0].TRSLineGroupInfoType)
                {
                    if (trsGroupInfo.TRSComponentInfoType.Count > 0)
                    {
                        foreach (var componentInfo in trsGroupInfo.TRSComponentInfoType)
                        {
                            // A component is rewritten only when employer cost is flagged for
                            // display and both its label and its value are non-blank.
                            if(componentInfo.EmployerCostToBeDisplayed && !string.IsNullOrWhiteSpace(componentInfo.EmployerCostLabel) 
                                && !string.IsNullOrWhiteSpace(componentInfo.EmployerCostFieldValue))
                            {
                                if(componentInfo.TRSDataItemGroupInfoType.Count > 0 && componentInfo.TRSDataItemGroupInfoType[0].TRSDataItemInfoType != null)
                                {
                                    // Clear followed by Add leaves the first data-item group with
                                    // exactly one entry, the employer cost. Later groups, and
                                    // components whose first group has a null list, stay as they
                                    // are.
                                    componentInfo.TRSDataItemGroupInfoType[0].TRSDataItemInfoType.Clear();
                                    componentInfo.TRSDataItemGroupInfoType[0].TRSDataItemInfoType.Add(new TRSDataItemInfoTypeDTO
                                    {
                                        Name = componentInfo.EmployerCostLabel,
                                        Label = componentInfo.EmployerCostLabel,
                                        Value = componentInfo.EmployerCostFieldValue,
                                        ToBeDisplayed = componentInfo.EmployerCostToBeDisplayed,
                                        DisplayOrder = componentInfo.DisplayOrder,
                                        DataFormat = componentInfo.EmployerCostFieldFormat
                                    });
                                }
                            }
                        }
                    }
                }
                foreach (var trsGroupInfo in trsDataDto.TRSInstanceInfo[0].TRSLineGroupInfoType)
                {
                    if (trsGroupInfo.Tab)
                    {
                        // This check ignores case. For tabs whose name contains "other" and that
                        // have no header or footer, a header is built with one HTML paragraph per
                        // component. Components A and B give "<p><strong>A</strong><br
                        // />…</p><p><strong>B</strong><br />…</p>".
                        if(trsGroupInfo.Name.ToLower().Contains("other"))
                        {
                            if(string.IsNullOrWhiteSpace(trsGroupInfo.Header) && string.IsNullOrWhiteSpace(trsGroupInfo.Footer))
                            {
                                var tabHeaderText = string.Empty;
                                foreach(var component in trsGroupInfo.TRSComponentInfoType)
                                {
                                    tabHeaderText += $"<p><strong>{component.Name}</strong><br />{component.HeaderText}</p>";
                                }
                                trsGroupInfo.Header = tabHeaderText;
                            }
                        }
                    }
                    // A tile object is built for every group but kept only for tabs. For names
                    // containing "Other" (a case-sensitive check on the decoded, stripped name),
                    // Details keeps the raw HTML Header, or Footer when Header is empty. Otherwise
                    // Details is the Header with tags stripped and entities decoded. The currency
                    // fields are null when the instance has no CurrencyFormat.
                    var TRSdashboardItem = new TRSData
                    {
                        Name = WebUtility.HtmlDecode(trsGroupInfo.Name.StripHTML()),
                        Details = WebUtility.HtmlDecode(trsGroupInfo.Name.StripHTML()).Contains("Other") ? (!string.IsNullOrEmpty(trsGroupInfo.Header)) ? trsGroupInfo.Header : trsGroupInfo.Footer : WebUtility.HtmlDecode(trsGroupInfo.Header.StripHTML()),
                        IsExpanded = true,
                        ShowTotal = trsGroupInfo.DisplayTotalOnTab,
                        ShowChartData = trsGroupInfo.TRSLineGroupTileSettings != null && trsGroupInfo.TRSLineGroupTileSettings.DataSeries != null && trsGroupInfo.TRSLineGroupTileSettings.DataSeries.Count > 0,
                        CurrencySymbol = currencySymbol,
                        CurrencyDecimalDigits = trsDataDto.TRSInstanceInfo[0].CurrencyFormat?.CurrencyDecimalDigits,
                        CurrencyDecimalSeparator = trsDataDto.TRSInstanceInfo[0].CurrencyFormat?.CurrencyDecimalSeparator,
                        CurrencyGroupSeparator = trsDataDto.TRSInstanceInfo[0].CurrencyFormat?.CurrencyGroupSeparator,
                        stacked = false,
                        title = WebUtility.HtmlDecode(trsGroupInfo.Name.StripHTML()),
                        TRSComponentInfoType = trsGroupInfo.TRSComponentInfoType,
                        GroupComponentData = trsGroupInfo.GroupComponentData
                    };
                    if (trsGroupInfo.Tab)
                    {
                        // Each tile gets its own parameterless command that forwards itself to the
                        // shared ExpandCollapseCommand.
                        TRSdashboardItem.ExpandCollapseCommand = new Command(() => ExpandCollapseCommand.Execute(TRSdashboardItem));
                        TRSDashboards.Add(TRSdashboardItem);
                    }
                }
            }
            OnPropertyChanged(nameof(TRSDashboards));
        }
        /// <summary>
        /// The IsBusy guard drops calls made while a load is running. Because the alert is awaited
        /// before IsBusy is cleared, no reload can start until the error is dismissed.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            bool error = false;

            try
            {
                // Only the single configured instance ID is requested.
                TrsDataDto = await TrsService.GetTRSData(new string[] {App.ClientUiConfig.MobileAppTRSInstanceID});
                BuildDashboardData(TrsDataDto);
            }
            catch (Exception)
            {
                error = true;
            }
            if (error)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last()
                .DisplayAlert(
                    LocalizationService.Translate(
                        LocalizationKeys.VelvoRix_Common_Error),
                    LocalizationService.Translate(
                        LocalizationKeys.VelvoRix_Dashboards_UnableToLoadError),
                    LocalizationService.Translate(
                        LocalizationKeys.VelvoRix_Common_Ok));
            }

            IsBusy = false;
        }
    }
}
