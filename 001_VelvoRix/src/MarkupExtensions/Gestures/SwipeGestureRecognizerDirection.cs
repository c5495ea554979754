/*
 * Swipe directions, each a separate bit that can be combined: Left | Up is 2 + 4 = 6.
 */
namespace VelvoRix.MarkupExtensions.Gestures {
    public enum SwipeGestureRecognizerDirection {
        Right = 1 << 0,
        Left = 1 << 1,
        Up = 1 << 2,
        Down = 1 << 3
    }
}
