/*
 * Declares a REST service that returns the employee's allocations as a list of DTOs.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IEmployeeAllocationService : IRestService
    {
        Task<System.Collections.Generic.List<EmployeeAllocationDTO>> GetAllocations();
    }
}
