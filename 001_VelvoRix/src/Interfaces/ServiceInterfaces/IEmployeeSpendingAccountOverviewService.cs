/*
 * Declares a REST service that fetches an overview of the employee's spending accounts.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IEmployeeSpendingAccountOverviewService : IRestService
    {
        Task<SpendingAccountOverviewDTO> GetSpendingAccountOverview();
    }
}
