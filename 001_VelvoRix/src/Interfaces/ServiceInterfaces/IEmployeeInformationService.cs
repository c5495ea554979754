/*
 * Declares a REST service that fetches employee information and saves a device token, channel id
 * and device type, reporting success as a bool.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface IEmployeeInformationService : IRestService
    {
        Task<EmployeeInformationDTO> GetEmployeeInformation();

        Task<bool> SaveDevice(string deviceToken, string channelId, int deviceType);
    }
}
