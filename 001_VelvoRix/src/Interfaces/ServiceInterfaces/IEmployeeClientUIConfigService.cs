/*
 * Declares a REST service that fetches the client UI configuration as one DTO.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface IEmployeeClientUIConfigService : IRestService
    {
        Task<ClientUIConfigDTO> GetClientUIConfig();
    }
}
