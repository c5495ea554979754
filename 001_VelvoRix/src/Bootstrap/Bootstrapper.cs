/*
 * Starts the app from an already configured Autofac container. It applies culture and theme,
 * publishes the authentication and localization services on App's static properties, and makes a
 * NavigationPage rooted at the login page the application's main page. Branding saved in
 * Application.Current.Properties picks the theme when it is present; otherwise a red theme is
 * used.
 */
using Autofac;
using System.Globalization;
using System.Resources;
using Xamarin.Forms;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Theming;
using VelvoRix.Theming.ThemeFactories;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.Bootstrap
{
    public class Bootstrapper
    {
        private readonly App _application;

        public Bootstrapper(App application)
        {
            _application = application;
        }

        public void Run()
        {
            var container = AutofacConfig.GetConfiguredContainer();
            ConfigureApplication(container);
        }

        protected void ConfigureApplication(IContainer container)
        {
            // This runs before any page is resolved, so the culture and App.Theme are already set
            // when the login page is built.
            SetTheme();

            var viewFactory = container.Resolve<IViewFactory>();
            var notificationService = container.Resolve<INotificationsService>();
            var navigationService = container.Resolve<INavigationService>();

            // Services that code outside the container reads through App; the first page needs them.
            App.AuthentificationService = container.Resolve<IAuthentificationService>();
            App.LocalizationService = container.Resolve<ILocalizationService>();

            var navPage = new NavigationPage(viewFactory.Resolve<LoginViewModel>());
            // After each pop, the page now on top has its main menu retranslated. A null
            // BindingContext is skipped by ?., but a BindingContext that is not a ViewModelBase
            // makes the cast throw.
            navPage.Popped += (s, e) =>
                ((ViewModelBase)((NavigationPage)s).CurrentPage.BindingContext)?.TranslateMainMenu();

            // Set before ResetNavigation runs. The cast that follows needs the resolved
            // INavigationService to be a NavigationService; otherwise it throws
            // InvalidCastException.
            _application.MainPage = navPage;
            
            ((NavigationService)navigationService).ResetNavigation();
        }

        private static void SetTheme()
        {
            //In order to avoid decimal separator issues in the UI
            //since the problem stems from native pickers, must be fixed on their native code
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-us"); 

            // Check if the app branding has already been modified
            if (Application.Current.Properties.ContainsKey(Constants.AppColorScheme)
                && Application.Current.Properties.ContainsKey(Constants.AppLogoUrl))
            {
                // The chained assignment writes the saved value into both Settings and
                // App.ClientUiConfig, and that config is then passed to ThemeCreator.
                App.ClientUiConfig.MobileAppColorScheme =
                    Settings.AppColorScheme =
                        (string)Application.Current.Properties[Constants.AppColorScheme];

                App.ClientUiConfig.MobileAppLogoURL =
                   Settings.AppLogoUrl =
                       (string)Application.Current.Properties[Constants.AppLogoUrl];

                App.Theme = ThemeCreator.CreateAppTheme(App.ClientUiConfig);
            }
            else
            {
                App.Theme = new RedThemeFactory().CreateTheme(App.ClientUiConfig);
            }
        }
    }
}
