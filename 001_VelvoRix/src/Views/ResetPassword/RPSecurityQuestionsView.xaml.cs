/*
 * Code-behind for a XAML content page that only loads its markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.ResetPassword
{
    public partial class RPSecurityQuestionsView : ContentPage
    {
        public RPSecurityQuestionsView()
        {
            InitializeComponent();
        }
    }
}
