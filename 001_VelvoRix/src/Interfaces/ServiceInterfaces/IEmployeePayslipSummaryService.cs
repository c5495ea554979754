/*
 * Declares a REST service that fetches the employee's payslip summary as one DTO.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IEmployeePayslipSummaryService : IRestService
    {
        Task<PayslipSummaryDTO> GetPayslipSummary();
    }
}
