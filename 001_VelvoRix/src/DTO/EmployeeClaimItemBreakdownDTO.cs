/*
 * Holds one claim item breakdown as a bindable object: each setter stores its value and raises a
 * property-changed notice through the NotifyPropertyChangedViewModel base, even when the value is
 * unchanged. Setting Amount also rebuilds the display text in AmountString from the app-wide
 * currency symbol.
 */
using System.Runtime.CompilerServices;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.DTO
{
    public class EmployeeClaimItemBreakdownDTO : NotifyPropertyChangedViewModel
    {
        private string _name;
        private double _amount;
        private string _claimItemBreakdown_RecordID;
        private string _parent_RecordID;
        private string _recordID;
        private string _amountString;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        public double Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                // _amount must be stored first because the format reads the Amount getter, and
                // App.ClientUiConfig must already be set. With symbol "$" under en-US culture,
                // 1234.5 becomes "$ 1,234.50".
                AmountString = App.ClientUiConfig.CurrencySymbol + " " + string.Format("{0:N}", Amount);
                // Listeners get no notice named Amount; they see the change through AmountString,
                // whose setter has already raised it once.
                OnPropertyChanged(nameof(AmountString));
            }
        }
        public string ClaimItemBreakdown_RecordID
        {
            get { return _claimItemBreakdown_RecordID; }
            set
            {
                _claimItemBreakdown_RecordID = value;
                OnPropertyChanged(nameof(ClaimItemBreakdown_RecordID));
            }
        }
        public string Parent_RecordID
        {
            get { return _parent_RecordID; }
            set
            {
                _parent_RecordID = value;
                OnPropertyChanged(nameof(Parent_RecordID));
            }
        }
        public string RecordID
        {
            get { return _recordID; }
            set
            {
                _recordID = value;
                OnPropertyChanged(nameof(RecordID));
            }
        }
        /// <summary>
        /// Can be set directly, but the next Amount assignment overwrites it.
        /// </summary>
        public string AmountString
        {
            get { return _amountString; }
            set
            {
                _amountString = value;
                OnPropertyChanged(nameof(AmountString));
            }
        }
    }
}
