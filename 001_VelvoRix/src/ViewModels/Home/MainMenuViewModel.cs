/*
 * Builds the side menu and the home page tiles from the server's menu list, and opens a page when
 * an entry is tapped. BuildMenus keeps the DTOs whose MenuType is in PageTypes and whose event, if
 * it has one, is available. It turns each DTO into a MainMenuItem and a HomeMenuItem through
 * CreateItem, then TranslateMenus sets their labels. Each item's command keeps its page type and
 * DTO and calls OpenPage, which stores the tapped label in Settings for the next page's header,
 * then pushes or pops pages. The menus, theme and config live on App, so BuildMenus needs
 * App.ClientUiConfig and App.Theme set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.Home
{
    /// <summary>
    /// The side menu. BuildMenus fills it and the home page tiles from the client UI config; every
    /// entry's command opens the page of its PageType.
    /// </summary>
    public class MainMenuViewModel : ViewModelBase, IMainMenu
    {
        /// <summary>
        /// Keys are the server's menu type strings, compared without case, so "homepage" and
        /// "HomePage" both match. The table also decides which entries exist: a type missing from
        /// it is dropped by BuildMenus. Four types share PageDisplay and differ only in the DTO's
        /// Path.
        /// </summary>
        private static readonly Dictionary<string, PageType> PageTypes = new Dictionary<string, PageType>(StringComparer.OrdinalIgnoreCase)
        {
            { MenuItemType.HomePage, PageType.Home },
            { MenuItemType.AboutMePage, PageType.AboutMe },
            { MenuItemType.BenefitsPage, PageType.Benefits },
            { MenuItemType.ClaimsPage, PageType.Claims },
            { MenuItemType.SubmitClaimPage, PageType.ClaimSubmit },
            { MenuItemType.ClaimsStatementPage, PageType.FsaStatement },
            { MenuItemType.ViewDocumentsPage, PageType.CorrespondenceDocuments },
            { MenuItemType.RewardsPage, PageType.Rewards },
            { MenuItemType.NotificationsPage, PageType.Notifications },
            { MenuItemType.SettingsPage, PageType.Settings },
            { MenuItemType.ExternalLink, PageType.ExternalLink },
            { MenuItemType.DeepLinks, PageType.PageDisplay },
            { MenuItemType.CurrentEventPage, PageType.PageDisplay },
            { MenuItemType.RenewalEventPage, PageType.PageDisplay },
            { MenuItemType.JoinerEventPage, PageType.PageDisplay }
        };

        /// <summary>
        /// The three event entries whose label is a translated text rather than the server's
        /// MenuName.
        /// </summary>
        private static readonly Dictionary<string, string> EventLabels = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { MenuItemType.CurrentEventPage, LocalizationKeys.VelvoRix_EnrolmentEligibilities_CurrentEvent },
            { MenuItemType.RenewalEventPage, LocalizationKeys.VelvoRix_EnrolmentEligibilities_RenewalEvent },
            { MenuItemType.JoinerEventPage, LocalizationKeys.VelvoRix_EnrolmentEligibilities_JoinerEvent }
        };

        /// <summary>
        /// Starts as an empty list, so walking the menu before BuildMenus runs finds no entries
        /// instead of failing on null. Only replacing the whole collection raises a notification;
        /// adding to it does not.
        /// </summary>
        private ICollection<MainMenuItem> _menuItems = new List<MainMenuItem>();
        public ICollection<MainMenuItem> MenuItems
        {
            get { return _menuItems; }
            set { _menuItems = value; OnPropertyChanged(nameof(MenuItems)); }
        }

        private string _companyName;
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; OnPropertyChanged(nameof(CompanyName)); }
        }

        private ImageSource _logoImageSource;
        public ImageSource LogoImageSource
        {
            get { return _logoImageSource; }
            set { _logoImageSource = value; OnPropertyChanged(nameof(LogoImageSource)); }
        }

        private ImageSource _backgroundImageSource;
        public ImageSource BackgroundImageSource
        {
            get { return _backgroundImageSource; }
            set { _backgroundImageSource = value; OnPropertyChanged(nameof(BackgroundImageSource)); }
        }

        /// <summary>
        /// TranslateMenus puts this count into the notifications label, but the setter only raises
        /// a notification, so TranslateMenus must run again to change the label.
        /// </summary>
        private int _notificationsCount;
        public int NotificationsCount
        {
            get { return _notificationsCount; }
            set { _notificationsCount = value; OnPropertyChanged(nameof(NotificationsCount)); }
        }

        /// <summary>
        /// Rebuilds App.MainMenu (every known entry plus Logout) and App.HomePageMenu (the same
        /// entries without Home and Logout) from App.ClientUiConfig.MenuItemDtos, ordered by Row.
        /// An event entry is kept only when the employee's enrolment eligibilities say its event
        /// is available. Call it after the client UI config and the theme are loaded.
        /// </summary>
        public static async Task BuildMenus()
        {
            // A null answer is replaced by a new DTO, so the event flags below can be read without
            // a null check.
            var eligibilities = await AutofacConfig.GetConfiguredContainer().Resolve<IEmployeeEnrolmentEligibilitiesService>().GetEmployeeEnrolmentEligibilities()
                ?? new EmployeeEnrolmentEligibilitiesDTO();
            var eventsAvailable = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase)
            {
                { MenuItemType.CurrentEventPage, eligibilities.CurrentEventAvailable },
                { MenuItemType.RenewalEventPage, eligibilities.RenewalEventAvailable },
                { MenuItemType.JoinerEventPage, eligibilities.JoinerEventAvailable }
            };
            // The null check has to come before ContainsKey, which throws on a null key. Entries
            // that are not events always pass the second filter, and event entries pass only when
            // their flag is true. OrderBy is stable, so DTOs with Rows 3, 1, 1 come out as the two
            // Row 1 entries in server order, then Row 3.
            var menuItemDtos = (App.ClientUiConfig.MenuItemDtos ?? new List<MenuItemDTO>())
                .Where(x => x.MenuType != null && PageTypes.ContainsKey(x.MenuType))
                .Where(x => !eventsAvailable.ContainsKey(x.MenuType) || eventsAvailable[x.MenuType])
                .OrderBy(x => x.Row)
                .ToList();

            var mainMenuItems = menuItemDtos.Select(CreateItem<MainMenuItem>).ToList();
            // Logout is always added last, whatever the Rows are, and its null DTO is how later
            // code recognises it.
            mainMenuItems.Add(CreateItem<MainMenuItem>(null));
            App.MainMenu.MenuItems = mainMenuItems;
            App.MainMenu.CompanyName = App.ClientUiConfig.Tenant_Name;
            App.MainMenu.LogoImageSource = App.Theme.LogoImageSource;
            App.MainMenu.BackgroundImageSource = App.Theme.MenuBackgroundImageSource;

            // The indexer cannot miss here because the first filter kept only known types. The
            // tiles drop Home, and Logout is never added to them.
            App.HomePageMenu.MenuItems = menuItemDtos
                .Where(x => PageTypes[x.MenuType] != PageType.Home)
                .Select(CreateItem<HomeMenuItem>)
                .ToList();

            // Runs after both menus are assigned, because TranslateMenus also walks
            // App.HomePageMenu.
            TranslateMenus(App.MainMenu);
        }

        /// <summary>
        /// Sets the labels of the side menu and the home tiles: the server's menu name, the
        /// notification count after the notifications entry, and a translated Logout and event labels.
        /// </summary>
        public static void TranslateMenus(IMainMenu mainMenu)
        {
            // MainMenuItem is used as a HomeMenuItem here, because CreateItem builds both types
            // under the HomeMenuItem constraint. App.HomePageMenu is walked whatever menu is
            // passed in.
            foreach (var item in mainMenu.MenuItems.Concat<HomeMenuItem>(App.HomePageMenu.MenuItems))
            {
                if (item.MenuItemDto == null)
                {
                    item.Name = App.LocalizationService.Translate(LocalizationKeys.VelvoRix_PageName_Logout);
                }
                else if (item.PageType == PageType.Notifications && mainMenu.NotificationsCount > 0)
                {
                    // With a menu name of "Notifications" and a count of 3 the label is
                    // "Notifications (3)". With a count of 0 the entry falls through to the else
                    // branch and shows its plain MenuName. The home tile gets the same label,
                    // because the count comes from mainMenu.
                    item.Name = string.Format("{0} ({1})", item.MenuItemDto.MenuName, mainMenu.NotificationsCount);
                }
                else if (EventLabels.ContainsKey(item.MenuItemDto.MenuType))
                {
                    item.Name = App.LocalizationService.Translate(EventLabels[item.MenuItemDto.MenuType]);
                }
                else
                {
                    item.Name = item.MenuItemDto.MenuName;
                }
            }
        }

        /// <summary>
        /// A null menuItemDto makes the Logout entry.
        /// </summary>
        private static T CreateItem<T>(MenuItemDTO menuItemDto) where T : HomeMenuItem, new()
        {
            // An unknown MenuType would throw KeyNotFoundException here, so callers must filter
            // through PageTypes first.
            var pageType = menuItemDto == null ? PageType.Logout : PageTypes[menuItemDto.MenuType];
            // The command captures pageType and menuItemDto for this entry. Its parameter is cast
            // to string and passed on as the tapped label.
            return new T
            {
                MenuItemDto = menuItemDto,
                PageType = pageType,
                IconSource = GetIconSource(pageType),
                IconCustomizationOnMobile = menuItemDto?.IconCustomizationOnMobile,
                IsEnabled = true,
                AppTheme = App.Theme,
                Command = new Command(async name => await OpenPage(pageType, menuItemDto, (string)name))
            };
        }

        /// <summary>
        /// Logout and any other page type not listed return null, so such an entry has no icon.
        /// App.Theme must already be set.
        /// </summary>
        private static ImageSource GetIconSource(PageType pageType)
        {
            switch (pageType)
            {
                case PageType.Home: return App.Theme.HomeImageSource;
                case PageType.AboutMe: return App.Theme.HomeAboutMeIconSource;
                case PageType.Benefits: return App.Theme.HomeBenefitsIconSource;
                case PageType.Claims: return App.Theme.HomeClaimsIconSource;
                case PageType.ClaimSubmit: return App.Theme.HomeSubmitClaimIconSource;
                case PageType.FsaStatement: return App.Theme.HomeClaimStatementIconSource;
                case PageType.CorrespondenceDocuments: return App.Theme.HomeViewDocumentsIconSource;
                case PageType.Rewards: return App.Theme.HomeRewardIconSource;
                case PageType.Notifications: return App.Theme.HomeNotificatonsIconSource;
                case PageType.Settings: return App.Theme.HomeSettingsIconSource;
                case PageType.ExternalLink: return App.Theme.HomeExternalLinkIconSource;
                case PageType.PageDisplay: return App.Theme.HomePageDisplayImageSource;
                default: return null;
            }
        }

        /// <summary>
        /// name is the label that was tapped; the opened page shows it as its header (see Init).
        /// Logout leaves no header for the next sign-in's Home.
        /// </summary>
        private static async Task OpenPage(PageType pageType, MenuItemDTO menuItemDto, string name)
        {
            var container = AutofacConfig.GetConfiguredContainer();
            var navigator = container.Resolve<INavigationService>();
            // Set before any push, so that the new page's Init reads the tapped label as its
            // header.
            Settings.SelectedMenuName = pageType == PageType.Logout ? string.Empty : name;

            switch (pageType)
            {
                case PageType.Home:
                    // Goes back to a Home page already on the stack rather than stacking another.
                    var navigation = navigator.GetNavigationStack();
                    var stack = navigation.NavigationStack.ToList();
                    // FindIndex returns the first page bound to a HomeViewModel, counted from the
                    // bottom of the stack.
                    var homeIndex = stack.FindIndex(x => x.BindingContext is HomeViewModel);
                    if (homeIndex < 0)
                    {
                        await navigator.PushAsync<HomeViewModel>();
                    }
                    else if (homeIndex < stack.Count - 1)
                    {
                        // Removes the pages strictly between Home and the top, and PopAsync then
                        // removes the top page so that Home shows. With the stack [Login, Home, A,
                        // B, C], homeIndex is 1 and Count is 5: the loop removes A and B, and the
                        // pop removes C. When Home is already on top, nothing changes.
                        for (var i = homeIndex + 1; i < stack.Count - 1; i++)
                        {
                            navigation.RemovePage(stack[i]);
                        }
                        await navigation.PopAsync();
                    }
                    break;
                case PageType.AboutMe: await navigator.PushAsync<AboutMeViewModel>(); break;
                case PageType.Benefits: await navigator.PushAsync<BenefitsViewModel>(); break;
                case PageType.Claims: await navigator.PushAsync<ClaimsSummaryViewModel>(); break;
                case PageType.ClaimSubmit:
                    await navigator.PushAsync<SubmitClaimViewModel>();
                    // The claim form loads when it receives the claim to edit; null starts a blank one.
                    MessagingCenter.Send<Application, Claims.ClaimData>(Application.Current, string.Empty, null);
                    break;
                case PageType.FsaStatement: await navigator.PushAsync<FsaStatementViewModel>(); break;
                case PageType.CorrespondenceDocuments: await navigator.PushAsync<CorrespondenceDocumentsViewModel>(); break;
                case PageType.Rewards: await navigator.PushAsync<RewardsViewModel>(); break;
                case PageType.Notifications: await navigator.PushAsync<NotificationsViewModel>(); break;
                case PageType.Settings: await navigator.PushAsync<SettingsViewModel>(); break;
                case PageType.PageDisplay:
                    // Both page types take the entry's Path and MenuName from App, set before the
                    // push; this method gives the pushed page no other input.
                    App.DisplayPagePath = menuItemDto.Path;
                    App.DisplayPageName = menuItemDto.MenuName;
                    await navigator.PushAsync<PageDisplayViewModel>();
                    break;
                case PageType.ExternalLink:
                    App.DisplayPagePath = menuItemDto.Path;
                    App.DisplayPageName = menuItemDto.MenuName;
                    await navigator.PushAsync<ExternalLinkViewModel>();
                    break;
                case PageType.Logout:
                    // Takes the login view model from the page the view factory resolves.
                    // Logout(false) tells the server before the session data is cleared.
                    var loginViewModel = container.Resolve<IViewFactory>().Resolve<LoginViewModel>().BindingContext as LoginViewModel;
                    await loginViewModel.Logout(false);
                    break;
            }
        }
    }
}
