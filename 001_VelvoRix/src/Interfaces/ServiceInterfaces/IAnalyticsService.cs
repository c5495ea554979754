/*
 * Declares setting a user property and logging an event with one key-value pair.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IAnalyticsService
    {
		void SetUserProperty(string property, string value);

		void LogEvent(string eventName, string key, string value);
	}
}
