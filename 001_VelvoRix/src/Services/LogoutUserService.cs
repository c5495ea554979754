/*
 * Logs the user out by sending a GET to the logout address from settings through
 * RestService.Logout, which returns true only on a success status.
 */
using System;
using System.Threading.Tasks;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class LogoutUserService : RestService, ILogoutUserService
    {
        public LogoutUserService() : base()
        {
            Uri = new Uri(string.Format(Settings.LogoutServiceUri));
        }

        public async Task<bool> LogoutUser()
        {
            return await Logout();
        }
    }
}
