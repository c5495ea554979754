/*
 * Loads flexible spending account statements and presents each account as an expandable card with
 * balances, accruals and a popup of its benefits. LoadData fetches the DTOs from IClaimsService,
 * and BuildEmployeeSpendingAccounts flattens every account across all returned statements into
 * SpendingAccountRecord and BenefitRecord rows. Balance amounts are pre-formatted as currency
 * strings, or replaced by translated "unlimited" text. The popup commands rely on SelectedRecord,
 * which OpenBenefitsPopupCommand sets. The popup height is recomputed from the expanded state of
 * that record's benefits whenever it opens or a benefit toggles.
 */
namespace VelvoRix.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using BaseViewModels;
    using Claims;
    using DTO;
    using Helpers;
    using Interfaces.ServiceInterfaces;
    using Navigation;
    using Xamarin.Forms;

    public class FsaStatementViewModel : LoadViewModel
    {
        #region Fields

        private bool isAllocationVisible;
        private bool isEmpty;
        #endregion

        #region Properties

        /// <summary>
        /// A plain auto-property. The commands that change it raise its change notification
        /// themselves.
        /// </summary>
        public bool IsPopupOpen { get; set; }
        public ICommand OpenBenefitsPopupCommand { get; set; }
        public ICommand CloseBenefitsPopupCommand { get; set; }
        public IClaimsService ClaimsService { get; set; }

        public bool IsAllocationVisible
        {
            get
            {
                return this.isAllocationVisible;
            }
            set
            {
                this.isAllocationVisible = value;
                this.OnPropertyChanged(nameof(this.IsAllocationVisible));
            }
        }

        /// <summary>
        /// Set to false at construction and at the start of each load, so the empty state shows
        /// only after a load completes with zero accounts.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return this.isEmpty;
            }
            set
            {
                this.isEmpty = value;
                this.OnPropertyChanged(nameof(this.IsEmpty));
            }
        }

        public SpendingAccountRecord SelectedRecord { get; set; }
        public ICommand ExpandCollapseCommand { get; set; }
        public BenefitRecord SelectedBenefit { get; set; }
        public ICommand ExpandCollapseBenefitCommand { get; set; }
        public ObservableCollectionFast<SpendingAccountRecord> EmployeeSpendingAccounts { get; set; } = new ObservableCollectionFast<SpendingAccountRecord>();
        /// <summary>
        /// Pixel height for the benefits popup, produced by GetBenefitsPopupDynamicHeight. Like
        /// IsPopupOpen, it is announced by the commands that change it.
        /// </summary>
        public int BenefitsPopupDynamicHeight { get; set; }

        #endregion

        #region Constructors

        public FsaStatementViewModel(INavigationService navigator, IClaimsService claimsService)
        {
            this.ClaimsService = claimsService;
            this.IsEmpty = false;
            this.Navigator = navigator;

            this.OpenBenefitsPopupCommand = new Command(selectedItem =>
            {
                // The command parameter must be a SpendingAccountRecord, or the cast throws.
                this.SelectedRecord = (SpendingAccountRecord)selectedItem;
                this.OnPropertyChanged("SelectedRecord");
                // For an account without benefits the height is not recomputed and keeps the value
                // from the last popup opened.
                if (this.SelectedRecord.AnyBenefits)
                {
                    this.BenefitsPopupDynamicHeight = this.GetBenefitsPopupDynamicHeight((SpendingAccountRecord)selectedItem);
                }

                this.IsPopupOpen = true;
                this.SelectedRecord.RiseBenefitsCollectionChanged();
                this.OnPropertyChanged(nameof(this.BenefitsPopupDynamicHeight));
                this.OnPropertyChanged(nameof(this.IsPopupOpen));
            });

            this.CloseBenefitsPopupCommand = new Command(() =>
            {
                this.IsPopupOpen = false;
                this.OnPropertyChanged(nameof(this.IsPopupOpen));
            });

            // Toggles one account card and raises a change on the whole account list so its
            // template re-evaluates IsExpanded.
            this.ExpandCollapseCommand = new Command(record =>
            {
                SpendingAccountRecord r = (SpendingAccountRecord)record;

                r.IsExpanded = !r.IsExpanded;
                this.SelectedRecord = r;
                this.OnPropertyChanged("SelectedRecord");
                this.EmployeeSpendingAccounts.RiseCollectionChanged();
            });

            // Toggles a benefit inside the open popup and resizes the popup. It reads
            // SelectedRecord, so it works only after OpenBenefitsPopupCommand or
            // ExpandCollapseCommand has set it.
            this.ExpandCollapseBenefitCommand = new Command(benefit =>
            {
                BenefitRecord r = (BenefitRecord)benefit;

                r.IsExpanded = !r.IsExpanded;
                this.SelectedBenefit = r;
                this.OnPropertyChanged(nameof(this.SelectedBenefit));

                this.SelectedRecord.RiseBenefitsCollectionChanged();

                this.BenefitsPopupDynamicHeight = this.GetBenefitsPopupDynamicHeight(this.SelectedRecord);
                this.OnPropertyChanged(nameof(this.BenefitsPopupDynamicHeight));
            });

            // This handler is attached to the collection created at construction.
            // BuildEmployeeSpendingAccounts assigns a new collection, which has no such handler,
            // and sets IsEmpty directly at its end.
            this.EmployeeSpendingAccounts.CollectionChanged += (s, e) => { this.OnPropertyChanged("IsEmpty"); };

            this.Init(PageType.FsaStatement);
        }

        /// <summary>
        /// Each expanded benefit counts 200 and each collapsed one 44. Totals up to 200 are used as
        /// they are, and anything larger is capped at 245. Three collapsed give 132. One expanded
        /// alone gives 200. One expanded plus one collapsed gives 244, shown as 245. An empty list
        /// gives 0.
        /// </summary>
        public int GetBenefitsPopupDynamicHeight(SpendingAccountRecord selectedItem)
        {
            int expandedBenefits = selectedItem.Benefits.Sum(benefit => benefit.IsExpanded ? 200 : 44);

            return expandedBenefits <= 200 ? expandedBenefits : 245;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fetches the statements and builds the account cards. Any failure is swallowed and shown
        /// as a translated error alert.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            this.IsEmpty = false;
            bool error = false;

            try
            {
                this.BuildEmployeeSpendingAccounts(await this.ClaimsService.GetFSAStatementAndClaimHistory());
            }
            catch (Exception)
            {
                error = true;
            }
            finally
            {
                // Cleared in finally, so the busy state ends before the error alert is shown and
                // even if the build itself throws.
                IsBusy = false;
            }

            if (error)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    this.LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error),
                    this.LocalizationService.Translate(LocalizationKeys.VelvoRix_FsaStatement_UnableToLoadError),
                    this.LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
        }

        /// <summary>
        /// Turns the statement DTOs into account and benefit rows. Accounts from every DTO are
        /// merged into one list in their returned order.
        /// </summary>
        private void BuildEmployeeSpendingAccounts(IEnumerable<FSAStatementAndClaimHistoryDTO> fsaStatementAndClaimHistoryDtos)
        {
            // The old instance is cleared before being replaced, so views still bound to it become
            // empty until the EmployeeSpendingAccounts change event at the end makes them re-read
            // the property.
            this.EmployeeSpendingAccounts.Clear();
            this.EmployeeSpendingAccounts = new ObservableCollectionFast<SpendingAccountRecord>();

            foreach (EmployeeSpendingAccountDTO spendingAccount in fsaStatementAndClaimHistoryDtos.SelectMany(account => account.EmployeeSpendingAccounts))
            {
                // The initializer formats every amount with the configured currency symbol.
                // AccrualsListHeight allows 35 per accrual, so 4 accruals give 140.
                SpendingAccountRecord record = new SpendingAccountRecord
                                                   {
                                                       CurrencySymbol = App.ClientUiConfig.CurrencySymbol,
                                                       Name = spendingAccount.Name,
                                                       AvailableBalance = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.AvailableBalance,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       InitialBalance = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.InitialBalance,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       IsUnlimitedBalance = spendingAccount.EmployeeSpendingAccountBalance.IsUnlimitedBalance,
                                                       SpentElections = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.SpentElections,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       PendingElections = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.PendingElections,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       EOIElectionBalance = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.EOIElectionBalance,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       ShowElections = spendingAccount.EmployeeSpendingAccountBalance.ShowElections,
                                                       SpentClaims = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.SpentClaims,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       PendingClaims = App.FormatCurrencyFunction(
                                                           spendingAccount.EmployeeSpendingAccountBalance.PendingClaims,
                                                           App.ClientUiConfig.CurrencySymbol),
                                                       EmployeeSpendingAccountAccruals = spendingAccount.EmployeeSpendingAccountAccruals,
                                                       AccrualsListHeight = spendingAccount.EmployeeSpendingAccountAccruals.Count * 35,
                                                       LocalizationService = this.LocalizationService,
                                                       AppTheme = AppTheme
                                                   };

               // Writes AmountString onto the accrual objects themselves. Unlimited accruals show
               // the translated unlimited text instead of the formatted amount.
               foreach (EmployeeSpendingAccountAccrualDTO accrual in record.EmployeeSpendingAccountAccruals)
                {
                    accrual.AmountString = App.FormatCurrencyFunction(accrual.Amount, record.CurrencySymbol);

                    if (accrual.IsUnlimitedAmount)
                    {
                        accrual.AmountString = this.LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_Unlimited);
                    }
                }

                // Replaces the IsUnlimitedBalance value copied from the DTO: an account counts as
                // unlimited only when its InitialBalance equals Settings.UnlimitedBalance.
                record.IsUnlimitedBalance =
                    spendingAccount.EmployeeSpendingAccountBalance.InitialBalance == Settings.UnlimitedBalance;

                // Unlimited accounts show the translated text for both available and initial
                // balance. Otherwise both are formatted again exactly as in the initializer.
                if (record.IsUnlimitedBalance)
                {
                    record.AvailableBalance =
                        this.LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_Unlimited);
                    record.InitialBalance = this.LocalizationService.Translate(
                        LocalizationKeys.VelvoRix_ClaimDetails_Unlimited);
                }
                else
                {
                    record.AvailableBalance = App.FormatCurrencyFunction(spendingAccount.EmployeeSpendingAccountBalance.AvailableBalance, record.CurrencySymbol);
                    record.InitialBalance = App.FormatCurrencyFunction(spendingAccount.EmployeeSpendingAccountBalance.InitialBalance, record.CurrencySymbol);
                }

                // The same configuration value is assigned once per account. When no accounts are
                // returned, it keeps its previous value.
                this.IsAllocationVisible = App.ClientUiConfig.ClaimAllocationDisplay;
                record.ExpandCommand = new Command(() => { this.ExpandCollapseCommand.Execute(record); });

                foreach (EmployeeSpendingAccountBenefitDTO item in spendingAccount.EmployeeSpendingAccountBenefits)
                {
                    // Limit joins the claim limit names with ", ". A separator is added only once
                    // the result is non-blank, so the limits "A" and "B" give "A, B", and no
                    // limits give an empty string.
                    BenefitRecord benefit = new BenefitRecord
                                                {
                                                    Name = item.Name,
                                                    Description = item.Description,
                                                    IsTaxable = item.IsTaxable,
                                                    ClaimantType = "",
                                                    Limit = item.EmployeeSpendingAccountBenefitClaimLimits.Any() ? 
                                                    item.EmployeeSpendingAccountBenefitClaimLimits.Aggregate("", 
                                                        (result, limit) => result + (string.IsNullOrWhiteSpace(result) ? "" : ", ") + limit.Name) : "",
                                                    LocalizationService = this.LocalizationService,
                                                    AppTheme = AppTheme,
                                                    ShowClaimaintType = App.ClientUiConfig.ClaimClaimantTypeDisplay,
                                                    ShowDescription = App.ClientUiConfig.ClaimDescriptionDisplay,
                                                    ShowLimit = App.ClientUiConfig.ClaimLimitDisplay,
                                                    ShowTaxable = App.ClientUiConfig.ClaimTaxableDisplay,
                                                };

                    // The claimant types are joined in a fixed order: employee, spouse, domestic
                    // partner, child, other. The flags are compared with true, so a null flag
                    // counts as not included. With only IncludeEE and IncludeCH set, the result is
                    // the translated "Employee, Child".
                    if (item.IncludeEE == true)
                    {
                        benefit.ClaimantType = benefit.ClaimantType + (string.IsNullOrWhiteSpace(benefit.ClaimantType) ? "" : ", ") + this.LocalizationService.Translate(LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Employee);
                    }

                    if (item.IncludeSP == true)
                    {
                        benefit.ClaimantType = benefit.ClaimantType + (string.IsNullOrWhiteSpace(benefit.ClaimantType) ? "" : ", ") + this.LocalizationService.Translate(LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Spouse);
                    }

                    if (item.IncludeDP == true)
                    {
                        benefit.ClaimantType = benefit.ClaimantType + (string.IsNullOrWhiteSpace(benefit.ClaimantType) ? "" : ", ") + this.LocalizationService.Translate(LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_DomesticPartner);
                    }

                    if (item.IncludeCH == true)
                    {
                        benefit.ClaimantType = benefit.ClaimantType + (string.IsNullOrWhiteSpace(benefit.ClaimantType) ? "" : ", ") + this.LocalizationService.Translate(LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Child);
                    }

                    if (item.IncludeOT == true)
                    {
                        benefit.ClaimantType = benefit.ClaimantType + (string.IsNullOrWhiteSpace(benefit.ClaimantType) ? "" : ", ") +  this.LocalizationService.Translate(LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Other);
                    }

                    benefit.ExpandBenefitCommand = new Command(() => { this.ExpandCollapseBenefitCommand.Execute(benefit); });

                    // Only the first benefit of each account starts expanded, because Benefits is
                    // still empty when it is checked.
                    benefit.IsExpanded = !record.Benefits.Any();
                    record.Benefits.Add(benefit);
                }

                record.AnyBenefits = record.Benefits.Any();
                // Likewise, only the first account in the list starts expanded.
                record.IsExpanded = !this.EmployeeSpendingAccounts.Any();
                // Every record shares the view model's popup command and passes itself as the
                // parameter from its template.
                record.OpenPopupCommand = this.OpenBenefitsPopupCommand;

                this.EmployeeSpendingAccounts.Add(record);
            }

            // Set explicitly because the new collection does not have the CollectionChanged
            // handler attached in the constructor.
            this.IsEmpty = this.EmployeeSpendingAccounts.Count == 0;
            this.OnPropertyChanged("EmployeeSpendingAccounts");
        }
        #endregion
    }
}
