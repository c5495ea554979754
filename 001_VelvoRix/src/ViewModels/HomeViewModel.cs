using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.VideoLibrary;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    /// <summary>
    /// The home page: greeting and carousel. The tiles come from App.HomePageMenu and are built by
    /// the view.
    /// </summary>
    public class HomeViewModel : ViewModelBase
    {
        private readonly IHomePageCarouselItemsService _homePageCarouselItemsService;

        /// <summary>
        /// Asks the view to reload the data and rebuild the tiles.
        /// </summary>
        public event Action RefreshEvent;

        public ICommand RefreshCommand { get; }

        /// <summary>
        /// While true, LoadDataAsync keeps the data it has; set it to false to force a reload.
        /// </summary>
        public bool IsDataLoaded { get; set; }

        private List<CarouselUIItem> _carouselItems = new List<CarouselUIItem>();
        public List<CarouselUIItem> CarouselItems
        {
            get { return _carouselItems; }
            set { _carouselItems = value; OnPropertyChanged(nameof(CarouselItems)); }
        }

        private string _welcomeText;
        public string WelcomeText
        {
            get { return _welcomeText; }
            set { _welcomeText = value; OnPropertyChanged(nameof(WelcomeText)); }
        }

        public HomeViewModel(INavigationService navigator, IHomePageCarouselItemsService homePageCarouselItemsService)
        {
            Navigator = navigator;
            _homePageCarouselItemsService = homePageCarouselItemsService;
            RefreshCommand = new Command(() => RefreshEvent?.Invoke());
            Init(PageType.Home);
        }

        /// <summary>
        /// Loads the greeting and the carousel unless already loaded. It does not look at IsBusy,
        /// because a language change sets IsBusy before returning here to reload.
        /// </summary>
        public async Task LoadDataAsync()
        {
            if (IsDataLoaded)
                return;

            IsBusy = true;
            try
            {
                WelcomeText = string.Format(LocalizationService.Translate(LocalizationKeys.VelvoRix_Home_WelcomeText), App._UserInformationDTO.FirstName);

                var carouselItems = await _homePageCarouselItemsService.GetHomePageCarouselItems() ?? new List<HomePageCarouselDTO>();
                CarouselItems = carouselItems.OrderBy(x => x.NodeOrder).Select(x => new CarouselUIItem
                {
                    CarouselUrl = x.Image,
                    IsVideo = x.VideoSource != 0,
                    VideoSource = x.VideoSource,
                    CarouselVideoUrl = x.VideoSource != 0 ? VideoSource.FromUri(x.Url) : null,
                    Heading1 = x.CaptionField1,
                    Heading2 = x.CaptionField2,
                    Heading3 = x.CaptionField3,
                    ButtonText = x.ButtonLabel,
                    ButtonUrl = x.ButtonPath
                }).ToList();

                IsDataLoaded = true;
            }
            catch (Exception)
            {
                // The tiles are still built when the carousel cannot be loaded.
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async Task NavigateToNotificationPage()
        {
            Settings.SelectedMenuName = MainMenu.MenuItems.FirstOrDefault(x => x.PageType == PageType.Notifications)?.Name;
            await Navigator.PushAsync<NotificationsViewModel>();
        }
    }
}
