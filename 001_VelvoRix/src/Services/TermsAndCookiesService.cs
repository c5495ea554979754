/*
 * Reads the terms-and-conditions and cookie-notice content and posts the user's acceptance of
 * them.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    /// <summary>
    /// No constructor sets Uri, so it stays null until a method assigns it; each method does so
    /// before its request.
    /// </summary>
    public class TermsAndCookiesService : RestService, ITermsAndCookiesService
    {
        public async Task<string> GetTermsAndConditionsContent()
        {
            Uri = new Uri(Settings.GetTermsAndConditionsContent);
            // Deserializing to string needs the endpoint to return a JSON string literal. A
            // non-success status returns null.
            return await GetGenericData<string>();
        }

        public async Task<LegalContentDTO> GetCookieNoticeContent()
        {
            // Same address as the privacy-policy content: the legal-content base plus the content
            // category.
            Uri = new Uri(string.Format(Settings.GetLegalContent + Settings.ContentCategory));
            return await GetGenericData<LegalContentDTO>();
        }

        public async Task<SaveResultTypeDTO> SetTermsAndCookiesAccepted(TermsAndCookieNoticeDTO termsAndCookieNoticeDTO)
        {
            Uri = new Uri(string.Format(Settings.SetTermsAndCookieNoticeAccepted));

            return JsonConvert.DeserializeObject<SaveResultTypeDTO>(
                await (await PostGenericDataAsJson<TermsAndCookieNoticeDTO>(
                    termsAndCookieNoticeDTO)
                ).Content.ReadAsStringAsync()
            );
        }
    }
}
