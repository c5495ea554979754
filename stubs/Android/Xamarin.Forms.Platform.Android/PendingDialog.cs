// Stands in for the platform's alert and action-sheet dialogs: each waits in Forms.Dialogs until answered.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class PendingDialog
    {
        private readonly AlertArguments _alert;
        private readonly ActionSheetArguments _actionSheet;

        internal PendingDialog(Page page, AlertArguments alert)
        {
            _alert = alert;
            Page = page;
            Title = alert.Title;
            Message = alert.Message;
            Buttons = new[] { alert.Accept, alert.Cancel }.Where(b => b != null).ToList();
        }

        internal PendingDialog(Page page, ActionSheetArguments actionSheet)
        {
            _actionSheet = actionSheet;
            Page = page;
            Title = actionSheet.Title;
            Buttons = new[] { actionSheet.Destruction }.Concat(actionSheet.Buttons ?? Enumerable.Empty<string>())
                .Concat(new[] { actionSheet.Cancel }).Where(b => b != null).ToList();
        }

        public Page Page { get; }

        public bool IsActionSheet => _actionSheet != null;

        public string Title { get; }

        /// <summary>
        /// Null for an action sheet.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// An alert's accept then cancel button; an action sheet's destruction, other and cancel buttons.
        /// </summary>
        public IReadOnlyList<string> Buttons { get; }

        /// <summary>
        /// Presses the button with this text: an alert returns whether it was the accept button, an action
        /// sheet returns the text. The awaiting code continues on the main thread's loop.
        /// </summary>
        public void Answer(string button)
        {
            Forms.Answered(this);
            if (_alert != null)
                _alert.SetResult(button != null && button == _alert.Accept);
            else
                _actionSheet.SetResult(button);
        }
    }
}
