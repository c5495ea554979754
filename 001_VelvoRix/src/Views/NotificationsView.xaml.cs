/*
 * Code-behind for a notifications list page. Pull-to-refresh reloads the bound view model's data,
 * a completed swipe passes the row to the view model's DeleteCommand, typing in an entry filters
 * rows by subject, and tapping a row shows its HTML message in a WebView and runs the row's show
 * command. Once a binding context is set, the menu is hidden, and each time the page appears the
 * menu is set up again.
 */
using System;
using Telerik.XamarinForms.DataControls.ListView;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Notifications;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class NotificationsView : BaseContentPage
    {
        public NotificationsView()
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
            ((Interfaces.IViewModel)BindingContext)?.SetSelectedMenuItem();
            InitializeMenu();
        }

        private async void MainMenuList_OnRefreshRequested(object sender, PullToRefreshRequestedEventArgs e)
        {
            await ((ViewModels.BaseViewModels.LoadViewModel)BindingContext)?.LoadData();
            ((Telerik.XamarinForms.DataControls.RadListView)sender).EndRefresh(false);
        }

        private void MainMenuList_OnItemSwipeCompleted(object sender, ItemSwipeCompletedEventArgs e)
        {
            var parameter = (NotificationRowViewModel)e.Item;
            ((NotificationsViewModel)BindingContext)?.DeleteCommand.Execute(parameter);
        }

        private void Entry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing first keeps a single filter active; otherwise each keystroke would add
            // another descriptor on top of the earlier ones.
            NotificationsList.FilterDescriptors.Clear();

            // Both sides are lowercased, so typing "inv" matches the subject "Invoice due", and
            // empty text matches every row.
            var filterDescriptor = new DelegateFilterDescriptor
            {
                Filter = (n) =>
                    ((NotificationRowViewModel) n).Subject.ToLower().Contains(e.NewTextValue.ToLower())
            };

            NotificationsList.FilterDescriptors.Add(filterDescriptor);
        }

        private void NotificationsList_OnItemTapped(object sender, ItemTapEventArgs e)
        {
            // If no element named MessageBodyView is found, the body is not shown and the title is
            // not updated, but the row's command below still runs.
            var s = this.FindByName<WebView>("MessageBodyView");
            if (s != null)
            {
                var x = (NotificationRowViewModel) e.Item;
                s.Source = new HtmlWebViewSource { Html = x.Message };
                // The view model's title update runs only for an unread row while the menu's
                // notification count is above zero.
                if (x.NotRead && App.MainMenu.NotificationsCount > 0)
                {
                    ((NotificationsViewModel) BindingContext)?.UpdateNotificationTitle(x);
                }
            }

            ((NotificationRowViewModel) e.Item).ShowMessageTextCommand.Execute(null);
        }
    }
}
