/*
 * Fetches the employee's allocation list with one GET to the allocation endpoint set in the
 * constructor.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeeAllocationService : RestService, IEmployeeAllocationService
    {
        public EmployeeAllocationService()
        {
            Uri = new System.Uri(Settings.AllocationServiceUri);
        }
        /// <summary>
        /// This method sets no Uri, so it relies on the one from the constructor.
        /// </summary>
        public async Task<List<EmployeeAllocationDTO>> GetAllocations()
        {   
            return await GetGenericData<List<EmployeeAllocationDTO>>();
        }
    }
}
