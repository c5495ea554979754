/*
 * Loads an employee's benefits matrix and beneficiary allocations from two services and turns them
 * into one flat, bindable list of group headers, each followed by its benefit lines with costs, a
 * chart and beneficiary details. LoadData fetches both data sets in turn and hands them to
 * BuildBenefits, which filters, merges and sorts lines, building each one through
 * LineDtoToBenefitItem and CalculateEmployeeVolumeString. Expanding or collapsing a header inserts
 * or removes its children directly in BenefitsList, so the order of that list is the state the
 * commands share. Opening a benefit stores it in SelectedBenefit, which feeds the popup's
 * beneficiary list and its height.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.AboutMe;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.Benefits;
using Telerik.XamarinForms.Chart;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    /// <summary>
    /// SelectedBenefit and IsPopupOpen are plain auto-properties, so the commands below raise
    /// PropertyChanged for them, and for the properties derived from them, by hand.
    /// </summary>
    public class BenefitsViewModel : LoadViewModel
    {
        private bool _showBenefitsPlusButton;
        private bool _isEmpty;
        public bool ShowBenefitsPlusButton
        {
            get => _showBenefitsPlusButton;
            set
            {
                _showBenefitsPlusButton = value;
                OnPropertyChanged(nameof(ShowBenefitsPlusButton));
            }
        }

        public bool IsPopupOpen { get; set; }

        public bool IsEmpty
        {
            get => _isEmpty;
            set
            {
                _isEmpty = value;
                OnPropertyChanged(nameof(IsEmpty));
            }
        }

        /// <summary>
        /// False when nothing is selected; true only when a benefit is selected and its
        /// Beneficiaries list has no entries at all, not even header rows.
        /// </summary>
        public bool AreBenefitsAndDependantsEmpty => SelectedBenefit != null && !SelectedBenefit.Beneficiaries.Any();

        /// <summary>
        /// Returns 0 when there is no selection or the selected benefit has no beneficiary rows;
        /// otherwise the estimated height, capped at 300.
        /// </summary>
        public int DynamicAllocationListHeight
        {
            get
            {
                if (!AreBenefitsAndDependantsEmpty)
                {
                    if (SelectedBenefit?.Beneficiaries != null)
                    {
                        return GetDynamicAllocationListHeight(SelectedBenefit.Beneficiaries);
                    }
                }

                return 0;
            }
        }
        public ICommand ExpandCommand { get; set; }
        public ICommand OpenBenefitsPopupCommand { get; set; }
        public ICommand CloseBenefitsPopupCommand { get; set; }

        public BenefitItem SelectedBenefit { get; set; }

        public IEmployeeBenefitsMatrixService EmployeeBenefitsMatrixService { get; set; }
        public IEmployeeAllocationService EmployeeAllocationService { get; set; }

        public BenefitsMatrixDTO BenefitsMatrixDto { get; set; }
        public List<EmployeeAllocationDTO> AllocationDtos { get; set; }
        /// <summary>
        /// Static, so every instance shares them; each constructor call rebuilds and replaces both
        /// palettes.
        /// </summary>
        public static ChartPalette CustomChartPalette { get; private set; }
        public static ChartPalette EmptyChartPalette { get; private set; }

        public override async Task LoadData()
        {
            // Guards against a second load starting while one is still running, for example from a
            // repeated refresh.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            var error = false;

            try
            {
                // The two calls run one after the other, so allocations are only requested once
                // the matrix has loaded; a failure in either call skips BuildBenefits and leaves
                // the current list unchanged.
                BenefitsMatrixDto = await EmployeeBenefitsMatrixService.GetBenefitsMatrix();
                AllocationDtos = await EmployeeAllocationService.GetAllocations();

                BuildBenefits(BenefitsMatrixDto, AllocationDtos);
            }
            catch (Exception)
            {
                // Any exception from fetching or from BuildBenefits ends up here and is shown as a
                // single generic error alert.
                error = true;
            }

            if (error)
            {
                // The alert goes to the top page of the navigation stack and is awaited, so IsBusy
                // stays true, and no new load can start, until the user dismisses it.
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_Benefit_UnableToLoadError), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }

            IsBusy = false;
        }

        /// <summary>
        /// Holds headers and the children of expanded headers side by side in one flat sequence; a
        /// header's children sit directly after it.
        /// </summary>
        public ObservableCollectionFast<BenefitItem> BenefitsList { get; set; } = new ObservableCollectionFast<BenefitItem>();
        /// <summary>
        /// Read once when the view model is created; later changes to Settings are not picked up.
        /// </summary>
        public string BenefitsWebAddress { get; } = Settings.BenefitsWebAddress;
        public string BenefitsWebTitle { get; } = Settings.BenefitsWebTitle;

        public BenefitsViewModel(INavigationService navigator, IEmployeeBenefitsMatrixService benefitsMatrixService, IEmployeeAllocationService employeeAllocationService)
        {
            IsEmpty = false;

            Navigator = navigator;
            EmployeeBenefitsMatrixService = benefitsMatrixService;
            EmployeeAllocationService = employeeAllocationService;

            // Inverts the client configuration flag, so the button is shown unless the
            // configuration hides it.
            ShowBenefitsPlusButton = !App.ClientUiConfig.MobileHideBenefitsPlusButton;

            // Opens the beneficiary popup for the item passed as the command parameter.
            OpenBenefitsPopupCommand = new Command(
             execute: (object selectedItem) =>
             {
                 SelectedBenefit = (BenefitItem)selectedItem;
                 IsPopupOpen = true;

                 // These properties are computed from SelectedBenefit, so they must be raised
                 // after it is assigned for the popup to bind to the new selection.
                 OnPropertyChanged(nameof(AreBenefitsAndDependantsEmpty));
                 OnPropertyChanged(nameof(DynamicAllocationListHeight));
                 OnPropertyChanged(nameof(SelectedBenefit));
                 OnPropertyChanged(nameof(IsPopupOpen));
             },

             canExecute: (object selectedItem) =>
             {
                 SelectedBenefit = (BenefitItem)selectedItem;
                 return SelectedBenefit != null && SelectedBenefit.DisplayAllocations;
             }
            );

            // Clears the selection so that AreBenefitsAndDependantsEmpty and
            // DynamicAllocationListHeight fall back to their empty values.
            CloseBenefitsPopupCommand = new Command(
            execute: () =>
            {
                IsPopupOpen = false;
                SelectedBenefit = null;
                OnPropertyChanged(nameof(IsPopupOpen));
                OnPropertyChanged(nameof(SelectedBenefit));
            });

            // Toggles a header: when expanded, its children are removed from the flat list; when
            // collapsed, they are inserted right after it.
            ExpandCommand = new Command(
            execute: benefitItem =>
            {
                var benefit = (BenefitItem)benefitItem;
                // The header's current position decides where its children start, at index + 1.
                var index = BenefitsList.IndexOf(benefit);

                if (benefit.IsExpanded)
                {
                    // Removes exactly BenefitsItems.Count entries, which keeps the list consistent
                    // only because expanding inserted that same collection at this position.
                    BenefitsList.RemoveRange(index + 1, benefit.BenefitsItems.Count);
                }
                else
                {
                    BenefitsList.AddRangeFrom(benefit.BenefitsItems, index + 1);
                }

                // The flag flips after the list change, so on the next call it still describes
                // what is currently in BenefitsList.
                benefit.IsExpanded = !benefit.IsExpanded;
                SelectedBenefit = benefit;

                OnPropertyChanged(nameof(SelectedBenefit));
            });

            // Any change to the list tells the view to re-read IsEmpty; the value itself is only
            // assigned at the end of BuildBenefits.
            BenefitsList.CollectionChanged += (s, e) =>
            {
                OnPropertyChanged(nameof(IsEmpty));
            };

            CreateCustomChartPalette();

            // Both injected services are cast to IRestService, so whatever is injected must also
            // implement that interface or the constructor throws InvalidCastException.
            RestServices.Add((IRestService)EmployeeAllocationService);
            RestServices.Add((IRestService)EmployeeBenefitsMatrixService);

            // Runs last, after the services, commands and palettes are in place.
            Init(PageType.Benefits);
        }

        /// <summary>
        /// Builds a palette with two colours for charts that have a cost split, and a single grey
        /// palette for the one-slice placeholder chart used when the total cost is zero.
        /// </summary>
        private static void CreateCustomChartPalette()
        {
            var chartPaletteNames = new ChartPalette();
            var emptyChartPalette = new ChartPalette();

            chartPaletteNames.Entries.Add(new PaletteEntry { FillColor = Color.FromRgb(73, 120, 241) });
            chartPaletteNames.Entries.Add(new PaletteEntry { FillColor = Color.FromRgb(255, 199, 96) });
            emptyChartPalette.Entries.Add(new PaletteEntry { FillColor = Color.Gray });

            CustomChartPalette = chartPaletteNames;
            EmptyChartPalette = emptyChartPalette;
        }

        /// <summary>
        /// Turns one line into a BenefitItem: it picks which benefit data to show, builds grouped
        /// beneficiary and dependant rows, works out costs and the chart, and copies display flags
        /// from the client configuration.
        /// </summary>
        private BenefitItem LineDtoToBenefitItem(LineDTO lineDto, EmployeeAllocationDTO allocationDto, int DisplayOrder)
        {
            var allocationBeneficiarysList = new List<BeneficiaryViewModel>();
            var benefitAllocationPrimary = new List<BeneficiaryViewModel>();
            var benefitAllocationCofide = new List<BeneficiaryViewModel>();
            var benefitDTO = new BenefitDTO();

            // PreviousBenefit wins when present; otherwise Benefit is used unless the line is new.
            // With no Benefit, or a new line without a previous one, an empty BenefitDTO is used,
            // so names are empty and costs fall back to 0.
            if (lineDto.Benefit != null)
            {
                if (lineDto.PreviousBenefit != null)
                {
                    benefitDTO = lineDto.PreviousBenefit;
                }
                else if (!lineDto.IsNew)
                {
                    benefitDTO = lineDto.Benefit;
                }
            }

            // Each of the two allocation sections starts with a header row whose BeneficiaryType
            // tells which section it heads.
            benefitAllocationPrimary.Add(new BeneficiaryViewModel
            {
                BeneficiaryType = 1, 
                IsAllocationHeader = true,
                AppTheme = AppTheme,
                LocalizationService = LocalizationService
            });

            benefitAllocationCofide.Add(new BeneficiaryViewModel
            {
                BeneficiaryType = 2, 
                IsAllocationHeader = true,
                AppTheme = AppTheme,
                LocalizationService = LocalizationService
            });

            // Beneficiaries of type 1 go to the primary section and type 2 to the Cofide section;
            // any other type is ignored.
            if (allocationDto?.AllocationBeneficiaries != null && allocationDto.AllocationBeneficiaries.Any())
            {
                foreach (var beneficiarydto in allocationDto.AllocationBeneficiaries)
                {
                    if (beneficiarydto.BeneficiaryType == 1)
                    {
                        benefitAllocationPrimary.Add(new BeneficiaryViewModel
                        {
                            BeneficiaryName = beneficiarydto.BeneficiaryName,
                            AllocationPercent = beneficiarydto.AllocationPercentage,
                            BeneficiaryType = beneficiarydto.BeneficiaryType,
                            IsAllocationHeader = false,
                            AppTheme = AppTheme,
                            LocalizationService = LocalizationService
                        });
                    }
                    else if (beneficiarydto.BeneficiaryType == 2)
                    {
                        benefitAllocationCofide.Add(new BeneficiaryViewModel
                        {
                            BeneficiaryName = beneficiarydto.BeneficiaryName,
                            AllocationPercent = beneficiarydto.AllocationPercentage,
                            BeneficiaryType = beneficiarydto.BeneficiaryType,
                            IsAllocationHeader = false,
                            AppTheme = AppTheme,
                            LocalizationService = LocalizationService
                        });
                    }
                }

                // A section holds its header row plus its entries, so Count > 1 means at least one
                // beneficiary; a section with only its header is left out.
                if (benefitAllocationPrimary.Count > 1)
                {
                    allocationBeneficiarysList.AddRange(benefitAllocationPrimary);
                }
                if (benefitAllocationCofide.Count > 1)
                {
                    allocationBeneficiarysList.AddRange(benefitAllocationCofide);
                }
            }

            // Covered dependants get their own section, a type 3 header followed by one row per
            // dependant, with no allocation percentage.
            if (benefitDTO.CoveredDependants.Any())
            {
                allocationBeneficiarysList.Add(new BeneficiaryViewModel
                {
                    BeneficiaryType = 3, 
                    IsAllocationHeader = true,
                    AppTheme = AppTheme,
                    LocalizationService = LocalizationService
                });
                allocationBeneficiarysList.AddRange(benefitDTO.CoveredDependants.Select(dependant => new BeneficiaryViewModel
                {
                    BeneficiaryName = dependant.FullName,
                    BeneficiaryType = 3,
                    IsAllocationHeader = false,
                    AppTheme = AppTheme,
                    LocalizationService = LocalizationService
                }));
            }

            // Missing costs count as 0: EmployerCost 30 and EmployeeCost null give a total of 30.
            var totalCost = (benefitDTO.EmployerCost ?? 0) + (benefitDTO.EmployeeCost ?? 0);

            var currencySymbol = string.Empty;

            // With the override on, the configured symbol replaces the one on the benefit data.
            if (!App.ClientUiConfig.OverrideCurrencySetting)
            {
                currencySymbol = benefitDTO.CurrencySymbol;
            }
            else
            {
                currencySymbol = App.ClientUiConfig.CurrencySymbol;
            }

            // Defaults to showing both names; when the configuration flag is on, it turns false
            // only if the HTML-decoded line name equals the decoded coverage name.
            var displayBenefitAndCoverageName = true;
            if (App.ClientUiConfig != null && App.ClientUiConfig.MobileShowDuplicateLineAndCoverage)
            {
                displayBenefitAndCoverageName = WebUtility.HtmlDecode(lineDto.Name) != WebUtility.HtmlDecode(benefitDTO.CoverageName);
            }

            // DisplayAllocations is true when there is any beneficiary or dependant row, or when
            // an allocation record was matched even if it had no beneficiaries; the open command
            // only runs for items where it is true. With a total cost of 0 the chart gets one
            // placeholder slice of value 100 and the grey palette, and ShowMathematicalSymbols is
            // only true when all three cost displays are on.
            var newBenefit = new BenefitItem
            {
                Title = WebUtility.HtmlDecode(lineDto.Name),
                RecordId = lineDto.RecordID,
                BenefitPlanName = WebUtility.HtmlDecode(benefitDTO.BenefitPlanName),
                CoverageName = WebUtility.HtmlDecode(benefitDTO.CoverageName),
                ShowCoverageVolume = !benefitDTO.HideCoverageVolume,
                EmployeeVolumeString = CalculateEmployeeVolumeString(benefitDTO),
                CostOfBenefit = totalCost,
                EmployerCost = benefitDTO.EmployerCost ?? 0,
                EmployeeCost = benefitDTO.EmployeeCost ?? 0,
                CurrencySymbol = currencySymbol,
                Command = OpenBenefitsPopupCommand,
                DisplayAllocations = allocationBeneficiarysList.Any() || allocationDto != null,
                DisplayOrder = DisplayOrder,
                ChartBenefitsData = totalCost > 0 ? new List<BenefitsChartItem>
                {
                    new BenefitsChartItem {ItemName = "Chart category name", ItemValue = benefitDTO.EmployeeCost ?? 0},
                    new BenefitsChartItem { ItemName = "Chart category name", ItemValue = benefitDTO.EmployerCost ?? 0} } : new List<BenefitsChartItem>
                {
                    new BenefitsChartItem
                    {ItemName = "Chart category name", ItemValue = 100} },
                Beneficiaries = allocationBeneficiarysList,
                AppTheme = AppTheme,
                ChartPalette = totalCost > 0 ? CustomChartPalette : EmptyChartPalette,
                ShowCompanyFunded = App.ClientUiConfig.EnrolStep3FundedDisplay,
                ShowCostOfBenefit = App.ClientUiConfig.EnrolStep3TotalEmployeeCostDisplay,
                ShowYouPay = App.ClientUiConfig.EnrolStep3YourCostDisplay,
                ShowMathematicalSymbols = App.ClientUiConfig.EnrolStep3FundedDisplay && App.ClientUiConfig.EnrolStep3TotalEmployeeCostDisplay && App.ClientUiConfig.EnrolStep3YourCostDisplay,
                BenefitCoverageNameDisplay = displayBenefitAndCoverageName,
                LookupLineTypeID = benefitDTO.LookupLineType_RecordID
            };

            return newBenefit;
        }

        /// <summary>
        /// Flattens every category's line groups into headers, fills each with its included lines,
        /// merges groups that share a decoded title, drops groups left without lines, and loads the
        /// result into BenefitsList with the first header expanded.
        /// </summary>
        public void BuildBenefits(BenefitsMatrixDTO benefitsMatrixDto, List<EmployeeAllocationDTO> allocationDtos)
        {
            var benefits = new List<BenefitItem>();

            foreach (var lineGroupDto in benefitsMatrixDto.Categories.SelectMany(x => x.LineGroups))
            {
                var benefit = new BenefitItem
                {
                    IsHeader = true,
                    IsExpanded = benefits.Count == 0,
                    Title = WebUtility.HtmlDecode(lineGroupDto.Name ?? LocalizationService.Translate(LocalizationKeys.VelvoRix_Benefit_Other)),
                    Details = WebUtility.HtmlDecode(lineGroupDto.Description),
                    BenefitsItems = new ObservableCollection<BenefitItem>(),
                    AppTheme = AppTheme,
                    RecordId = lineGroupDto.RecordID,
                    DisplayOrder = lineGroupDto.DisplayOrder
                };

                // Each header carries its own command that calls ExpandCommand with this header,
                // so a tap on a header toggles it.
                benefit.Command = new Command(
                    execute: () => ExpandCommand.Execute(benefit)
                    );

                // Entries are processed in DisplayOrder, but the final order comes from the
                // re-sort after grouping.
                foreach (var lineOrLinesetDto in lineGroupDto.LineOrLinesets.OrderBy(x => x.DisplayOrder))
                {
                    if (lineOrLinesetDto.Line?.Benefit != null)
                    {
                        // A line is included when it has coverage, or when it has none but must
                        // still appear in the summary or has EOI information.
                        if (!lineOrLinesetDto.Line.Benefit.IsNoCoverage || (lineOrLinesetDto.Line.Benefit.IsNoCoverage && (lineOrLinesetDto.Line.Benefit.AlwaysIncludeInSummary || lineOrLinesetDto.Line.Benefit.EOIInformation != null)))
                        {
                            // The allocation is the first one whose Line_RecordID matches, or null
                            // if none does. The continue skips the LineSet check only when the
                            // line was added; an excluded line falls through to it.
                            benefit.BenefitsItems.Add(LineDtoToBenefitItem(lineOrLinesetDto.Line, allocationDtos.FirstOrDefault(x => x.Line_RecordID == lineOrLinesetDto.Line.Benefit.Line_RecordID), lineOrLinesetDto.DisplayOrder));
                            continue;
                        }
                    }

                    if (lineOrLinesetDto.LineSet != null)
                    {
                        foreach (var line in lineOrLinesetDto.LineSet.Lines)
                        {
                            if (line.Benefit != null)
                            {
                                if (!line.Benefit.IsNoCoverage || (line.Benefit.IsNoCoverage && (line.Benefit.AlwaysIncludeInSummary || line.Benefit.EOIInformation != null)))
                                {
                                    // Every line of a set takes the set's DisplayOrder, so after
                                    // sorting the set's lines stay together.
                                    benefit.BenefitsItems.Add(LineDtoToBenefitItem(line, allocationDtos.FirstOrDefault(x => x.Line_RecordID == line.Benefit.Line_RecordID), lineOrLinesetDto.DisplayOrder));
                                }
                            }
                        }
                    }
                }

                // A group whose decoded title matches an earlier kept group is not added itself;
                // its lines are appended to that group and the combined lines re-sorted by
                // DisplayOrder.
                if (benefits.Any(x => x.Title == benefit.Title))
                {
                    var tempBenefit = benefits.FirstOrDefault(x => x.Title == benefit.Title);

                    foreach (var benefitItem in benefit.BenefitsItems)
                    {
                        tempBenefit.BenefitsItems.Add(benefitItem);
                    }

                    // Replaces the collection rather than sorting it in place, so the header's
                    // BenefitsItems is a new ObservableCollection instance.
                    tempBenefit.BenefitsItems = new ObservableCollection<BenefitItem>(
                     tempBenefit.BenefitsItems.OrderBy(x => x.DisplayOrder));
                }
                else
                {
                    benefit.BenefitsItems = new ObservableCollection<BenefitItem>(
                    benefit.BenefitsItems.OrderBy(x => x.DisplayOrder));

                    //Hiding any Categories that don't have any benefits in them 
                    if (benefit.BenefitsItems.Any())
                    {
                        benefits.Add(benefit);
                    }
                }
            }

            // Only headers go in first; children are inserted separately.
            BenefitsList.Reset(benefits);

            if (BenefitsList.Any())
            {
                // The first header starts expanded, so its children are placed right after it at
                // index 1, which matches the state ExpandCommand expects when it later collapses
                // it.
                BenefitsList.AddRangeFrom(BenefitsList.First().BenefitsItems, 1);
            }

            IsEmpty = BenefitsList.Count == 0;
        }

        /// <summary>
        /// Estimates the popup list height at 44 per header row and 70 per other row. Two headers
        /// and three names give 88 + 210 = 298.
        /// </summary>
        public int GetDynamicAllocationListHeight(IList<BeneficiaryViewModel> elements)
        {
            var headerElements = elements.Where(e => e.IsAllocationHeader);
            var benefitsAllocationPrimaryCount = headerElements.Count() * 44; //Approx. Height value of a "Header" element based on research. 
            var benefitsAllocationCofideCount = (elements.Count() - headerElements.Count()) * 70; //Approx. Height value of an "Non-Header" element based on research.
            var listViewHeightValue = benefitsAllocationPrimaryCount + benefitsAllocationCofideCount;

            // Capped at 300: two headers and four names give 88 + 280 = 368, which returns 300.
            return listViewHeightValue <= 300 ? listViewHeightValue : 300;
        }

        /// <summary>
        /// Builds the coverage volume text, or an empty string when the volume is hidden or not
        /// positive. Without EOI information it shows the employee volume; with it, it shows the
        /// EOI volume minus the employee volume.
        /// </summary>
        public string CalculateEmployeeVolumeString(BenefitDTO benefitLine)
        {
            var employeeVolumeStringToReturn = string.Empty;

            if (benefitLine.EOIInformation == null)
            {
                if (!benefitLine.HideCoverageVolume)
                {
                    // AmountType_RecordID picks the format: 2 is currency, 1 a percentage followed
                    // by the translated salary text, 3 the amount followed by the translated
                    // voucher text, and any other nonzero value the amount followed by AmountType.
                    if (benefitLine.EmployeeVolume > 0 && benefitLine.AmountType_RecordID != 0)
                    {
                        if (benefitLine.AmountType_RecordID == 2)
                        {
                            // A configured currency symbol takes precedence over the one on the
                            // benefit data.
                            if (!string.IsNullOrWhiteSpace(App.ClientUiConfig.CurrencySymbol))
                            {
                                employeeVolumeStringToReturn = App.FormatCurrencyFunction(benefitLine.EmployeeVolume, App.ClientUiConfig.CurrencySymbol);
                            }
                            else
                            {
                                employeeVolumeStringToReturn = App.FormatCurrencyFunction(benefitLine.EmployeeVolume, benefitLine.CurrencySymbol);
                            }
                        }
                        else if (benefitLine.AmountType_RecordID == 1)
                        {
                            employeeVolumeStringToReturn =
                                $"{benefitLine.EmployeeVolume}% {LocalizationService.Translate(LocalizationKeys.VelvoRix_Benefit_OfSalary)}";
                        }
                        else if (benefitLine.AmountType_RecordID == 3)
                        {
                            employeeVolumeStringToReturn = $"{benefitLine.EmployeeVolume} {LocalizationService.Translate(LocalizationKeys.VelvoRix_Benefit_Voucher)}";
                        }
                        else if (benefitLine.AmountType_RecordID == 4 || benefitLine.AmountType_RecordID == 5)
                        {
                            employeeVolumeStringToReturn =
                                $"{benefitLine.EmployeeVolume} {benefitLine.AmountType}";
                        }
                        else
                        {
                            employeeVolumeStringToReturn =
                                $"{benefitLine.EmployeeVolume} {benefitLine.AmountType}";
                        }
                    }
                    else if (benefitLine.EmployeeVolume > 0)
                    {
                        if (!string.IsNullOrWhiteSpace(App.ClientUiConfig.CurrencySymbol))
                        {
                            employeeVolumeStringToReturn = App.FormatCurrencyFunction(benefitLine.EmployeeVolume, App.ClientUiConfig.CurrencySymbol);
                        }
                        else
                        {
                            employeeVolumeStringToReturn = App.FormatCurrencyFunction(benefitLine.EmployeeVolume, benefitLine.CurrencySymbol);
                        }
                    }
                }
            }
            else
            {
                // This branch only runs when the EOI volume is positive and AmountType_RecordID is
                // nonzero; the shown value is the gap between the two volumes, so an EOI volume of
                // 150000 against an employee volume of 100000 shows 50000.
                if (!benefitLine.HideCoverageVolume && benefitLine.EOIInformation.EmployeeVolume > 0 && benefitLine.AmountType_RecordID != 0)
                {
                    if (benefitLine.AmountType_RecordID == 2)
                    {
                        if (!string.IsNullOrWhiteSpace(App.ClientUiConfig.CurrencySymbol))
                        {
                            // Here the symbol is written before the number with a space and the
                            // formatter gets an empty symbol, unlike the branch above, which
                            // passes the symbol to the formatter.
                            employeeVolumeStringToReturn =
                                $"{App.ClientUiConfig.CurrencySymbol} {App.FormatCurrencyFunction(benefitLine.EOIInformation.EmployeeVolume - benefitLine.EmployeeVolume, string.Empty)}";
                        }
                        else
                        {
                            employeeVolumeStringToReturn = $"{benefitLine.CurrencySymbol} {App.FormatCurrencyFunction(benefitLine.EOIInformation.EmployeeVolume - benefitLine.EmployeeVolume, string.Empty)}";
                        }
                    }
                    else if (benefitLine.AmountType_RecordID == 1)
                    {
                        employeeVolumeStringToReturn =
                            $"{benefitLine.EOIInformation.EmployeeVolume - benefitLine.EmployeeVolume}% {LocalizationService.Translate(LocalizationKeys.VelvoRix_Benefit_OfSalary)}";
                    }
                    else if (benefitLine.AmountType_RecordID == 3)
                    {
                        employeeVolumeStringToReturn =
                            $"{benefitLine.EOIInformation.EmployeeVolume - benefitLine.EmployeeVolume} {LocalizationService.Translate(LocalizationKeys.VelvoRix_Benefit_Voucher)}";
                    }
                    else if (benefitLine.AmountType_RecordID == 4 || benefitLine.AmountType_RecordID == 5)
                    {
                        employeeVolumeStringToReturn =
                          $"{benefitLine.EOIInformation.EmployeeVolume - benefitLine.EmployeeVolume} {benefitLine.AmountType}";
                    }
                    else
                    {
                        employeeVolumeStringToReturn =
                              $"{benefitLine.EOIInformation.EmployeeVolume - benefitLine.EmployeeVolume} {benefitLine.AmountType}";
                    }
                }
            }
            return employeeVolumeStringToReturn;
        }

        /// <summary>
        /// Only defers to the base class; titles and texts already built into BenefitsList stay in
        /// the language they were built in until BuildBenefits runs again.
        /// </summary>
        public override void TranslationChanged()
        {
            base.TranslationChanged();
        }
    }
}
