/*
 * Shows the user's notifications as rows built from NotificationDTO records fetched through
 * NotificationsService, and lets the user read, delete or clear them. NotificationDtos holds the
 * fetched records and is the shared state: the commands change its Read and Deleted flags,
 * BuildNotifications rebuilds the visible Notifications collection from it, and Save or
 * ClearAllNotifications post copies of it back to the service. The unread count is kept in both
 * MainMenu and App.MainMenu, and it appears in the notifications menu item name on the main and
 * home menus and on the platform badge. IsBusy makes LoadData and Save return at once while either
 * one is running.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Services;
using VelvoRix.ViewModels.Notifications;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class NotificationsViewModel : SaveViewModel
    {
        public INotificationsService NotificationsService { get; set; }
        /// <summary>
        /// Recomputed from Notifications.Count after every build, delete and clear; the constructor
        /// starts it at false.
        /// </summary>
        public bool IsEmpty { get { return _isEmpty; } set { _isEmpty = value; OnPropertyChanged("IsEmpty"); } }
        private bool _isEmpty;
        public ICommand DeleteCommand { get; set; }
        public ICommand ReadMessageCommand { get; set; }
        /// <summary>
        /// Null until LoadData assigns it. Deleted records stay in this list with Deleted set, so
        /// Save still posts them.
        /// </summary>
        public IList<NotificationDTO> NotificationDtos { get; set; }
        /// <summary>
        /// This property and IsPopupOpen have plain setters, so OpenPopupCommand and
        /// ClosePopupCommand raise OnPropertyChanged for them by hand.
        /// </summary>
        public NotificationRowViewModel SelectedNotification { get; set; }
        public bool IsPopupOpen { get; set; }
        public ICommand OpenPopupCommand { get; set; }
        public ICommand ClosePopupCommand { get; set; }
        public ICommand ClearAllCommand { get; set; }
        /// <summary>
        /// BuildNotifications replaces this with a new instance, so views learn of the new list
        /// through OnPropertyChanged("Notifications") rather than through collection events.
        /// </summary>
        public ObservableCollectionFast<NotificationRowViewModel> Notifications { get; set; } = new ObservableCollectionFast<NotificationRowViewModel>();

        public NotificationsViewModel(INavigationService navigator, INotificationsService notificationsService)
        {
            //Resolve all services
            Navigator = navigator;
            NotificationsService = notificationsService;
            IsEmpty = false;
            // Runs before the commands below are assigned; the per-row commands made in
            // BuildNotifications look up OpenPopupCommand and ReadMessageCommand only when a row
            // is tapped, so they see the assigned commands.
            LoadDataCommand.Execute(null);
            ReadMessageCommand = new Command(async notification =>
            {
                var model = (NotificationRowViewModel)notification;
                // Only unread rows go through UpdateNotificationTitle, because that method
                // decrements the counter by one; tapping a row that is already read does nothing.
                if(!model.Read)
                {
                    await UpdateNotificationTitle(model);
                }
            });

            DeleteCommand = new Command(async notification => {

                // DisplayAlert on the top page of the navigation stack returns true for the first
                // (Ok) button, so the record is deleted only on confirmation.
                if (await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_Title), LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_Delete), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Cancel)))
                {
                    var model = (NotificationRowViewModel)notification;
                    // The flags are set on the shared list so the next Save or rebuild leaves the
                    // row out; marked read too, so no later count takes it for an unread one.
                    var deleted = NotificationDtos.FirstOrDefault(x => x.RecordID == model.RecordId);
                    deleted.Deleted = deleted.Read = true;
                    Notifications.Remove(model);
                    MainMenu.NotificationsCount = NotificationDtos.Count(x => x.Read == false && x.Deleted == false);
                    // Sets labels and badge for the count above, without lowering it again, and
                    // posts the list.
                    await UpdateNotificationTitle(null);
                    TranslateMainMenu();
                    OnPropertyChanged("Notifications");
                    IsEmpty = Notifications.Count == 0;
                }
                else
                {
                    // On cancel the data is unchanged; the collection and property notifications
                    // only make the view redraw the existing rows.
                    Notifications.RiseCollectionChanged();
                    OnPropertyChanged("Notifications");
                }
                
            }
);
            OpenPopupCommand = new Command(selectedItem =>
            {
                IsPopupOpen = true;
                // The command parameter is the tapped row, as passed by each row's
                // ShowMessageTextCommand.
                SelectedNotification = (NotificationRowViewModel)selectedItem;
                OnPropertyChanged("SelectedNotification");
                OnPropertyChanged("IsPopupOpen");
            }
);
            ClosePopupCommand = new Command(() => {
                IsPopupOpen = false;
                OnPropertyChanged("IsPopupOpen");
            });
            // Both unread counters are zeroed before ClearAllNotifications, so the labels and
            // badge it writes show the plain menu name and 0. Unlike delete, the records in
            // NotificationDtos are not flagged; only the copies that are posted carry Deleted.
            ClearAllCommand = new Command(async () => {
                if (await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_Title), LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_Delete), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Cancel)))
                {
                    Notifications.Clear();
                    App.MainMenu.NotificationsCount = MainMenu.NotificationsCount = 0;
                    await ClearAllNotifications();
                    TranslateMainMenu();
                    Notifications.RiseCollectionChanged();
                    IsEmpty = Notifications.Count == 0;
                }
            });
            Init(PageType.Notifications);
        }

        /// <summary>
        /// Relabels the notifications menu entries and the badge from
        /// App.MainMenu.NotificationsCount, then posts every record in NotificationDtos with
        /// Deleted forced to true and its text fields blanked. Only the id, read, saved and
        /// received values are kept. Any exception, including one from the service, is caught and
        /// dropped, so the caller gets no sign that the post failed.
        /// </summary>
        public async Task ClearAllNotifications()
        {
            try
            {
                string displayName = string.Empty;
                foreach (var item in App.ClientUiConfig.MenuItemDtos)
                {
                    // The match ignores case, so a MenuType such as "NotificationsPage" is found.
                    // If no item matches, the menu names are left as they are, but the badge is
                    // still updated.
                    if (item.MenuType.ToLower() == "notificationspage")
                    {
                        displayName = item.MenuName;
                        break;
                    }
                }

                if (displayName != string.Empty)
                {
                    foreach (var item in App.MainMenu.MenuItems)
                    {
                        if (item.PageType == PageType.Notifications)
                        {
                            // With a display name of "Inbox" and a count of 3 the label is "Inbox
                            // (3)"; with 0 it is just "Inbox". The first matching home-page item
                            // is given the same text.
                            Name = item.Name = App.MainMenu.NotificationsCount > 0 ? string.Format("{0} ({1})", displayName, App.MainMenu.NotificationsCount) : displayName;
                            foreach (var homeItem in App.HomePageMenu.MenuItems)
                            {
                                if (homeItem.PageType == PageType.Notifications)
                                {
                                    homeItem.Name = Name;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }

                // DependencyService.Get returns null when the platform registers no IBadgeService,
                // and the badge step is then skipped.
                var badgeUpdater = DependencyService.Get<IBadgeService>();
                badgeUpdater?.UpdateBadgeCount(App.MainMenu.NotificationsCount);

                var notificationsDtos = new List<NotificationDTO>();
                foreach (var notification in NotificationDtos)
                {
                    var notificationsDto = new NotificationDTO
                    {
                        RecordID = notification.RecordID,
                        Read = notification.Read,
                        Deleted = true,
                        Saved = notification.Saved,
                        CreatedBy = string.Empty,
                        From = string.Empty,
                        Message = string.Empty,
                        ModifiedBy = string.Empty,
                        Received = notification.Received,
                        Subject = string.Empty
                    };
                    notificationsDtos.Add(notificationsDto);
                }
                await NotificationsService.PostNotifications(notificationsDtos);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// With a row, it marks that row's record read, decrements App.MainMenu.NotificationsCount
        /// by one, relabels the menus and badge, saves, and rebuilds the list. With null it only
        /// relabels from the current count, updates the badge and saves. The decrement is relative,
        /// so callers must pass a row only once per unread notification. Any exception ends the
        /// method silently.
        /// </summary>
        public async Task UpdateNotificationTitle(NotificationRowViewModel notificationModel)
        {
            try
            {
                if (notificationModel != null)
                {
                    // If no record has the row's id, FirstOrDefault gives null, the assignment
                    // throws, and the catch below ends the method before the count changes.
                    NotificationDtos.FirstOrDefault(x => x.RecordID == notificationModel.RecordId).Read = true;
                }

                string displayName = string.Empty;
                foreach (var item in App.ClientUiConfig.MenuItemDtos)
                {
                    if (item.MenuType.ToLower() == "notificationspage")
                    {
                        displayName = item.MenuName;
                        break;
                    }
                }

                if (notificationModel != null)
                {
                    // For example, a count of 3 becomes 2 and the label becomes "Inbox (2)".
                    App.MainMenu.NotificationsCount--;
                }

                if (displayName != string.Empty)
                {
                   
                    foreach (var item in App.MainMenu.MenuItems)
                    {

                        if (item.PageType == PageType.Notifications)
                        {
                            Name = item.Name = App.MainMenu.NotificationsCount > 0 ? string.Format("{0} ({1})", displayName, App.MainMenu.NotificationsCount) : displayName;
                            foreach (var homeItem in App.HomePageMenu.MenuItems)
                            {
                                if (homeItem.PageType == PageType.Notifications)
                                {
                                    homeItem.Name = Name;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
                var badgeUpdater = DependencyService.Get<IBadgeService>();
                badgeUpdater?.UpdateBadgeCount(App.MainMenu.NotificationsCount);
                // Save returns at once while IsBusy is set, for example while LoadData is still
                // running; the read flag is then changed only in memory.
                await Save();

                if (notificationModel != null)
                {
                    // The list is rebuilt only for a read row; the delete path has already removed
                    // its row from the collection.
                    BuildNotifications(NotificationDtos);
                }
            }
            catch (Exception) {
            }

        }

        /// <summary>
        /// The row contents come from the argument, but both unread counters always come from
        /// NotificationDtos; every caller here passes NotificationDtos itself.
        /// </summary>
        void BuildNotifications(IEnumerable<NotificationDTO> notificationsDtos) {
            Notifications.Clear();
            // As in the delete handler, deleted items are left out of the unread count.
            MainMenu.NotificationsCount = NotificationDtos.Count(x => x.Read == false && x.Deleted == false);
            App.MainMenu.NotificationsCount = MainMenu.NotificationsCount;
            TranslateMainMenu();

            // Deleted records are left out, and rows are added with the newest Received value
            // first.
            foreach (var notification in notificationsDtos.Where(x => x.Deleted == false).OrderByDescending(x => x.Received))
            {
                var notificationItem = new NotificationRowViewModel
                {
                    RecordId = notification.RecordID,
                    From = notification.From,
                    Subject = notification.Subject,
                    SubjectInRow = notification.Subject,
                    Message = notification.Message,
                    Received = Convert.ToDateTime(notification.Received, CultureInfo.InvariantCulture),
                    Read = notification.Read,
                    Notified = notification.Notified,
                    Deleted = notification.Deleted,
                    Saved = notification.Saved,
                    AppTheme = AppTheme
                };
                // Each row's commands capture that row and forward it to the view model's popup
                // and read commands.
                notificationItem.ShowMessageTextCommand = new Command(() => { OpenPopupCommand.Execute(notificationItem); });
                notificationItem.MarkAsReadCommand = new Command(() => { ReadMessageCommand.Execute(notificationItem); });
                Notifications.Add(notificationItem);
            }

            // The rows are sorted again by the converted DateTime, newest first, and the
            // collection is swapped for a new instance; that swap is why the property change
            // follows.
            var lst = Notifications.ToList();
            lst.Sort((x, y) => y.Received.CompareTo(x.Received));
            Notifications = new ObservableCollectionFast<NotificationRowViewModel>(lst);

            OnPropertyChanged("Notifications");
            IsEmpty = Notifications.Count == 0;
        }

        public override void TranslationChanged()
        {
            base.TranslationChanged();
        }

        /// <summary>
        /// Replaces NotificationDtos with the service result and rebuilds the rows. Any failure,
        /// including one inside BuildNotifications, shows a localized load error. IsBusy stays true
        /// for another 500 ms after the work, so Save and a repeated load are refused during that
        /// time.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy) {
                return;
            }
            IsBusy = true;
            var error = false;

            try {
                // The awaited service response carries the list in its Result property.
                NotificationDtos = (await NotificationsService.GetNotifications()).Result;
                BuildNotifications(NotificationDtos);
            }
            catch(Exception) {
                error = true;
            }

            if (error) {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_Notifications_UnableToLoadError), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
            await Task.Delay(500);

            IsBusy = false;
        }

        /// <summary>
        /// Posts a copy of every record in NotificationDtos with its current Read and Deleted
        /// flags, text fields blanked. On failure it shows the exception message, or the localized
        /// unable-to-post text when that message is blank.
        /// </summary>
        public override async Task Save()
        {
            if (IsBusy) {
                return;
            }
            IsBusy = true;
            var error = false;
            var errorMessage = string.Empty;


            try {
                var notificationsDtos = new List<NotificationDTO>();
                foreach (var notification in NotificationDtos)
                {
                    var notificationsDto = new NotificationDTO
                    {
                        RecordID = notification.RecordID,
                        Read = notification.Read,
                        Deleted = notification.Deleted,
                        Saved = notification.Saved,
                        CreatedBy = string.Empty,
                        From = string.Empty,
                        Message = string.Empty,
                        ModifiedBy = string.Empty,
                        Received = notification.Received,
                        Subject = string.Empty
                    };
                    notificationsDtos.Add(notificationsDto);
                }
                await NotificationsService.PostNotifications(notificationsDtos);

            }
            catch (Exception ex) {
                error = true;
                errorMessage = string.IsNullOrWhiteSpace(ex.Message) ? LocalizationService.Translate(LocalizationKeys.VelvoRix_Notifications_UnableToPostError) : ex.Message;
            }

            if (error) {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), errorMessage, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
            IsBusy = false;

        }
    }
}
