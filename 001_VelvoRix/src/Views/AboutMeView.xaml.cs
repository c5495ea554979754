/*
 * A page that hides the menu once a view model is bound; each time it appears, it marks its menu
 * item, starts loading data and rebuilds the menu.
 */
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.Views
{
    public partial class AboutMeView : BaseContentPage
    {
        public AboutMeView()
        {
            InitializeComponent();
            App.IsLandspace = false;

            BindingContextChanged += (s, e) =>
            {
                // A binding context set to null leaves the menu as it is.
                if (BindingContext != null)
                {
                    HideMenu();
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as IViewModel)?.SetSelectedMenuItem();
            (BindingContext as LoadViewModel)?.LoadDataCommand.Execute(null);
            InitializeMenu();
            if (Device.RuntimePlatform == "iOS")
            {
                // The orientation message goes out only when the shared flag was set, and clearing
                // it first stops repeat sends.
                if (App.IsLandspace)
                {
                    App.IsLandspace = false;
                    MessagingCenter.Send(Application.Current, "orientation");
                }
            }

        }
    }
}
