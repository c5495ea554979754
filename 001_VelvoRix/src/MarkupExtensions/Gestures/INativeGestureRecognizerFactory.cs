/*
 * Attaches a native recognizer to a shared BaseGestureRecognizer subclass, and removes it again by
 * passing the same recognizer.
 */
using Xamarin.Forms;

namespace VelvoRix.MarkupExtensions.Gestures {
    public interface INativeGestureRecognizerFactory {
        void AddNativeGestureRecognizerToRecgonizer<T>(T recognizer) where T : BaseGestureRecognizer;
        void RemoveRecognizer(BaseGestureRecognizer recognizer);
    }
}
