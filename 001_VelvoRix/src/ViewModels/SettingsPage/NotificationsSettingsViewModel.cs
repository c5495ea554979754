/*
 * Exposes the notification switches of the settings page for binding. No property has a field of
 * its own: the getter reads Settings, and the setter writes Settings and then raises the change
 * notification so bound views re-read the stored value.
 */
using VelvoRix.Helpers;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.SettingsPage
{
    /// <summary>
    /// The notification switches of the settings page; each one is kept in Settings.
    /// </summary>
    public class NotificationsSettingsViewModel : NotifyPropertyChangedViewModel
    {
        /// <summary>
        /// The master switch is stored like the others; nothing here turns the other switches off
        /// when it is off.
        /// </summary>
        public bool AllowNotifications { get { return Settings.AllowNotifications; } set { Settings.AllowNotifications = value; OnPropertyChanged(); } }
        public bool ShowInNotificationCenter { get { return Settings.ShowInNotificationCenter; } set { Settings.ShowInNotificationCenter = value; OnPropertyChanged(); } }
        public bool EnableSounds { get { return Settings.EnableSounds; } set { Settings.EnableSounds = value; OnPropertyChanged(); } }
        public bool ShowBadgeAppIcon { get { return Settings.ShowBadgeAppIcon; } set { Settings.ShowBadgeAppIcon = value; OnPropertyChanged(); } }
        public bool ShowOnLockScreen { get { return Settings.ShowOnLockScreen; } set { Settings.ShowOnLockScreen = value; OnPropertyChanged(); } }
        /// <summary>
        /// The three style flags are stored separately; setting one of them here leaves the other
        /// two unchanged.
        /// </summary>
        public bool NoStyleSelected { get { return Settings.NoStyleSelected; } set { Settings.NoStyleSelected = value; OnPropertyChanged(); } }
        public bool BannersStyleSelected { get { return Settings.BannersStyleSelected; } set { Settings.BannersStyleSelected = value; OnPropertyChanged(); } }
        public bool AlertsStyleSelected { get { return Settings.AlertsStyleSelected; } set { Settings.AlertsStyleSelected = value; OnPropertyChanged(); } }
    }
}
