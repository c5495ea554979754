using System;
using System.Collections.Generic;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Theming;
using VelvoRix.ViewModels.Home;

namespace VelvoRix.ViewModels.BaseViewModels
{
    /// <summary>
    /// Base of every view model. LocalizationService, AppTheme and MainMenu fall back to the app's
    /// current values until set, because some view models are created before the app has them.
    /// </summary>
    public class ViewModelBase : NotifyPropertyChangedViewModel, IViewModel, ILocalizableViewModel
    {
        private ILocalizationService _localizationService;
        public ILocalizationService LocalizationService
        {
            get { return _localizationService ?? App.LocalizationService; }
            set { _localizationService = value; OnPropertyChanged(nameof(LocalizationService)); }
        }

        private AppTheme _appTheme;
        public AppTheme AppTheme
        {
            get { return _appTheme ?? App.Theme; }
            set { _appTheme = value; OnPropertyChanged(nameof(AppTheme)); }
        }

        private IMainMenu _mainMenu;
        public IMainMenu MainMenu
        {
            get { return _mainMenu ?? App.MainMenu; }
            set { _mainMenu = value; OnPropertyChanged(nameof(MainMenu)); }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; OnPropertyChanged(nameof(IsBusy)); }
        }

        private string _name;
        /// <summary>
        /// The page header.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(nameof(Name)); }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; OnPropertyChanged(nameof(Title)); }
        }

        public INavigationService Navigator { get; set; }

        public PageType PageType { get; private set; }

        /// <summary>
        /// Services that get the current authorization header before each load.
        /// </summary>
        public ICollection<IRestService> RestServices { get; } = new List<IRestService>();

        /// <summary>
        /// Records the page type and takes the header from the menu entry that was chosen last.
        /// </summary>
        protected void Init(PageType pageType)
        {
            PageType = pageType;
            Name = Settings.SelectedMenuName;
        }

        public void SetState<T>(Action<T> action) where T : class, IViewModel
        {
            action(this as T);
        }

        public virtual void TranslationChanged()
        {
            OnPropertyChanged(nameof(LocalizationService));
            TranslateMainMenu();
        }

        public void TranslateMainMenu()
        {
            MainMenuViewModel.TranslateMenus(MainMenu);
        }

        /// <summary>
        /// Marks the menu entries of this page's type as selected and clears the others.
        /// </summary>
        public void SetSelectedMenuItem()
        {
            foreach (var item in MainMenu.MenuItems)
            {
                item.IsSelected = item.PageType == PageType;
            }
        }
    }
}
