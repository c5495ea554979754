/*
 * Declares a REST service that fetches the TRS dashboard as one DTO.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface ITRSDashboardService : IRestService
    {
        Task<TRSDashboardDTO> GetTRSDashboard();
    }
}
