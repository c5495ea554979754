/*
 * Declares a REST service that fetches the TRS dashboard, and the TRS data for the given instance
 * record ids.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Threading.Tasks;
    using VelvoRix.DTO;
    using VelvoRix.DTO.TRSData;

    public interface ITRSService : IRestService
    {
        Task<TRSDashboardDTO> GetTRSDashboard();
        Task<TRSDataDTO> GetTRSData(string[] TRSInstanceRecordsIds);
    }
}
