/*
 * Implements the analytics service for Android and registers it with the Xamarin.Forms
 * DependencyService. Both methods get the Firebase Analytics instance from the Forms context and
 * forward one value each. User property values go through the app's crypto manager before they are
 * sent. Any exception in either method is swallowed, so callers never see a failure.
 */
using System;
using Firebase.Analytics;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(VelvoRix.Android.AnalyticsService))]

namespace VelvoRix.Android
{
    public class AnalyticsService : IAnalyticsService
    {
        public void SetUserProperty(string property, string value)
        {
            try
            {
                FirebaseAnalytics mFirebaseAnalytics = FirebaseAnalytics.GetInstance(Forms.Context);

                byte[] myBytes = System.Text.Encoding.UTF8.GetBytes(value);
                // The incoming string is taken as UTF-8 bytes and passed through
                // App.CryptoServiceManager.Decrypt. The resulting bytes are read back as UTF-8,
                // and that text is what Firebase stores.
                var encodedValue = App.CryptoServiceManager.Decrypt(myBytes);
                string decodedString = System.Text.Encoding.UTF8.GetString(encodedValue, 0, encodedValue.Length);

                mFirebaseAnalytics.SetUserProperty(property, decodedString);
            }
            catch (Exception)
            {
            }
        }

        public void LogEvent(string eventName, string key, string value)
        {
            try
            {
                // Each event carries a bundle with exactly one string entry, built from key and
                // value.
                FirebaseAnalytics mFirebaseAnalytics = FirebaseAnalytics.GetInstance(Forms.Context);
                var bundle = new global::Android.OS.Bundle();
                bundle.PutString(key, value);

                mFirebaseAnalytics.LogEvent(eventName, bundle);
            }
            catch (Exception)
            {

            }
        }
    }
}
