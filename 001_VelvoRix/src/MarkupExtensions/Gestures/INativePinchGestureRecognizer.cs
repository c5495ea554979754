/*
 * Pinch recognizer that adds the current scale and the pinch velocity.
 */
namespace VelvoRix.MarkupExtensions.Gestures {
    public interface INativePinchGestureRecognizer : INativeGestureRecognizer {
        float Scale();
        float Velocity();
    }
}
