/*
 * Covers the notifications page and the unread count shown on the menu entry, the Home tile and
 * the launcher badge. It also covers the background polling service and the resume path that opens
 * the page. Row actions go through the Telerik list view's test hooks on the current page. Stored
 * reads the server's copy through the notifications service, so each change can be checked on both
 * sides. Two tests change shared state, the running service and an app property, and restore it in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V4.Content;
using ME.Leolin.Shortcutbadger;
using Telerik.XamarinForms.DataControls;
using VelvoRix.Android;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Notifications;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class NotificationsTests
    {
        private static NotificationsViewModel SignInAndOpenNotifications()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var entry = App.MainMenu.MenuItems.Single(x => x.PageType == PageType.Notifications);
            // Runs the menu entry's command with its own name as the parameter, as a menu tap
            // would.
            Phone.Do(() => entry.Command.Execute(entry.Name));
            return Shown();
        }

        private static NotificationsViewModel Shown()
        {
            var vm = Phone.Shows<NotificationsViewModel>();
            // Waits for loading to finish so the rows are filled before a test reads them.
            Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            return vm;
        }

        /// <summary>
        /// Looked up on each access, so it always refers to the page currently shown.
        /// </summary>
        private static RadListView List => Phone.Page.FindByName<RadListView>("NotificationsList");

        /// <summary>
        /// Single fails if no row, or more than one row, has that subject.
        /// </summary>
        private static NotificationRowViewModel Row(NotificationsViewModel vm, string subject) => vm.Notifications.Single(n => n.Subject == subject);

        private static List<NotificationDTO> Stored() => Phone.Await(Phone.Resolve<INotificationsService>().GetNotifications).Result;

        /// <summary>
        /// The notifications entry of the side menu and of the Home tiles, and the launcher badge.
        /// </summary>
        private static void AssertCount(string label, int? badge = null)
        {
            Assert.Equal(label, App.MainMenu.MenuItems.Single(x => x.PageType == PageType.Notifications).Name);
            Assert.Equal(label, App.HomePageMenu.MenuItems.Single(x => x.PageType == PageType.Notifications).Name);
            // The badge is checked only when a value is given; null skips that check.
            if (badge != null)
                Assert.Equal(badge, ShortcutBadger.Count);
        }

        private static void SwipeAway(NotificationRowViewModel row, string answer)
        {
            Phone.Do(() => List.SendItemSwipeCompleted(row));
            // Every swipe asks for confirmation before anything is deleted.
            Assert.Equal("Are you sure you want to delete?", Phone.Dialog().Message);
            Phone.Answer(answer);
        }

        private static void ClearAll(NotificationsViewModel vm, string answer)
        {
            Phone.Tap(vm.LocalizationService.Translate(LocalizationKeys.VelvoRix_Notifications_ClearAllButton));
            Phone.Answer(answer);
        }

        [Fact]
        public void ReadSearchDeleteAndClearAllAreStoredAndTheMenuTileAndBadgeFollow()
        {
            var vm = SignInAndOpenNotifications();

            // Rows are listed in display order. The first two are unread, which gives the count of
            // 2.
            Assert.Equal(new[] { "Open enrolment is coming", "Claim received", "Welcome to your benefits app" }, vm.Notifications.Select(n => n.Subject));
            Assert.Equal(new[] { true, true, false }, vm.Notifications.Select(n => n.NotRead));
            AssertCount("Notifications (2)");

            Phone.Type(Phone.Elements(Phone.Page).OfType<Entry>().Single(), "ENROL");
            // Applies every filter descriptor of the list to each row. The search ignores case, so
            // only one subject matches.
            Assert.Equal(new[] { "Open enrolment is coming" }, vm.Notifications.Where(n => List.FilterDescriptors.All(f => f.Filter(n))).Select(n => n.Subject));

            Phone.Do(() => List.SendItemTapped(Row(vm, "Open enrolment is coming")));
            Assert.True(vm.IsPopupOpen);
            // Tapping a row opens a popup that shows its HTML body.
            Assert.Equal("<p>Review your benefit choices before 30 November.</p>", ((HtmlWebViewSource)Phone.Page.FindByName<WebView>("MessageBodyView").Source).Html);
            // The read state is stored on the server and clears the row's unread flag. This drops
            // the count from 2 to 1 on the menu, the tile and the badge.
            Assert.True(Stored().Single(n => n.Subject == "Open enrolment is coming").Read);
            Assert.False(Row(vm, "Open enrolment is coming").NotRead);
            AssertCount("Notifications (1)", 1);
            Phone.Do(() => vm.ClosePopupCommand.Execute(null));

            SwipeAway(Row(vm, "Claim received"), "Ok");
            // Stored returns the two remaining notifications in the server's order, which differs
            // from the page's order.
            Assert.Equal(new[] { "Welcome to your benefits app", "Open enrolment is coming" }, Stored().Select(n => n.Subject));
            Assert.Equal(2, vm.Notifications.Count);
            // Deleting the last unread row brings the count to 0, shown as the bare name with no
            // suffix.
            AssertCount("Notifications", 0);

            ClearAll(vm, "Ok");
            // Clear all empties the rows, shows the empty state and removes every notification on
            // the server.
            Assert.Empty(vm.Notifications);
            Assert.True(vm.IsEmpty);
            Assert.Empty(Stored());
            AssertCount("Notifications", 0);
        }

        [Fact]
        public void DeletingCountsEachUnreadRowOnceAndCancelKeepsTheRow()
        {
            var vm = SignInAndOpenNotifications();

            // Deleting a read row leaves the count at 2.
            SwipeAway(Row(vm, "Welcome to your benefits app"), "Ok");
            AssertCount("Notifications (2)", 2);

            // Cancel keeps the row both on the page and on the server.
            SwipeAway(Row(vm, "Claim received"), "Cancel");
            Assert.Equal(2, vm.Notifications.Count);
            Assert.Equal(2, Stored().Count);

            SwipeAway(Row(vm, "Claim received"), "Ok");
            // Deleting an unread row lowers the count by one.
            AssertCount("Notifications (1)", 1);
            Assert.Equal(new[] { "Open enrolment is coming" }, Stored().Select(n => n.Subject));

            // A later read counts from the remaining unread rows only.
            Phone.Do(() => List.SendItemTapped(Row(vm, "Open enrolment is coming")));
            AssertCount("Notifications", 0);
        }

        [Fact]
        public void ClearAllOnAnEmptyListDoesNothingHarmful()
        {
            var vm = SignInAndOpenNotifications();
            // Cancelling clear all keeps all three rows.
            ClearAll(vm, "Cancel");
            Assert.Equal(3, vm.Notifications.Count);
            Assert.Equal(3, Stored().Count);

            ClearAll(vm, "Ok");
            // The second clear all runs on a list that is already empty. Afterwards no dialog may
            // remain open.
            ClearAll(vm, "Ok");

            Assert.Empty(Forms.Dialogs);
            Assert.True(vm.IsEmpty);
            Assert.Empty(Stored());
            AssertCount("Notifications", 0);
            // Pull-to-refresh reloads from the server and finds nothing, again without raising a
            // dialog.
            Phone.Do(() => List.SendRefreshRequested());
            Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            Assert.Empty(vm.Notifications);
            Assert.Empty(Forms.Dialogs);
        }

        [Fact]
        public void TheForegroundServiceStartedByMainActivityPollsEveryTwoMinutesAndSetsTheBadge()
        {
            Phone.Start();
            // Starting the activity has already started the service, which has posted its
            // foreground notification.
            var service = Assert.IsType<ForegroundService>(Context.RunningServices[typeof(ForegroundService)]);
            Assert.True(((global::Android.App.NotificationManager)service.GetSystemService(Context.NotificationService)).Active.ContainsKey(Constants.SERVICE_RUNNING_NOTIFICATION_ID));
            var broadcasts = LocalBroadcastManager.GetInstance(null).Sent;
            Phone.Do(() =>
            {
                // Forgets previously received IDs and enables the badge, so this test's counts
                // start from nothing.
                service.NotificationsService.ClearReceivedNotificationsIds();
                Settings.ShowBadgeAppIcon = true;
            });
            try
            {
                var sent = broadcasts.Count;
                // Two minutes on the simulated clock trigger one poll, which sends one broadcast.
                // With no one signed in, the badge stays at 0.
                Forms.Elapse(TimeSpan.FromMinutes(2));
                Assert.True(Phone.WaitFor(() => broadcasts.Count == sent + 1));
                Assert.Equal(0, ShortcutBadger.Count);

                Phone.SignIn("jsmith", "Welcome2024!");
                Phone.Shows<HomeViewModel>();
                // Now signed in, the next poll finds two notifications, sets the badge to 2 and
                // records their IDs.
                Forms.Elapse(TimeSpan.FromMinutes(2));
                Assert.True(Phone.WaitFor(() => broadcasts.Count == sent + 2));
                Phone.Settle();
                Assert.Equal(2, ShortcutBadger.Count);
                Assert.Equal(new[] { "00000000-0000-4000-8000-000000100012", "00000000-0000-4000-8000-000000100013" },
                    service.NotificationsService.GetReceivedNotificationsIds().OrderBy(x => x));
                Assert.Equal(Constants.NOTIFICATION_BROADCAST_ACTION, broadcasts.Last().Action);

                // Stopped with its action, it polls no more.
                Phone.Do(() => Phone.Activity.StopService(new Intent(Phone.Activity, typeof(ForegroundService)).SetAction(Constants.ACTION_STOP_SERVICE)));
                // Stopped through the stop action, the service leaves the running set, and a
                // further two minutes send no broadcast.
                Assert.False(Context.RunningServices.ContainsKey(typeof(ForegroundService)));
                Forms.Elapse(TimeSpan.FromMinutes(2));
                Phone.Settle();
                Assert.Equal(sent + 2, broadcasts.Count);
            }
            finally
            {
                // Restores the badge setting and restarts the service if the test stopped it, so
                // later tests find it running.
                Settings.ShowBadgeAppIcon = false;
                if (!Context.RunningServices.ContainsKey(typeof(ForegroundService)))
                    Phone.Do(() => Phone.Activity.StartService(new Intent(Phone.Activity, typeof(ForegroundService)).SetAction(Constants.ACTION_START_SERVICE)));
            }
        }

        [Fact]
        public void ResumingOpensTheNotificationPageOnlyForTheUserMarkedInTheAppProperties()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            // Pauses and stops the activity, then restarts and resumes it, as happens when the app
            // returns to the foreground.
            Action resume = () =>
            {
                Phone.Do(() => { Phone.Activity.PerformPause(); Phone.Activity.PerformStop(); });
                Phone.Do(() => { Phone.Activity.PerformRestart(); Phone.Activity.PerformStart(); Phone.Activity.PerformResume(); });
            };

            resume();
            // Without the property, resuming leaves Home shown.
            Assert.IsType<HomeViewModel>(Phone.Page.BindingContext);

            // An app property keyed by the signed-in user's name marks that the notifications page
            // should open on resume.
            Phone.Do(() => Application.Current.Properties["jsmith"] = true);
            try
            {
                resume();
                var vm = Shown();
                Assert.Equal(3, vm.Notifications.Count);
                // The notifications page is pushed on top of Home, which is second from the top of
                // the stack.
                Assert.IsType<HomeViewModel>(Phone.Page.Navigation.NavigationStack.Reverse().Skip(1).First().BindingContext);
            }
            finally
            {
                // Removed so that later tests resume normally.
                Phone.Do(() => Application.Current.Properties.Remove("jsmith"));
            }
        }
    }
}
