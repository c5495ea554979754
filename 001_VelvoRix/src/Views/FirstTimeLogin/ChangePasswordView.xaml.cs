/*
 * Xamarin.Forms page code-behind; the constructor only builds the controls declared in the page's
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvoRix.Views.CustomControls;

namespace VelvoRix.Views.FirstTimeLogin
{
    public partial class ChangePasswordView : ContentPage
    {
        public ChangePasswordView()
        {
            InitializeComponent();
        }
    }
}
