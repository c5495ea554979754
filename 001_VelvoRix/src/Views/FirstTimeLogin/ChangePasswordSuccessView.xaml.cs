/*
 * Xamarin.Forms page with build-time-compiled XAML; its constructor only loads the markup-defined
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.FirstTimeLogin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordSuccessView : ContentPage
    {
        public ChangePasswordSuccessView()
        {
            // Builds the XAML-declared elements; named controls stay null until this runs.
            InitializeComponent();
        }
    }
}
