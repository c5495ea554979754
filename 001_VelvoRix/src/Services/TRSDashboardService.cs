/*
 * Fetches the TRS dashboard with a GET to the address set in the constructor. A non-success status
 * yields null from the RestService helper.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class TRSDashboardService : RestService, ITRSDashboardService
    {
        public TRSDashboardService() : base()
        {
            Uri = new System.Uri(Settings.TRSDashboardServiceUri);
        }

        public async Task<TRSDashboardDTO> GetTRSDashboard()
        {
            return await GetGenericData<TRSDashboardDTO>();
        }
    }
}
