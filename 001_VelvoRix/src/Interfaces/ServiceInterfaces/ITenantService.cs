/*
 * Declares the service that asynchronously returns every tenant as a list of TenantDTO.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface ITenantService
    {
       Task<List<TenantDTO>> GetTenants();
    }
}
