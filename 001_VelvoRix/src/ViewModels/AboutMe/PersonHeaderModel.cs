using System.Windows.Input;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// A header row for a dependant, beneficiary or allocation line; Person is its detail row.
    /// </summary>
    public class PersonHeaderModel : ViewModelBase, IPerson
    {
        private bool _isExpanded;

        public bool IsHeader { get; set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsVisible { get; set; }

        public bool RoundIconVisiblity { get; set; }

        public PersonalDetailsViewModel PersonalDetails { get; set; }

        public PersonViewModel Person { get; set; }

        public ICommand ExpandCommand { get; set; }
    }
}
