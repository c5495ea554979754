/*
 * Raises events only when a handler is attached. Because the handler arrives as a parameter, the
 * null check and the call always use the same delegate.
 */
using System;

namespace VelvoRix.Helpers
{
    public static class EventExtensions
    {
        public static void Invoke<T>(this EventHandler<EventArgs<T>> handler, object sender, T value)
        {
            if (handler != null) handler(sender, new EventArgs<T>(value));
        }

        /// <summary>
        /// Returns false without raising anything when no handler is attached, so callers can tell
        /// whether the event was delivered.
        /// </summary>
        public static bool TryInvoke<T>(this EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            var handled = handler != null;
            if (handled)
                handler(sender, args);

            return handled;
        }
    }
}
