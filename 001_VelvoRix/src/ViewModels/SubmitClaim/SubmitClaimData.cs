/*
 * Holds the state behind the claim form. Lookup tables map record ids to names, and pickers see
 * them as freshly built lists of names. Picked and typed values pass through Set, which raises
 * PropertyChanged and asks SubmitClaimCommand to re-evaluate whether it can run. A new spending
 * account or claim nature also runs SpendingAccountChanged or ClaimNatureChanged with the picked
 * name; if that command is null, the choice is only stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.SubmitClaim
{
    /// <summary>
    /// The claim form's lookup tables (record id to name), the picker lists derived from them and
    /// the values the user picks or enters.
    /// </summary>
    public class SubmitClaimData : NotifyPropertyChangedViewModel
    {
        /// <summary>
        /// Apart from _currentBalanceString, these fields are written only through Set or Select,
        /// so each change notifies the view and refreshes the submit command.
        /// </summary>
        private string _selectedSpendingAccount;
        private string _selectedClaimNature;
        private string _selectedClaimSubitem;
        private string _selectedClaimReceiver;
        private string _selectedClinic;
        private string _selectedProviderType;
        private string _selectedReceiptCurrency;
        private string _selectedExpenseCause;
        private DateTime? _receiptDate;
        private string _receiptNumber;
        private string _receiptAmount;
        private string _details;
        private string _pleaseSpecifyValue;
        private bool _isOtherSelected;
        private bool _includeTax;
        private string _currentBalanceString;

        /// <summary>
        /// Replacing a table raises no notification, so a bound picker keeps its old list until its
        /// Strings property is read again.
        /// </summary>
        public Dictionary<string, string> SpendingAccounts { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, string> ClaimNatures { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, string> ClaimSubitems { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, string> ReceiptCurrencies { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, string> Clinics { get; set; } = new Dictionary<string, string>();

        public Dictionary<string, string> ProviderTypes { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Each read builds a new list from the dictionary values, in the dictionary's enumeration
        /// order, so edits to the returned list never reach the table.
        /// </summary>
        public IList<string> SpendingAccountsStrings => SpendingAccounts.Values.ToList();

        public IList<string> ClaimNaturesStrings => ClaimNatures.Values.ToList();

        public IList<string> ClaimSubitemStrings => ClaimSubitems.Values.ToList();

        public IList<string> ReceiptCurrenciesStrings => ReceiptCurrencies.Values.ToList();

        public IList<string> ClinicsStrings => Clinics.Values.ToList();

        public IList<string> ProviderTypeStrings => ProviderTypes.Values.ToList();

        public List<ClaimAdditionalDetails> ClaimReceivers { get; set; } = new List<ClaimAdditionalDetails>();

        /// <summary>
        /// Gives one entry per receiver in list order, so a picker position matches the index in
        /// ClaimReceivers, and repeated FullNames show as identical entries.
        /// </summary>
        public IList<string> ClaimReceiversStrings => ClaimReceivers.Select(x => x.FullName).ToList();

        public List<ExpenseCauseDTO> ExpenseCauses { get; set; } = new List<ExpenseCauseDTO>();

        /// <summary>
        /// This list is stored apart from ExpenseCauses rather than derived from it, and
        /// SelectedExpenseCause looks causes up by Name, so these strings must equal those names.
        /// </summary>
        public List<string> ExpenseCauseStrings { get; set; } = new List<string>();

        public List<ClaimDescriptionDetails> ClaimDescriptionDetails { get; set; } = new List<ClaimDescriptionDetails>();

        /// <summary>
        /// A new choice reloads the claim information for that account through SpendingAccountChanged.
        /// </summary>
        public string SelectedSpendingAccount
        {
            get => _selectedSpendingAccount;
            set
            {
                // Skipping a repeat keeps a rebind to the same account from reloading the form,
                // and skipping null keeps a cleared picker from wiping the choice. The value is
                // stored before the command runs, so its handler already sees it.
                if (_selectedSpendingAccount == value || value == null) return;
                Set(ref _selectedSpendingAccount, value);
                SpendingAccountChanged?.Execute(value);
            }
        }

        /// <summary>
        /// A new choice reloads the claim information for that nature through ClaimNatureChanged.
        /// </summary>
        public string SelectedClaimNature
        {
            get => _selectedClaimNature;
            set
            {
                if (_selectedClaimNature == value || value == null) return;
                Set(ref _selectedClaimNature, value);
                ClaimNatureChanged?.Execute(value);
            }
        }

        public string SelectedClaimSubitem { get => _selectedClaimSubitem; set => Select(ref _selectedClaimSubitem, value); }

        public string SelectedClaimReceiver { get => _selectedClaimReceiver; set => Select(ref _selectedClaimReceiver, value); }

        public string SelectedClinic { get => _selectedClinic; set => Select(ref _selectedClinic, value); }

        public string SelectedProviderType { get => _selectedProviderType; set => Select(ref _selectedProviderType, value); }

        public string SelectedReceiptCurrency { get => _selectedReceiptCurrency; set => Select(ref _selectedReceiptCurrency, value); }

        /// <summary>
        /// The reason field (IsOtherSelected) follows the chosen cause's CollectReason.
        /// </summary>
        public string SelectedExpenseCause
        {
            get => _selectedExpenseCause;
            set
            {
                // Unlike the account and nature setters, an equal value still passes, so
                // IsOtherSelected is recomputed on every non-null assignment.
                if (value == null) return;
                Set(ref _selectedExpenseCause, value);
                // The first cause with a matching Name decides. A null ExpenseCauses or a name
                // with no match turns the reason field off, and picking a cause whose
                // CollectReason is false also turns it off.
                IsOtherSelected = ExpenseCauses?.FirstOrDefault(x => x.Name == value)?.CollectReason ?? false;
            }
        }

        /// <summary>
        /// Plain auto-properties like this one raise no PropertyChanged and leave
        /// SubmitClaimCommand unrefreshed when assigned.
        /// </summary>
        public string RecordID { get; set; }

        public DateTime? ReceiptDate { get => _receiptDate; set => Set(ref _receiptDate, value); }

        public string ReceiptNumber { get => _receiptNumber; set => Set(ref _receiptNumber, value); }

        public string ReceiptAmount { get => _receiptAmount; set => Set(ref _receiptAmount, value); }

        public string Details { get => _details; set => Set(ref _details, value); }

        public string PleaseSpecifyValue { get => _pleaseSpecifyValue; set => Set(ref _pleaseSpecifyValue, value); }

        public bool IsOtherSelected { get => _isOtherSelected; set => Set(ref _isOtherSelected, value); }

        public bool IncludeTax { get => _includeTax; set => Set(ref _includeTax, value); }

        public string CurrencySymbol { get; set; }

        public string SetCurrencyName { get; set; }

        public double CurrentBalance { get; set; }

        /// <summary>
        /// The text set for an unlimited balance, otherwise CurrentBalance in the app's currency
        /// format, e.g. "$ 1,234.50".
        /// </summary>
        public string CurrentBalanceString
        {
            // Any non-null text set here hides the computed value until null is set again. Nothing
            // here notifies, so a bound label shows a new balance only when the label reads the
            // property again.
            get => _currentBalanceString ?? CurrencySymbol + " " + App.FormatCurrencyFunction(CurrentBalance, string.Empty);
            set => _currentBalanceString = value;
        }

        public bool IsUnlimitedBalance { get; set; }

        public string Limit { get; set; }

        public string ClaimItem_RecordID { get; set; }

        public string AttachmentAllowedFileExtensions { get; set; }

        public int? AttachmentMaxFileInputsCount { get; set; }

        public long? AttachmentMaxFileSize { get; set; }

        public ICommand SubmitClaimCommand { get; set; }

        public ICommand SpendingAccountChanged { get; set; }

        public ICommand ClaimNatureChanged { get; set; }

        /// <summary>
        /// A picker whose list is replaced (the form is rebuilt for the same claim) clears its
        /// selection to null for a moment; that null is not taken as the user's choice, so the
        /// picker selects the kept value again when it rebinds.
        /// </summary>
        private void Select(ref string field, string value, [CallerMemberName] string propertyName = null)
        {
            if (value != null)
            {
                Set(ref field, value, propertyName);
            }
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // There is no equality check, so assigning the same value still notifies. Only a
            // Xamarin.Forms Command gets ChangeCanExecute; any other ICommand is left as it is.
            field = value;
            OnPropertyChanged(propertyName);
            // Every form field counts towards whether the claim can be submitted.
            (SubmitClaimCommand as Command)?.ChangeCanExecute();
        }
    }
}
