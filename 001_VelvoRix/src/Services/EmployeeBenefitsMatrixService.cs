/*
 * Fetches the benefits matrix with a single GET to the address set in the constructor.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using Newtonsoft.Json;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeeBenefitsMatrixService : RestService, IEmployeeBenefitsMatrixService
    {
        public EmployeeBenefitsMatrixService()
        {
            Uri = new System.Uri(Settings.BenefitsMatrixServiceUri);
        }

        /// <summary>
        /// Requests a BenefitsMatrixDTO from the inherited GetGenericData and sets no address of
        /// its own.
        /// </summary>
        public async Task<BenefitsMatrixDTO> GetBenefitsMatrix()
        {
            return await GetGenericData<BenefitsMatrixDTO>();
        }
    }
}
