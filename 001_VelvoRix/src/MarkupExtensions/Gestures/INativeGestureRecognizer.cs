/*
 * Platform gesture recognizer as seen by shared code. It exposes the touch count, where touches
 * fall relative to a given VisualElement, the current state, and two flags that control how
 * touches reach the view.
 */
using Xamarin.Forms;

namespace VelvoRix.MarkupExtensions.Gestures {
    public interface INativeGestureRecognizer {
        int NumberOfTouches { get; }
        Point LocationInView(VisualElement view);
        Point LocationOfTouch(int touchIndex, VisualElement view);
        GestureRecognizerState State { get; }
        void UpdateCancelsTouchesInView(bool _cancelsTouchesInView);
        void UpdateDelaysTouches(bool _delaysTouches);
    }
}
