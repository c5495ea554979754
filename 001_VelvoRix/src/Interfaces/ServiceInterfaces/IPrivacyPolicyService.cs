/*
 * Declares a REST service that fetches privacy policy content and sets the privacy policy flag
 * from a DTO and the viewed flag from a bool.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IPrivacyPolicyService : IRestService
    {
        Task<LegalContentDTO> GetPrivacyPolicyContent();
        Task<SaveResultTypeDTO> SetPrivacyPolicyFlag(PrivacyPolicyDTO privacyPolicyDTO);
        Task<SaveResultTypeDTO> SetPrivacyPolicyViewedFlag(bool isPrivacyPolicyViewed);
    }
}
