/*
 * Declares a REST service that gets and posts notifications through API result wrappers. It also
 * has synchronous calls that read, save and clear the list of received notification ids.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface INotificationsService : IRestService
    {
        Task<APIResultDTO<List<NotificationDTO>>> GetNotifications();

        Task<APIResultDTO<bool>> PostNotifications(IList<NotificationDTO> notifications);

        IList<string> GetReceivedNotificationsIds();

        void SaveReceivedNotificationsIds(IList<string> idList);

        void ClearReceivedNotificationsIds();
    }
}
