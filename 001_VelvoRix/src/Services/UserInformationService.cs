/*
 * Fetches the current user's information with a GET through RestService.
 */
using System;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class UserInformationService : RestService, IUserInformationService
    {

        public UserInformationService()
        {
            Uri = new Uri(string.Format(Settings.GetUserInfoServiceURI));
        }

        public async Task<UserInformationDTO> GetUserInfo()
        {
            // Reassigned on each call to the constructor's value, so the request targets the
            // user-info address even if Uri was changed in between.
            Uri = new Uri(string.Format(Settings.GetUserInfoServiceURI));
            return await GetGenericData<UserInformationDTO>();
        }
    }
}
