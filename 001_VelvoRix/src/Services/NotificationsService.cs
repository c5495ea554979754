/*
 * Talks to the notifications endpoint through RestService and keeps an in-memory list of received
 * notification ids. The constructor points the inherited Uri at the configured notifications
 * address, so every GET and POST made here goes to that address. The id list only grows, skipping
 * ids it already holds, until ClearReceivedNotificationsIds empties it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class NotificationsService : RestService, INotificationsService
    {
        public IList<string> ReceivedNotifications { get; set; }

        public NotificationsService()
        {
            Uri = new System.Uri(Settings.NotificationsServiceUri);
            ReceivedNotifications = new List<string>();
        }

        public async Task<APIResultDTO<List<NotificationDTO>>> GetNotifications()
        {
            return await GetGenericData<APIResultDTO<List<NotificationDTO>>>();
        }

        public async Task<APIResultDTO<bool>> PostNotifications(IList<NotificationDTO> notifications)
        {
            var response = await PostGenericDataAsJson(notifications);    
            // The body is read as text and parsed into the result wrapper whatever the HTTP status
            // code.
            return JsonConvert.DeserializeObject<APIResultDTO<bool>>(await response.Content.ReadAsStringAsync());
        }

        public IList<string> GetReceivedNotificationsIds()
        {
            return ReceivedNotifications;
        }

        public void SaveReceivedNotificationsIds(IList<string> idList)
        {
            // Where runs lazily, so each id is checked against the list as it grows. Saving [a, b,
            // b] and then [b, c] leaves [a, b, c].
            foreach (var id in idList.Where(x => !ReceivedNotifications.Contains(x)))
                ReceivedNotifications.Add(id);
        }

        public void ClearReceivedNotificationsIds()
        {
            ReceivedNotifications.Clear();
        }
    }
}
