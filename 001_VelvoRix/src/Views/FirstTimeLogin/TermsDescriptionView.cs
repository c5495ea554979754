/*
 * Loads the markup for a page whose XAML is compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.FirstTimeLogin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsDescriptionView : ContentPage
    {
        public TermsDescriptionView()
        {
            InitializeComponent();
        }
    }
}
