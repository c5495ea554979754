/*
 * Declares login, both asynchronous and synchronous, refreshing authentication data, deleting the
 * auth token, and decoding an access token string into login information.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IAuthentificationService
    {
        Task<LoginInformationDTO> Login(LoginDTO login);
        Task<LoginInformationDTO> RefreshAuthentificationData();
        LoginInformationDTO LoginSync(LoginDTO login);
        void DeleteAuthToken();
        LoginInformationMobileDTO GetDecodedAccessToken(string accessToken);
    }
}
