/*
 * A XAML-compiled content page whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPolicyView : ContentPage
    {
        public PrivacyPolicyView()
        {
            InitializeComponent();
        }
    }
}
