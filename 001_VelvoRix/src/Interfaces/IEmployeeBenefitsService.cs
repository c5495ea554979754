/*
 * Declares a REST service, with IRestService's authorization members, that reads and saves
 * employee contact preferences and marks the marketing preference step completed.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Interfaces
{
    public interface IEmployeeBenefitsService : IRestService
    {
        Task<ContactPreferencesDTO> GetEmployeeContactPreferences();
        Task<APIResultDTO<SaveObjectResultDTO>> SaveEmployeeContactPreferences(ContactPreferencesDTO contactPreferencesDTO);
        Task<ResetPasswordResultDTO> SetMarketingPreferenceCompleted(MarketingPreferenceDTO marketingPreferenceCompleted);
    }
}
