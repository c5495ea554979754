/*
 * Declares a REST service that returns the employee's beneficiaries as a list of DTOs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IEmployeeBeneficiaryService : IRestService
    {
        Task<List<EmployeeBeneficiaryDTO>> GetBeneficiaries();
    }
}
