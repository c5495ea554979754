/*
 * Lifecycle states a gesture recognizer reports, numbered from Possible (0).
 */
namespace VelvoRix.MarkupExtensions.Gestures {
    public enum GestureRecognizerState {
        Possible,
        Began,
        Changed,
        Ended,
        Cancelled,
        Failed,
        /// <summary>
        /// Recognized is set to 3, the same value as Ended. The two cannot be told apart, and a
        /// switch with a case for each will not compile.
        /// </summary>
        Recognized = 3
    }
}
