/*
 * Fetches the employee's dependents as a list with one GET to the dependants endpoint set in the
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
    public class EmployeeDependentsService : RestService, IEmployeeDependentsService
    {
        public EmployeeDependentsService()
        {
            Uri = new System.Uri(Settings.DependantsServiceUri);
        }

        /// <summary>
        /// No address is set here, so the constructor's Uri is used.
        /// </summary>
        public async Task<List<DependentDTO>> GetDependents()
        {
            return await GetGenericData<List<DependentDTO>>();
        }
    }
}
