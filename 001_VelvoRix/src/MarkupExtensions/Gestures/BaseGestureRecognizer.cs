using Xamarin.Forms;

namespace VelvoRix.MarkupExtensions.Gestures
{
    /// <summary>
    /// Shared base of the gesture recognizers; the factory attaches the platform recognizer, whose
    /// state it reports.
    /// </summary>
    public class BaseGestureRecognizer : BindableObject
    {
        public INativeGestureRecognizer NativeGestureRecognizer { get; set; }

        public GestureRecognizerState State => NativeGestureRecognizer?.State ?? GestureRecognizerState.Possible;
    }
}
