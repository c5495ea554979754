/*
 * Lists the tenants through a GET handled by RestService.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class TenantsService : RestService, ITenantService
    {
        public TenantsService()
        {
            // string.Format fills any {0} placeholder in the setting with an empty string, so that
            // part of the address is left blank.
            Uri = new Uri(string.Format(Settings.TenantsServiceUri, string.Empty));
        }

        public async Task<List<TenantDTO>> GetTenants()
        {
            return await GetGenericData<List<TenantDTO>>();
        }
    }
}
