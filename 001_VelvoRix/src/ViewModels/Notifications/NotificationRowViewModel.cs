/*
 * Row model for one notification in a list, with display helpers derived from the stored fields.
 */
using System;
using System.Windows.Input;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.Notifications
{
    public class NotificationRowViewModel : ViewModelBase
    {
        public string RecordId { get; set; }

        public string From { get; set; }

        public string Subject { get; set; }

        private string subjectInRow;
        public string SubjectInRow {
            get {
                // Text over 300 characters is cut to its first 297 plus "..." for exactly 300, and
                // the cut is written back to the field. The getter expects a non-null value.
                if (subjectInRow.Length > 300)
                {
                    subjectInRow = subjectInRow.Substring(0, 297) + "...";
                }

                return subjectInRow;
            }
            set { subjectInRow = value; OnPropertyChanged(nameof(SubjectInRow)); }
        }

        public string Message { get; set; }

        public DateTime Received { get; set; }

        /// <summary>
        /// The '/' in the format is the current culture's date separator.
        /// </summary>
        public string ReceivedText { get { return Received.ToString("yyyy/MM/dd"); } }

        public bool Read { get; set; }

        /// <summary>
        /// Neither this nor ReceivedText raises notifications when Read or Received change.
        /// </summary>
        public bool NotRead { get { return !Read; } }

        public bool Notified { get; set; }

        public bool Deleted { get; set; }

        public bool Saved { get; set; }

        public ICommand ShowMessageTextCommand { get; set; }

        public ICommand MarkAsReadCommand { get; set; }
    }
}
