/*
 * Stands in for the authentication service with fixed values, so a login can run without a server.
 */
using System;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services.Mock
{
    public class AuthentificationServiceMock : IAuthentificationService
    {
        public Task<LoginInformationDTO> Login(LoginDTO login)
        {
            // Writes the token into Settings as a real login would. RestService instances built
            // afterwards add an Authorization header only if Settings.TokenType is also non-empty,
            // and this mock does not set it.
            Settings.AccessToken = "test token";
            return Task.FromResult(new LoginInformationDTO { AccessToken = "test token", ExpiresIn = 100000, TokenType = "test token type" });
        }

        public Task<LoginInformationDTO> RefreshAuthentificationData()
        {
            throw new NotImplementedException();
        }

        public LoginInformationDTO LoginSync(LoginDTO login)
        {
            throw new NotImplementedException();
        }

        public void DeleteAuthToken()
        {
            throw new NotImplementedException();
        }

        public LoginInformationMobileDTO GetDecodedAccessToken(string accessToken)
        {
            throw new NotImplementedException();
        }
    }
}
