/*
 * Service for loading the terms-and-conditions text and the cookie notice, and for saving that the
 * user accepted both. The acceptance call returns a SaveResultTypeDTO.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface ITermsAndCookiesService : IRestService
    {
        Task<string> GetTermsAndConditionsContent();
        Task<LegalContentDTO> GetCookieNoticeContent();
        Task<SaveResultTypeDTO> SetTermsAndCookiesAccepted(TermsAndCookieNoticeDTO termsAndCookieNoticeDTO);
    }
}
