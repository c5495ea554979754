/*
 * Loads a member's spending-account claim history, turns it into display rows, and shows one
 * benefit year's claims grouped by account, with a popup for the tapped claim. LoadData fetches
 * the history through ClaimsService and hands it to BuildClaimsSummaries. BuildClaimsSummaries
 * flattens every claim into ClaimsSummaries, fills the parallel BenifitYears and
 * BenifitYearsDisplay lists, then calls OrderClaimsBasedOnYear. That method maps SelectedItem to a
 * year by its index in BenifitYearsDisplay, filters and sorts that year's claims into
 * ClaimsSummariesBinded, and regroups them into GroupedClaimSummeries. Each row carries
 * NavigateToClaimsDetailsCommand, which puts the claim in SelectedClaim and decides whether it may
 * be edited; EditClaimCommand and NavigateToSubmitClaimCommand open the submit page and send it
 * that claim, or null, through MessagingCenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.Claims;
using VelvoRix.ViewModels.SubmitClaim;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class ClaimsSummaryViewModel : LoadViewModel
    {
        /// <summary>
        /// Raw benefit years, one entry per history DTO in the order the service returned them;
        /// index i here is the year that BenifitYearsDisplay[i] stands for.
        /// </summary>
        ObservableCollection<string> _benifitYears;
        public ObservableCollection<string> BenifitYears
        {
            get { return _benifitYears; }
            set
            {
                _benifitYears = value;
                OnPropertyChanged(nameof(BenifitYears));
            }
        }
        /// <summary>
        /// Labels for the year picker: entry 0 is the translated current-year label standing for
        /// BenifitYears[0], and later entries are the translated year word plus the year.
        /// </summary>
        ObservableCollection<string> _benifitYearsDisplay;
        public ObservableCollection<string> BenifitYearsDisplay
        {
            get { return _benifitYearsDisplay; }
            set
            {
                _benifitYearsDisplay = value;
                OnPropertyChanged(nameof(BenifitYearsDisplay));
            }
        }

        /// <summary>
        /// Holds one of the BenifitYearsDisplay strings. Setting it only raises change; the shown
        /// claims follow it only when OrderClaimsBasedOnYear runs again.
        /// </summary>
        string _selectedItem;
        public string SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public ICommand NavigateToClaimsDetailsCommand { get; set; }
        public ICommand ClosePopupCommand { get; set; }
        public ICommand EditClaimCommand { get; set; }
        public ICommand NavigateToSubmitClaimCommand { get; set; }
        public ICommand DownloadAttachmentCommand { get; set; }
        /// <summary>
        /// Auto-property with no change notification, so each command that changes it raises
        /// OnPropertyChanged for it by hand once the other state is ready.
        /// </summary>
        public bool IsPopupOpen { get; set; }

        public IClaimsService ClaimsService { get; set; }

        /// <summary>
        /// Claim chosen by IsClaimEditableCheck and sent to the submit page by EditClaimCommand;
        /// change is raised by hand because the property does not notify.
        /// </summary>
        public ClaimData SelectedClaim { get; set; }

        /// <summary>
        /// One group per distinct account Name in the selected year, rebuilt by
        /// OrderClaimsBasedOnYear from copies of the rows in ClaimsSummariesBinded.
        /// </summary>
        ObservableCollection<GroupedSummeries> groupedClaimSummeries;
        public ObservableCollection<GroupedSummeries> GroupedClaimSummeries
        {
            get => groupedClaimSummeries;
            set
            {
                groupedClaimSummeries = value;
                OnPropertyChanged(nameof(GroupedClaimSummeries));
            }
        }
        /// <summary>
        /// Every claim of every benefit year, refilled by BuildClaimsSummaries; it is the source
        /// for both the year filter and the popup lookup.
        /// </summary>
        ObservableCollection<ClaimData> _claimsSummaries;
        public ObservableCollection<ClaimData> ClaimsSummaries
        {
            get { return _claimsSummaries; }
            set
            {
                _claimsSummaries = value;
                OnPropertyChanged(nameof(ClaimsSummaries));
            }
        }

        /// <summary>
        /// Claims of the selected year only, sorted, plus blank padding rows when there are more
        /// than five.
        /// </summary>
        ObservableCollection<ClaimData> _claimsSummariesBinded;
        public ObservableCollection<ClaimData> ClaimsSummariesBinded
        {
            get { return _claimsSummariesBinded; }
            set
            {
                _claimsSummariesBinded = value;
                OnPropertyChanged(nameof(ClaimsSummariesBinded));
            }
        }

        /// <summary>
        /// True when no claim exists in any year, not just in the selected one, because it is
        /// computed from ClaimsSummaries.
        /// </summary>
        bool _isEmpty;
        public bool IsEmpty
        {
            get { return _isEmpty; }
            set
            {
                _isEmpty = value;
                OnPropertyChanged(nameof(IsEmpty));
            }
        }
        bool _isClaimEditable;
        public bool IsClaimEditable
        {
            get
            {
                return _isClaimEditable;
            }

            set
            {
                _isClaimEditable = value;
                OnPropertyChanged(nameof(IsClaimEditable));
            }
        }

        /// <summary>
        /// Resets IsClaimEditable, finds the claim in ClaimsSummaries, stores it in SelectedClaim,
        /// and decides editability from its raw status; IsClaimEditableData holds the untranslated
        /// Status, not the localized text. Both sides are lower-cased, so case differences are
        /// ignored. A blank recordId or no match leaves IsClaimEditable false and SelectedClaim
        /// unchanged.
        /// </summary>
        public void IsClaimEditableCheck(ObservableCollection<ClaimData> ClaimsSummaries, string recordId, string employeeSpendingAccountRecordId)
        {
            IsClaimEditable = false;
            if (!string.IsNullOrWhiteSpace(recordId))
            {
                var tempClaims = ClaimsSummaries.Where(x => x.RecordID == recordId).ToList();
                if (tempClaims != null)
                {
                    // The same RecordID can appear under several spending accounts, so the account
                    // id chooses between them.
                    if (tempClaims.Count > 1)
                    {
                        if (!string.IsNullOrWhiteSpace(employeeSpendingAccountRecordId))
                        {
                            // If no claim has that account id, SelectedClaim becomes null and the
                            // status check below throws a NullReferenceException.
                            SelectedClaim = tempClaims.FirstOrDefault(x => x.EmployeeSpendingAccount_RecordID == employeeSpendingAccountRecordId);
                            OnPropertyChanged(nameof(SelectedClaim));
                            // Pending claims are editable; the assignment repeats this test, so it
                            // sets true.
                            if (SelectedClaim.IsClaimEditableData.ToLower() == Constants.ClaimStatus.Pending.ToLower())
                            {
                                IsClaimEditable = SelectedClaim.IsClaimEditableData.ToLower().Equals(Constants.ClaimStatus.Pending.ToLower());
                            }
                            else
                            {
                                // Any other status is editable only when the client configuration
                                // exists, allows editing request-for-info claims, and the status
                                // equals the request-for-info status; otherwise IsClaimEditable
                                // stays false.
                                if (App.ClientUiConfig != null)
                                {
                                    ClientUIConfigDTO config = App.ClientUiConfig;
                                    if (config.AllowEditRequestForInfoClaims)
                                        IsClaimEditable = SelectedClaim.IsClaimEditableData.ToLower().Equals(Constants.ClaimStatus.RequestforInfo.ToLower());
                                }
                            }
                        }
                        else
                        {
                            // Without an account id, the first claim with the record id is chosen,
                            // and its status decides editability under the same rules.
                            SelectedClaim = tempClaims.FirstOrDefault();
                            if (ClaimsSummaries.Where(x => x.RecordID == recordId).FirstOrDefault().IsClaimEditableData.ToLower() == Constants.ClaimStatus.Pending.ToLower())
                            {
                                IsClaimEditable = ClaimsSummaries.Where(x => x.RecordID == recordId).FirstOrDefault().IsClaimEditableData.ToLower().Equals(Constants.ClaimStatus.Pending.ToLower());
                            }
                            else
                            {
                                if (App.ClientUiConfig != null)
                                {
                                    ClientUIConfigDTO config = App.ClientUiConfig;
                                    if (config.AllowEditRequestForInfoClaims)
                                        IsClaimEditable = ClaimsSummaries.Where(x => x.RecordID == recordId).FirstOrDefault().IsClaimEditableData.ToLower().Equals(Constants.ClaimStatus.RequestforInfo.ToLower());
                                }
                            }
                            OnPropertyChanged(nameof(SelectedClaim));
                        }

                    }
                    else if (tempClaims.Count == 1)
                    {
                        // A single match follows the same rules, and no account id is needed.
                        SelectedClaim = tempClaims.FirstOrDefault();
                        if (ClaimsSummaries.Where(x => x.RecordID == recordId).FirstOrDefault().IsClaimEditableData.ToLower() == Constants.ClaimStatus.Pending.ToLower())
                        {
                            IsClaimEditable = ClaimsSummaries.Where(x => x.RecordID == recordId).FirstOrDefault().IsClaimEditableData.ToLower().Equals(Constants.ClaimStatus.Pending.ToLower());
                        }
                        else
                        {
                            if (App.ClientUiConfig != null)
                            {
                                ClientUIConfigDTO config = App.ClientUiConfig;
                                if (config.AllowEditRequestForInfoClaims)
                                    IsClaimEditable = ClaimsSummaries.Where(x => x.RecordID == recordId).FirstOrDefault().IsClaimEditableData.ToLower().Equals(Constants.ClaimStatus.RequestforInfo.ToLower());
                            }
                        }
                        OnPropertyChanged(nameof(SelectedClaim));
                    }
                }
            }
        }

        /// <summary>
        /// The collections are created before any command or load runs, because
        /// BuildClaimsSummaries and the commands clear and add to them without null checks.
        /// </summary>
        public ClaimsSummaryViewModel(INavigationService navigator, IClaimsService claimsService)
        {
            Navigator = navigator;
            IsPopupOpen = false;
            IsEmpty = false;
            ClaimsSummaries = new ObservableCollection<ClaimData>();
            ClaimsSummariesBinded = new ObservableCollection<ClaimData>();
            GroupedClaimSummeries = new ObservableCollection<GroupedSummeries>();
            BenifitYears = new ObservableCollection<string>();
            BenifitYearsDisplay = new ObservableCollection<string>();
            // The parameter is "recordId#accountRecordId" or a bare record id. For "R7#A2",
            // recordId is "R7" and the account id is "A2". For "R7", only recordId is set. Null or
            // blank leaves both empty, which IsClaimEditableCheck treats as no selection. Parts
            // after the second are ignored.
            NavigateToClaimsDetailsCommand = new Command<string>((claimUniqueId) =>
            {
                // IsPopupOpen is set first but announced last, so the popup opens after
                // SelectedClaim and IsClaimEditable are already updated.
                IsPopupOpen = true;
                string recordId = string.Empty;
                string spendingAccountRecordId = string.Empty;
                if (!string.IsNullOrWhiteSpace(claimUniqueId))
                {
                    var idParts = claimUniqueId.Split('#');
                    if (idParts != null)
                    {
                        if (idParts.Count() > 1)
                        {
                            recordId = idParts[0];
                            spendingAccountRecordId = idParts[1];
                        }
                        else if (idParts.Count() > 0)
                        {
                            recordId = idParts[0];
                        }
                    }
                }
                IsClaimEditableCheck(ClaimsSummaries, recordId, spendingAccountRecordId);
                OnPropertyChanged(nameof(IsPopupOpen));
            });
            ClosePopupCommand = new Command(() =>
            {
                IsPopupOpen = false;
                OnPropertyChanged(nameof(IsPopupOpen));
            });
            // Closes the popup, starts navigation without awaiting it, and sends SelectedClaim
            // from Application.Current with an empty message name; subscribers to that sender,
            // argument type and message receive it.
            EditClaimCommand = new Command(() =>
            {
                IsPopupOpen = false;
                OnPropertyChanged(nameof(IsPopupOpen));
                Navigator.PushAsync<SubmitClaimViewModel>();
                MessagingCenter.Send<Application, ClaimData>(Application.Current, string.Empty, SelectedClaim);
            });
            // Sends the same message as EditClaimCommand, but with null instead of a claim.
            NavigateToSubmitClaimCommand = new Command(() =>
            {
                Navigator.PushAsync<SubmitClaimViewModel>();
                MessagingCenter.Send<Application, ClaimData>(Application.Current, string.Empty, null);
            });
            // Assigned before LoadDataCommand is executed; LoadData calls the service without a
            // null check.
            ClaimsService = claimsService;
            LoadDataCommand.Execute(null);
            Init(PageType.Claims);
        }

        /// <summary>
        /// Last history list returned by the service, kept after the summaries are built from it.
        /// </summary>
        public List<FSAStatementAndClaimHistoryDTO> FsaStatementAndClaimHistoryDtos { get; set; }
        /// <summary>
        /// Returns at once while a load is in progress, so overlapping loads cannot interleave
        /// clears and adds on the shared collections. Any exception is caught and only flagged,
        /// including a date that does not match the exact format. The alert is awaited after
        /// finally, so IsBusy is already false while it shows.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            var error = false;
            try
            {
                FsaStatementAndClaimHistoryDtos =
                    await ClaimsService.GetFSAStatementAndClaimHistory();
                BuildClaimsSummaries(FsaStatementAndClaimHistoryDtos);
            }
            catch (Exception)
            {
                error = true;
            }
            finally
            {
                IsBusy = false;
            }

            // The alert appears on the top page of MainPage's navigation stack.
            if (error)
                await Application.Current.MainPage.Navigation.NavigationStack.Last()
                    .DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_UnableToLoadError),
                        LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
        }
        /// <summary>
        /// Maps the raw, untranslated status to a bundled image by exact, case-sensitive match.
        /// "NotApproved" and "Request for Info" share one image, and any other value, including
        /// null, gives null.
        /// </summary>
        ImageSource ClaimStatusToImageSource(string claimStatus)
        {
            switch (claimStatus)
            {
                case "Pending":
                    return ImageSource.FromResource("VelvoRix.Resources.claiminprogress.png");
                case "Approved":
                    return ImageSource.FromResource("VelvoRix.Resources.claimapproved.png");
                case "Rejected":
                    return ImageSource.FromResource("VelvoRix.Resources.claimrejected.png");
                case "NotApproved":
                    return ImageSource.FromResource("VelvoRix.Resources.claimnotapproved.png");
                case "Request for Info":
                    return ImageSource.FromResource("VelvoRix.Resources.claimnotapproved.png");
                case "Closed":
                    return ImageSource.FromResource("VelvoRix.Resources.claimclosed.png");
            }
            return null;
        }
        public override void TranslationChanged()
        {
            base.TranslationChanged();
        }
        /// <summary>
        /// Rebuilds all claims from the history list. ClaimsSummaries and BenifitYears are cleared,
        /// but BenifitYearsDisplay is kept and only gains labels that no existing entry contains,
        /// so repeated loads do not duplicate picker entries. A null list throws at the foreach and
        /// is rethrown to LoadData.
        /// </summary>
        public void BuildClaimsSummaries(List<FSAStatementAndClaimHistoryDTO> fsaStatementAndClaimHistoryDtos)
        {
            try
            {
                ClaimsSummaries.Clear();
                BenifitYears.Clear();
                if (!BenifitYearsDisplay.Any(x => x.Contains(LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_CurrentYearBenefits))))
                {
                    BenifitYearsDisplay.Add(LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_CurrentYearBenefits));
                }
                // A year listed by two DTOs is added twice here, and each of its passes in the
                // claim loop below gathers claims from both DTOs.
                foreach (var historyDTO in fsaStatementAndClaimHistoryDtos)
                {
                    BenifitYears.Add(historyDTO.BenefitYear);
                }

                // Starts at 1 because BenifitYears[0] is already covered by the current-year
                // label. For years "2024" and "2023", the display becomes the current-year label,
                // then the year word plus " 2023".
                for (int i = 1; i < BenifitYears.Count; i++)
                {
                    var yearDisplay = LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_Year) + " " + BenifitYears[i];
                    if (!BenifitYearsDisplay.Any(x => x.Contains(yearDisplay)))
                    {
                        BenifitYearsDisplay.Add(yearDisplay);
                    }
                }

                // An earlier choice survives a reload; entry 0 always exists because the
                // current-year label is ensured above.
                if (string.IsNullOrWhiteSpace(SelectedItem))
                {
                    SelectedItem = BenifitYearsDisplay[0];
                }

                foreach (var year in BenifitYears)
                {
                    // Claims are gathered year by year in BenifitYears order, then account by
                    // account within the DTOs for that year.
                    foreach (var spendingAccountClaimHistory in fsaStatementAndClaimHistoryDtos.Where(x => x.BenefitYear == year).SelectMany(x => x.EmployeeSpendingAccountClaimHistories))
                    {
                        // Within each account, claims are ordered newest submission first, and
                        // ties go to the higher claim number. SubmissionDate must match
                        // "yyyy-MM-dd HH:mm:ss" or ParseExact throws.
                        foreach (EmployeeClaimRecordDTO employeeClaimRecordDto in spendingAccountClaimHistory.EmployeeClaimRecords.OrderByDescending(x => DateTime.ParseExact(x.SubmissionDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).ThenByDescending(z => z.ClaimNumber))
                        {
                            // Dates use the same exact format as the sort key, and empty strings
                            // become null; missing amounts become 0.0. Status keeps the localized
                            // text for display, while IsClaimEditableData keeps the raw status
                            // used for images and edit rules. Row heights are 50 per attachment
                            // and 30 per breakdown, so 3 attachments give 150. The visibility
                            // flags need a non-null, non-empty list. SpendingAccountType receives
                            // the account record id, which is the key OrderClaimsBasedOnYear sorts
                            // on.
                            ClaimsSummaries.Add(
                              new ClaimData
                              {
                                  Title = employeeClaimRecordDto.ClaimantName,
                                  ClaimItem = employeeClaimRecordDto.ClaimItem,
                                  ClaimsDetailsCommand = NavigateToClaimsDetailsCommand,
                                  BenefitYear = year,
                                  Name = spendingAccountClaimHistory.Name,
                                  ClaimNumber = employeeClaimRecordDto.ClaimNumber,
                                  StatusImage = ClaimStatusToImageSource(employeeClaimRecordDto.Status),
                                  RecordID = employeeClaimRecordDto.RecordID,
                                  EmployeeName = employeeClaimRecordDto.EmployeeName,
                                  ClaimableAmount = employeeClaimRecordDto.ClaimableAmount ?? 0.0,
                                  ClaimableCurrency = employeeClaimRecordDto.ClaimableCurrency,
                                  ReceiptAmount = employeeClaimRecordDto.ReceiptAmount ?? 0.0,
                                  ReceiptCurrency = employeeClaimRecordDto.ReceiptCurrency,
                                  StatusDate = string.IsNullOrEmpty(employeeClaimRecordDto.StatusDate) ? (DateTime?)null : DateTime.ParseExact(employeeClaimRecordDto.StatusDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                                  PaymentStatus = employeeClaimRecordDto.PaymentStatus,
                                  AdditionalInfo = employeeClaimRecordDto.AdditionalInfo,
                                  ClaimantName = employeeClaimRecordDto.ClaimantName,
                                  EmployeeSpendingAccount_RecordID = employeeClaimRecordDto.EmployeeSpendingAccount_RecordID,
                                  SpendingAccountType = employeeClaimRecordDto.EmployeeSpendingAccount_RecordID,
                                  Clinic = employeeClaimRecordDto.Clinic,
                                  EmployeeNumberID = employeeClaimRecordDto.EmployeeNumberID,
                                  PaymentDate = string.IsNullOrEmpty(employeeClaimRecordDto.PaymentDate) ? (DateTime?)null : DateTime.ParseExact(employeeClaimRecordDto.PaymentDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                                  PaymentMethod = employeeClaimRecordDto.PaymentMethod,
                                  ReceiptDate = string.IsNullOrEmpty(employeeClaimRecordDto.ReceiptDate) ? (DateTime?)null : DateTime.ParseExact(employeeClaimRecordDto.ReceiptDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                                  ReceiptNumber = employeeClaimRecordDto.ReceiptNumber,
                                  StatusReason = employeeClaimRecordDto.StatusReason,
                                  SubmissionDate = string.IsNullOrEmpty(employeeClaimRecordDto.SubmissionDate) ? (DateTime?)null : DateTime.ParseExact(employeeClaimRecordDto.SubmissionDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                                  Status = employeeClaimRecordDto.LocalizedStatus,
                                  IsClaimEditableData = employeeClaimRecordDto.Status,
                                  IsMedicalClaim = employeeClaimRecordDto.IsMedicalClaim,
                                  ExpenseCause = employeeClaimRecordDto.ExpenseCause,
                                  ProviderType = employeeClaimRecordDto.ProviderType,
                                  Attachments = employeeClaimRecordDto.Attachments,
                                  Breakdowns = employeeClaimRecordDto.EmployeeClaimItemBreakdowns,
                                  IsVisible = true,
                                  AppTheme = AppTheme,
                                  AttachmentHeightRequest = employeeClaimRecordDto.Attachments != null ? employeeClaimRecordDto.Attachments.Count * 50 : 0,
                                  BreakDownHeightRequest = employeeClaimRecordDto.EmployeeClaimItemBreakdowns != null ? employeeClaimRecordDto.EmployeeClaimItemBreakdowns.Count * 30 : 0,
                                  IsAttachmentVisible = employeeClaimRecordDto.Attachments != null && employeeClaimRecordDto.Attachments.Count > 0,
                                  IsBreakDownVisible = employeeClaimRecordDto.EmployeeClaimItemBreakdowns != null && employeeClaimRecordDto.EmployeeClaimItemBreakdowns.Count > 0
                              });
                        }
                    }
                }

                // Runs after all claims are added, so the year filter sees the whole set; IsEmpty
                // is then computed from all years.
                OrderClaimsBasedOnYear();
                IsEmpty = ClaimsSummaries.Count == 0;
            }
            catch (Exception)
            {
                // Rethrows unchanged, so LoadData's handler turns any failure here into the error
                // alert.
                throw;
            }
        }

        /// <summary>
        /// Filters, sorts, pads and groups the claims of the year named by SelectedItem. Exceptions
        /// are swallowed by the empty catch, leaving the collections in whatever state they
        /// reached.
        /// </summary>
        public void OrderClaimsBasedOnYear()
        {
            try
            {
                if (ClaimsSummaries != null && ClaimsSummaries.Count != 0)
                {

                    ClaimsSummariesBinded.Clear();
                    int ind = 0;
                    // SelectedItem must not be null here, or Equals throws into the catch. If it
                    // matches no label, ind stays 0 and the first year is used; a match at index 1
                    // selects BenifitYears[1].
                    for (int i = 0; i < BenifitYearsDisplay.Count; i++)
                    {
                        if (SelectedItem.Equals(BenifitYearsDisplay[i]))
                        {
                            ind = i;
                            break;
                        }
                    }
                    var tempYear = BenifitYears[ind];
                    foreach (var sum in ClaimsSummaries.Where(i => i.BenefitYear.Equals(tempYear)))
                    {
                        ClaimsSummariesBinded.Add(sum);
                    }
                }

                // The second OrderBy becomes the main key, and because LINQ ordering is stable,
                // ties keep the descending claim numbers. For example, (A,3),(B,5),(A,7) by type
                // and number becomes (A,7),(A,3),(B,5). A new collection is assigned, so the
                // binding sees a single replacement.
                ClaimsSummariesBinded = new ObservableCollection<ClaimData>(ClaimsSummariesBinded.OrderByDescending(x => x.ClaimNumber).OrderBy(x => x.SpendingAccountType).ToList());
                // More than five real rows get five invisible blank rows appended, so six claims
                // become eleven entries. The blank rows have no Name, command or BenefitYear set.
                if (ClaimsSummariesBinded.Count > 5)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        ClaimsSummariesBinded.Add(new ClaimData
                        {
                            Title = string.Empty,
                            ClaimItem = string.Empty,
                            ClaimNumber = 0,
                            StatusImage = string.Empty,
                            RecordID = string.Empty,
                            EmployeeName = string.Empty,
                            ClaimableAmount = 0.0,
                            ClaimableCurrency = string.Empty,
                            ReceiptAmount = 0.0,
                            ReceiptCurrency = string.Empty,
                            StatusDate = null,
                            PaymentStatus = string.Empty,
                            AdditionalInfo = string.Empty,
                            ClaimantName = string.Empty,
                            Clinic = string.Empty,
                            EmployeeNumberID = string.Empty,
                            PaymentDate = null,
                            PaymentMethod = null,
                            ReceiptDate = null,
                            ReceiptNumber = null,
                            StatusReason = string.Empty,
                            SubmissionDate = null,
                            Status = string.Empty,
                            IsClaimEditableData = string.Empty,
                            IsMedicalClaim = false,
                            IsVisible = false,
                            AppTheme = AppTheme
                        });
                    }
                }
                // Groups are created in the order each Name first appears in the sorted list,
                // before any claim is added to them.
                GroupedClaimSummeries = new ObservableCollection<GroupedSummeries>();
                foreach (var name in ClaimsSummariesBinded.Select(x => x.Name).Distinct())
                {
                    GroupedSummeries group = new GroupedSummeries(name);
                    GroupedClaimSummeries.Add(group);
                }

                // Each row is copied into a new ClaimData that carries only the fields listed;
                // Breakdowns is assigned the same list afterward.
                foreach (var summary in ClaimsSummariesBinded)
                {
                    ClaimData clm = new ClaimData { Title = summary.Title, ClaimItem = summary.ClaimItem, ClaimNumber = summary.ClaimNumber, ClaimsDetailsCommand = summary.ClaimsDetailsCommand, StatusImage = summary.StatusImage, RecordID = summary.RecordID, EmployeeName = summary.EmployeeName, ClaimableAmount = summary.ClaimableAmount, ClaimableCurrency = summary.ClaimableCurrency, ReceiptAmount = summary.ReceiptAmount, ReceiptCurrency = summary.ReceiptCurrency, StatusDate = summary.StatusDate, PaymentStatus = summary.PaymentStatus, AdditionalInfo = summary.AdditionalInfo, ClaimantName = summary.ClaimantName, Clinic = summary.Clinic, EmployeeNumberID = summary.EmployeeNumberID, EmployeeSpendingAccount_RecordID = summary.EmployeeSpendingAccount_RecordID, PaymentDate = summary.PaymentDate, PaymentMethod = summary.PaymentMethod, ReceiptDate = summary.ReceiptDate, ReceiptNumber = summary.ReceiptNumber, StatusReason = summary.StatusReason, SubmissionDate = summary.SubmissionDate, Status = summary.Status, IsClaimEditableData = summary.IsClaimEditableData, IsMedicalClaim = summary.IsMedicalClaim, IsVisible = summary.IsVisible, ExpenseCause = summary.ExpenseCause, ProviderType = summary.ProviderType, Attachments = summary.Attachments };
                    if (summary.Breakdowns != null)
                    {
                        foreach (var breakdownItem in summary.Breakdowns)
                        {
                            // For currency "CAD", the text is "CAD " followed by what
                            // App.FormatCurrencyFunction returns for the amount. The breakdown
                            // items are changed in place, so the original row shows the text too.
                            breakdownItem.AmountString = summary.ReceiptCurrency + " " +
                                                         App.FormatCurrencyFunction(breakdownItem.Amount, string.Empty);

                        }
                    }
                    clm.Breakdowns = summary.Breakdowns;
                    // The claim goes to the group whose SpendingAccountType equals the claim's
                    // Name. If none matches, FirstOrDefault gives null, Add throws, and the empty
                    // catch ends the loop.
                    GroupedClaimSummeries.FirstOrDefault(x => x.SpendingAccountType == summary.Name).Add(clm);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
