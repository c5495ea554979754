/*
 * Holds one spending account's display data and its list of benefits for a row that can expand.
 * Only IsExpanded raises a property-change notification through ViewModelBase; the other
 * properties are plain and do not notify, so changes to them after binding reach the view only if
 * the caller refreshes it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.Claims
{
    public class SpendingAccountRecord : ViewModelBase
    {
        private bool _isExpanded;

        public string Name { get; set; }

        public ObservableCollectionFast<BenefitRecord> Benefits { get; set; } = new ObservableCollectionFast<BenefitRecord>();

        public bool IsExpanded
        {
            get { return _isExpanded; }
            // Notifies on every assignment, even when the new value equals the old one.
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public string AvailableBalance { get; set; }

        public string InitialBalance { get; set; }
        public string CurrencySymbol { get; set; }
        public string SpentElections { get; set; }
        public string PendingElections { get; set; }
        public string EOIElectionBalance { get; set; }
        public string SpentClaims { get; set; }
        public string PendingClaims { get; set; }
        public bool ShowElections { get; set; }
        public string AccrualType { get; set; }
        public double? AccrualAmount { get; set; }
        public ICommand ExpandCommand { get; set; }
        public ICommand OpenPopupCommand { get; set; }
        public bool IsUnlimitedBalance { get; set; }
        public bool AnyBenefits { get; set; }

        public int AccrualsListHeight { get; set; }
        /// <summary>
        /// Starts as null, unlike Benefits, which starts as an empty collection, so readers must
        /// check for null.
        /// </summary>
        public List<EmployeeSpendingAccountAccrualDTO> EmployeeSpendingAccountAccruals { get; set; } = null;

        /// <summary>
        /// Forwards to the collection's own RiseCollectionChanged, so callers can raise it through
        /// the record.
        /// </summary>
        public void RiseBenefitsCollectionChanged()
        {
            Benefits.RiseCollectionChanged();
        }
    }
}
