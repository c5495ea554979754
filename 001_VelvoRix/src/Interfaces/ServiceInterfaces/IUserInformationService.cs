/*
 * Service that asynchronously fetches the current user's information as a UserInformationDTO.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IUserInformationService : IRestService
    {
        Task<UserInformationDTO> GetUserInfo();
    }
}
