/*
 * Declares a REST service that logs the user out and reports success as a bool.
 */
using System.Threading.Tasks;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface ILogoutUserService : IRestService
    {
        Task<bool> LogoutUser();
    }
}
