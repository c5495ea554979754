/*
 * Holds one bindable entry of the home menu: its label, icon, target page type, selection and
 * enabled state, theme and an icon customization string. Every property except Command and
 * MenuItemDto raises PropertyChanged in its setter, so the view updates when those values change
 * after binding.
 */
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Navigation;
using VelvoRix.Theming;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.Home
{
    public class HomeMenuItem : NotifyPropertyChangedViewModel
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(nameof(Name)); }
        }

        /// <summary>
        /// Raises no change notification, so a command assigned after binding does not reach the
        /// view.
        /// </summary>
        public ICommand Command { get; set; }

        /// <summary>
        /// The server entry the item was built from; null for Logout. Set before the item is bound.
        /// </summary>
        public MenuItemDTO MenuItemDto { get; set; }

        private ImageSource _iconSource;
        public ImageSource IconSource { get { return _iconSource; } set { _iconSource = value; OnPropertyChanged(nameof(IconSource)); } }


        private PageType _pageType;
        public PageType PageType { get { return _pageType; } set { _pageType = value; OnPropertyChanged(nameof(PageType)); } }


        private bool _isSelected;
        /// <summary>
        /// The setter only stores the value and notifies; nothing here clears the selection of
        /// other items.
        /// </summary>
        public bool IsSelected { get { return _isSelected; } set { _isSelected = value; OnPropertyChanged(nameof(IsSelected)); } }

        private bool _isEnabled;
        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; OnPropertyChanged(nameof(IsEnabled)); } }

        private ITheme _appTheme;
        public ITheme AppTheme { get { return _appTheme; } set { _appTheme = value; OnPropertyChanged(nameof(AppTheme)); } }

        private string _iconCustomizationOnMobile;
        public string IconCustomizationOnMobile { get { return _iconCustomizationOnMobile; } set { _iconCustomizationOnMobile = value; OnPropertyChanged(nameof(IconCustomizationOnMobile)); } }

    }
}
