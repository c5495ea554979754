/*
 * Code-behind for a page that calls HideMenu whenever a non-null binding context is attached. Each
 * time the page appears, it refreshes the menu selection, reloads data and then calls
 * InitializeMenu.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class RewardsView
    {
        public RewardsView()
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

            (BindingContext as Interfaces.IViewModel)?.SetSelectedMenuItem();
            (BindingContext as ViewModels.BaseViewModels.LoadViewModel)?.LoadDataCommand.Execute(null);
            InitializeMenu();
        }
    }
}
