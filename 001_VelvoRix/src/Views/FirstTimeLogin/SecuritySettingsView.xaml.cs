/*
 * A XAML-compiled Xamarin.Forms page whose code only loads its markup.
 */
using VelvoRix.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.FirstTimeLogin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecuritySettingsView : ContentPage
    {
        public SecuritySettingsView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
