/*
 * Fetches the employee's enrolment eligibilities with one GET, after adding the authorization
 * header.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeeEnrolmentEligibilitiesService : RestService, IEmployeeEnrolmentEligibilitiesService
    {
        public EmployeeEnrolmentEligibilitiesService()
        {
            Uri = new System.Uri(string.Format(Settings.EmployeeEnrolmentEligibilitiesServiceURI));
        }

        public async Task<EmployeeEnrolmentEligibilitiesDTO> GetEmployeeEnrolmentEligibilities()
        {
            // Uri is reset on every call, so this request reaches the eligibilities endpoint
            // whatever the instance pointed at before.
            Uri = new System.Uri(string.Format(Settings.EmployeeEnrolmentEligibilitiesServiceURI));

            // The inherited AddAuthorizationHeader runs before GetGenericData, so whatever it sets
            // is in place for this request.
            AddAuthorizationHeader();

            return await GetGenericData<EmployeeEnrolmentEligibilitiesDTO>();
        }
    }
}
