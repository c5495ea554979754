/*
 * Keeps a list cell's height in step with whether its bound PersonViewModel is expanded: 70
 * collapsed, 70 + 220 = 290 expanded. Each binding-context change moves the PropertyChanged
 * subscription from the old view model to the new one, and every later property change recomputes
 * the height and calls ForceUpdateSize so the list re-measures the row.
 */
using System.ComponentModel;
using VelvoRix.ViewModels.AboutMe;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.CustomControls
{
    public partial class AboutMeDependantCell : ViewCell
    {
        private INotifyPropertyChanged boundViewModel;

        public AboutMeDependantCell()
        {
            InitializeComponent();

            this.BindingContextChanged += (s, e) =>
            {
                if (boundViewModel != null)
                {
                    boundViewModel.PropertyChanged -= AboutMeDependantCellChanged;
                    boundViewModel = null;
                }

                if (BindingContext != null)
                {
                    var viewModel = (INotifyPropertyChanged)BindingContext;

                    viewModel.PropertyChanged += AboutMeDependantCellChanged;
                    boundViewModel = viewModel;
                }
            };
        }

        private void AboutMeDependantCellChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change, not only IsExpanded, triggers a recompute, and the sender must
            // be a PersonViewModel or the cast throws.
            var viewModel = (PersonViewModel)sender;

            this.Height = 70 + (viewModel.IsExpanded ? 220 : 0);

            ForceUpdateSize();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            PersonViewModel value = (PersonViewModel)BindingContext;

            if (value != null)
            {
                this.Height = 70 + (value.IsExpanded ? 220 : 0);
            }
        }
    }
}
