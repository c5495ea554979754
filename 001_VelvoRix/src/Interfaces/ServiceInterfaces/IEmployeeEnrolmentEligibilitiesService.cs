/*
 * Declares a REST service that fetches the employee's enrolment eligibilities as a single DTO.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface IEmployeeEnrolmentEligibilitiesService : IRestService
    {
        Task<EmployeeEnrolmentEligibilitiesDTO> GetEmployeeEnrolmentEligibilities();
    }
}
