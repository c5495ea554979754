/*
 * Fetches the employee's beneficiaries as a list with one GET against the beneficiary endpoint.
 */
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class EmployeeBeneficiaryService : RestService, IEmployeeBeneficiaryService
    {
        public EmployeeBeneficiaryService()
        {
            Uri = new System.Uri(Settings.BeneficiaryServiceUri);
        }
        /// <summary>
        /// Uses the Uri set in the constructor, since nothing else in the class changes it.
        /// </summary>
        public async Task<List<EmployeeBeneficiaryDTO>> GetBeneficiaries()
        {
            return await GetGenericData<List<EmployeeBeneficiaryDTO>>();
        }
    }
}
