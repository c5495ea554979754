/*
 * An observable list of ClaimData that also carries a SpendingAccountType label, given at
 * construction and settable later.
 */
namespace VelvoRix.ViewModels
{
    using System.Collections.ObjectModel;
    using Claims;

    public class GroupedSummeries : ObservableCollection<ClaimData>
    {
        public GroupedSummeries(string SpendingAccountType)
        {
            this.SpendingAccountType = SpendingAccountType;
        }

        public string SpendingAccountType { get; set; }
    }
}
