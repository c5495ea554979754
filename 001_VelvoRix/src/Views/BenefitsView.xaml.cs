/*
 * Shows the benefits list; once a BenefitsViewModel is bound, a change of SelectedBenefit to a
 * header scrolls that header to the top. Each time the page appears it marks its menu item,
 * reloads data, builds the menu and, on iOS, may send an orientation message.
 */
using System.ComponentModel;
using System.Linq;
using Telerik.XamarinForms.DataControls.ListView;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.Benefits;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class BenefitsView : BaseContentPage
    {
        public string SelectedTab;

        public BenefitsView()
        {
            InitializeComponent();

            App.IsLandspace = false;


            // Subscribes whenever a non-null context is set; the cast needs the context to be a
            // BenefitsViewModel.
            BindingContextChanged += (s, e) =>
            {
                if (BindingContext != null)
                {
                    ((BenefitsViewModel)BindingContext).PropertyChanged += BenefitsView_PropertyChanged;

                    HideMenu();
                }
            };
        }
        
        private void BenefitsView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedBenefit")
            {
                var viewModel = (BenefitsViewModel)this.BindingContext;
                if (viewModel != null && viewModel.SelectedBenefit != null && viewModel.SelectedBenefit.IsHeader)
                {
                    // The list is scrolled only when it has items, without animation.
                    if (viewModel.BenefitsList.Any())
                        BenefitsList.ScrollTo(viewModel.SelectedBenefit, ScrollToPosition.Start, false);
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((LoadViewModel)BindingContext)?.SetSelectedMenuItem();
            ((LoadViewModel)BindingContext)?.LoadDataCommand.Execute(null);
            InitializeMenu();

            // Only iOS with the flag set sends the message, and clearing the flag first means a
            // later appearance does not send it again.
            if (Device.RuntimePlatform == "iOS" && App.IsLandspace)
            {
                App.IsLandspace = false;
                MessagingCenter.Send(Application.Current, "orientation");
            }
        }

    }
}
