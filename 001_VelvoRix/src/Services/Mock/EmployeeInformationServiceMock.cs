/*
 * Provides a fixed employee profile for offline use, returned as an already completed task.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services.Mock
{
    class EmployeeInformationServiceMock : IEmployeeInformationService
    {
        public Task<EmployeeInformationDTO> GetEmployeeInformation()
        {
            // PreferredCulture matches the en-us language of the client UI config mock, so the two
            // mocks agree when used together. Fields not set here stay at their defaults.
            return Task.FromResult(new EmployeeInformationDTO { PreferredCulture = "en-us", FirstName = "test fristname", LastName = "test lastname", Company="test co" });
        }

        public async Task<bool> SaveDevice(string deviceToken, string channelId, int deviceType)
        {
            await Task.Delay(1);
            throw new System.NotImplementedException();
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
