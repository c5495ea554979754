/*
 * Forwards analytics calls to the IAnalyticsService that the Xamarin.Forms DependencyService
 * supplies. The call is silently dropped when no service is registered or any argument is null,
 * empty or whitespace.
 */
using Xamarin.Forms;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.ViewModels;

namespace VelvoRix.Helpers
{
    public static class AnalyticsHelper
    {
        public static void SetUserProperty(string property, string value)
        {
            // The service is looked up on every call rather than cached, so a service registered
            // after startup is still picked up.
            var analyticsService = DependencyService.Get<IAnalyticsService>();
            if (analyticsService != null)
            {
                if (!string.IsNullOrWhiteSpace(property) && !string.IsNullOrWhiteSpace(value))
                {
                    analyticsService.SetUserProperty(property, value);
                }

            }

        }
        public static void LogEvent(string eventName, string key, string value)
        {
            var analyticsService = DependencyService.Get<IAnalyticsService>();
            if (analyticsService != null)
            {

                if (!string.IsNullOrWhiteSpace(eventName) && !string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(value))
                {
                    analyticsService.LogEvent(eventName, key, value);
                }
            }
        }
    }
}
