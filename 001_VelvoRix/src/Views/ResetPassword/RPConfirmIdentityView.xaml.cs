/*
 * Code-behind for a XAML content page; the constructor does nothing beyond loading the markup via
 * InitializeComponent.
 */
using VelvoRix.Views.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.ResetPassword
{
    public partial class RPConfirmIdentityView : ContentPage
    {
        public RPConfirmIdentityView()
        {
            InitializeComponent();
        }
    }
}
