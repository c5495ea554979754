/*
 * Code-behind for a page that calls HideMenu when a non-null binding context is attached, and
 * calls InitializeMenu after the base appearance logic each time the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class SettingsView
    {
        public SettingsView()
        {
            InitializeComponent();

            BindingContextChanged += (s, e) =>
            {
                if (BindingContext != null)
                {
                    HideMenu();
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            InitializeMenu();
        }
    }
}
