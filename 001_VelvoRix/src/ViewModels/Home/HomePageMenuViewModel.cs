/*
 * Exposes the home menu's entries for binding; replacing the whole collection raises
 * PropertyChanged, while adding to the default List raises no collection-change event.
 */
using System.Collections.Generic;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.Home
{
    public class HomePageMenuViewModel : ViewModelBase
    {
        private ICollection<HomeMenuItem> _menuItems = new List<HomeMenuItem>();

        public ICollection<HomeMenuItem> MenuItems
        {
            get
            {
                return _menuItems;
            }
            set
            {
                _menuItems = value;
                OnPropertyChanged(nameof(MenuItems));
            }
        }
    }
}
