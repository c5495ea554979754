/*
 * Supplies a fixed client UI configuration, so screens that read the currency and language can run
 * without the server.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services.Mock
{
    internal class EmployeeClientUIConfigServiceMock: IEmployeeClientUIConfigService
    {
        public Task<ClientUIConfigDTO> GetClientUIConfig()
        {
            // Returns an already completed task with no delay. Only the currency symbol and
            // language are filled in; every other field keeps its default.
            return Task.FromResult(new ClientUIConfigDTO {CurrencySymbol = "#", Language = "en-us"});
        }

        public void AddAuthorizationHeader()
        {
            throw new System.NotImplementedException();
        }

        public void RemoveAuthorizationHeader()
        {
            throw new System.NotImplementedException();
        }

        public bool IsAuthorized()
        {
            throw new System.NotImplementedException();
        }
    }
}
