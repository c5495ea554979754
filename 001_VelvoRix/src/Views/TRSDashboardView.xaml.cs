/*
 * Dashboard page code-behind that, on each appearance, marks its menu item, runs the view model's
 * load command, then initializes the menu.
 */
using System;
using VelvoRix.Interfaces;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.Views
{
    public partial class TRSDashboardView : BaseContentPage
    {
        public TRSDashboardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindingContext must be null or castable to both IViewModel and LoadViewModel, else the
        /// casts throw.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((IViewModel)this.BindingContext)?.SetSelectedMenuItem();

            ((LoadViewModel)this.BindingContext)?.LoadDataCommand.Execute(null);

            this.InitializeMenu();
        }

        private void lvDashboard_Refreshing(object sender, EventArgs e)
        {
            SpendingList.IsPullToRefreshEnabled = true;
        }
    }
}
