using System.Windows.Input;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.AboutMe
{
    /// <summary>
    /// A card header of the About Me personal list; Item is the detail row shown under it when expanded.
    /// </summary>
    public class PersonalItem : ViewModelBase, IPersonalDetails
    {
        private bool _isExpanded;

        public bool IsHeader { get; set; }

        public string Type { get; set; }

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

        public ImageSource IconSource { get; set; }

        public IPersonalDetails Item { get; set; }

        public ICommand ExpandCommand { get; set; }
    }
}
