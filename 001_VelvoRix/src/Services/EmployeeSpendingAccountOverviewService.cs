/*
 * Fetches the spending account overview with one GET to the address set in the constructor.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeeSpendingAccountOverviewService : RestService, IEmployeeSpendingAccountOverviewService
    {

        public EmployeeSpendingAccountOverviewService()
        {
            // string.Format fills any {0} in the setting with an empty string, so the address is
            // the setting with nothing appended.
            Uri = new System.Uri(string.Format(Settings.SpendingAccountOverviewServiceUri, string.Empty));
        }
        public async Task<SpendingAccountOverviewDTO> GetSpendingAccountOverview()
        {
            return await GetGenericData<SpendingAccountOverviewDTO>();
        }
    }
}
