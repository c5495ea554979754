/*
 * Declares a REST service that fetches the employee's benefits matrix as one DTO.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IEmployeeBenefitsMatrixService : IRestService
    {
        Task<BenefitsMatrixDTO> GetBenefitsMatrix();
    }
}
