/*
 * Builds a compiled-XAML page from its markup and hides the navigation bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BiometricPromptView : ContentPage
    {
        public BiometricPromptView()
        {
            InitializeComponent();
            // This takes effect only when the page is hosted inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
