/*
 * Plain data for a notification entry, a text and an icon, with no change notification.
 */
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.Notifications
{
    public class NotificationViewModel : ViewModelBase
    {
        public string Text { get; set; }

        public ImageSource IconSource { get; set; }
    }
}
