/*
 * Xamarin.Forms page code-behind whose layout comes from XAML compiled at build time.
 */
namespace VelvoRix.Views.FirstTimeLogin
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmployeeBenefitsView : ContentPage
    {
        public EmployeeBenefitsView()
        {
            // Builds the controls declared in the paired XAML, so the page has content.
            this.InitializeComponent();
        }
    }
}
