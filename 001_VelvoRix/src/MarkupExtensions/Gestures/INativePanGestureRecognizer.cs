/*
 * Pan recognizer that adds velocity and translation, each measured against a VisualElement; the
 * translation can also be set.
 */
using Xamarin.Forms;

namespace VelvoRix.MarkupExtensions.Gestures {
    public interface INativePanGestureRecognizer : INativeGestureRecognizer {
        Point GetVelocityInView(VisualElement view);
        void SetTranslationInView(Point translation, VisualElement view);
        Point GetTranslationInView(VisualElement view);
    }
}
