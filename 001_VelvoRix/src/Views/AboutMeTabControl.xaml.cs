/*
 * Code-behind for an about-me tab layout that reloads preferences when a button is clicked and
 * keeps three lists scrolled to their selected item. Handlers are attached to four collections on
 * the view model once a binding context is set. Every handler casts BindingContext to
 * AboutMeViewModel, so a context of another type throws InvalidCastException.
 */
using System;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.AboutMe;
using VelvoRix.Views.TabControlViews;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class AboutMeTabControl : StackLayout
    {
        public AboutMeTabControl()
        {
            InitializeComponent();
            PreferencesButton.Clicked += PreferencesButton_Clicked;
            // The collections live on the view model, so subscriptions wait for a non-null
            // context. Clearing the context to null attaches nothing.
            this.BindingContextChanged += (s, e) => {
                if (BindingContext != null)
                {
                    ((AboutMeViewModel)this.BindingContext).PersonalItemsList.CollectionChanged += PersonalItemsList_CollectionChanged;
                    ((AboutMeViewModel)this.BindingContext).Dependants.CollectionChanged += Dependants_CollectionChanged;
                    ((AboutMeViewModel)this.BindingContext).Beneficiaries.CollectionChanged += Beneficiaries_CollectionChanged;
                    ((AboutMeViewModel)this.BindingContext).BeneficiaryAllocation.CollectionChanged += BeneficiaryAllocation_CollectionChanged;
                }
            };
        }

        private void PreferencesButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Leaving edit mode and loading preferences both run on the main thread. The
                // surrounding try only covers scheduling, because exceptions inside the async
                // lambda surface after BeginInvokeOnMainThread has returned.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    ((AboutMeViewModel)BindingContext).IsPageInEditMode = false;
                    await ((AboutMeViewModel)BindingContext).LoadPreferences();
                });
            }
            catch (Exception)
            {
            }
        }

        private void Beneficiaries_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // After any add, remove or reset, the list brings the current selection into view
            // without animation. When nothing is selected, it keeps its position. The dependant
            // and personal-item handlers below follow the same pattern.
            var item = ((AboutMeViewModel)BindingContext).SelectedBeneficiary;
            if (item != null)
            {
                BeneficiariesList.ScrollTo(item, ScrollToPosition.MakeVisible, false);

            }
        }
        private void BeneficiaryAllocation_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }
        private void Dependants_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var item = ((AboutMeViewModel)BindingContext).SelectedDependant;
            if (item != null)
            {
                DependantsList.ScrollTo(item, ScrollToPosition.MakeVisible, false);

            }
        }

        private void PersonalItemsList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var item = ((AboutMeViewModel)BindingContext).SelectedPersonalItem;
            if (item != null)
            {
                PersonalDetailsList.ScrollTo(item, ScrollToPosition.MakeVisible, false);

            }
        }
    }
}
