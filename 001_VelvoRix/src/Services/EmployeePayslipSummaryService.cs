/*
 * Fetches the employee's payslip summary with a single GET to the address set in the constructor.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeePayslipSummaryService : RestService, IEmployeePayslipSummaryService
    {
        public EmployeePayslipSummaryService()
        {
            Uri = new System.Uri(Settings.PayslipSummaryServiceUri);
        }
        /// <summary>
        /// Sets no Uri itself and relies on the constructor's value.
        /// </summary>
        public async Task<PayslipSummaryDTO> GetPayslipSummary()
        {
                return await GetGenericData<PayslipSummaryDTO>();
        }
    }
}
