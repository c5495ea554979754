// Stands in for Xamarin.Firebase.Analytics: one recorder per device, holding what the app sends.
using System.Collections.Generic;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        private static readonly FirebaseAnalytics Instance = new FirebaseAnalytics();

        public bool CollectionEnabled { get; private set; }

        /// <summary>
        /// Every logged event with its parameters, oldest first.
        /// </summary>
        public List<(string Name, global::Android.OS.Bundle Parameters)> Events { get; } = new List<(string, global::Android.OS.Bundle)>();

        public Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();

        public static FirebaseAnalytics GetInstance(global::Android.Content.Context context)
        {
            return Instance;
        }

        public void SetAnalyticsCollectionEnabled(bool enabled)
        {
            CollectionEnabled = enabled;
        }

        public void SetUserProperty(string name, string value)
        {
            UserProperties[name] = value;
        }

        /// <summary>
        /// Only records the event in Events and sends nothing, whereas Firebase Analytics uploads
        /// logged events to its servers.
        /// </summary>
        public void LogEvent(string name, global::Android.OS.Bundle parameters)
        {
            Events.Add((name, parameters));
        }
    }
}
