/*
 * Sizes a list cell from its bound PersonalItem: 70 when collapsed, and when expanded 70 plus a
 * body height chosen by Type. On each new binding context the cell subscribes to PropertyChanged,
 * so any property change recomputes the height and forces a re-measure.
 */
using System;
using System.ComponentModel;
using VelvoRix.ViewModels.AboutMe;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.CustomControls
{
    public partial class AboutMeViewCell : ViewCell
    {
        public AboutMeViewCell()
        {
            InitializeComponent();

            this.BindingContextChanged += (s, e) =>
            {
                if (BindingContext != null)
                {
                    var viewModel = (INotifyPropertyChanged)BindingContext;

                    viewModel.PropertyChanged += AboutMeViewCellChanged;
                }
            };
        }

        private void AboutMeViewCellChanged(object sender, PropertyChangedEventArgs e)
        {
            var viewModel = (PersonalItem)sender;

            // Example: an expanded Contact item gives 70 + 220 = 290, while a Type other than
            // PersonalDetails or Contact gets 132, so 202.
            this.Height = 70 + (viewModel.IsExpanded ? (viewModel.Type == "PersonalDetails" ? 330 : (viewModel.Type == "Contact" ? 220 : 132)) : 0);

            ForceUpdateSize();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            PersonalItem value = (PersonalItem)BindingContext;

            if (value != null)
            {
                this.Height = 70 + (value.IsExpanded ? (value.Type == "PersonalDetails" ? 330 : (value.Type == "Contact" ? 220 : 132)) : 0);
            }
        }
    }
}
