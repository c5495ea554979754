/*
 * Reports a pinch's scale and velocity by reading them from the platform recognizer held in
 * NativeGestureRecognizer.
 */
namespace VelvoRix.MarkupExtensions.Gestures
{
	public class PinchGestureRecognizer : BaseGestureRecognizer
	{
		public float Scale()
		{
			// The `as` cast gives null when no native recognizer is set or it lacks this
			// interface. The next call would then throw NullReferenceException.
			var nativeGesture = this.NativeGestureRecognizer as INativePinchGestureRecognizer;
			return nativeGesture.Scale();
		} 
		public float Velocity()
		{
			var nativeGesture = this.NativeGestureRecognizer as INativePinchGestureRecognizer;
			return nativeGesture.Velocity();
		}
	}
}
