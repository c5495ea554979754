/*
 * Declares a REST service that returns the marital statuses as a list of DTOs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IMaritalStatusesServices : IRestService
    {
        Task<List<MaritalStatusesDTO>> GetMaritalStatuses();
    }
}
