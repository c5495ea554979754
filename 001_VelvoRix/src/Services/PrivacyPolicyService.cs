/*
 * Reads legal content and posts the user's privacy-policy acceptance and viewed flags. Each method
 * rewrites the instance's shared Uri before calling a RestService helper, because the helpers send
 * to whatever Uri is current. Calls on one instance must therefore not overlap.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class PrivacyPolicyService : RestService, IPrivacyPolicyService
    {

        public PrivacyPolicyService()
        {
            Uri = new Uri(string.Format(Settings.SetPrivacyPolicy));
        }

        public async Task<LegalContentDTO> GetPrivacyPolicyContent()
        {
            // The address is the legal-content base with the content category appended by plain
            // concatenation. The base setting must already end where the category belongs.
            Uri = new Uri(string.Format(Settings.GetLegalContent + Settings.ContentCategory));
            return await GetGenericData<LegalContentDTO>();
        }


        public async Task<SaveResultTypeDTO> SetPrivacyPolicyFlag(PrivacyPolicyDTO privacyPolicyDTO)
        {
            Uri = new Uri(string.Format(Settings.SetPrivacyPolicy));
            // The body is deserialized whatever the status code. A failed post yields whatever
            // JSON the server returned instead of an error.
            return JsonConvert.DeserializeObject<SaveResultTypeDTO>(
                await (await PostGenericDataAsJson<PrivacyPolicyDTO>(
                    privacyPolicyDTO)
                ).Content.ReadAsStringAsync()
            );
        }

        public async Task<SaveResultTypeDTO> SetPrivacyPolicyViewedFlag(bool isPrivacyPolicyViewed)
        {
            Uri = new Uri(string.Format(Settings.SetPrivacyPolicyViewed));
            // Only IsViewed is set on the posted DTO; the other fields are serialized with their
            // default values.
            return JsonConvert.DeserializeObject<SaveResultTypeDTO>(
                await (await PostGenericDataAsJson<PrivacyPolicyDTO>(
                    new PrivacyPolicyDTO { IsViewed = isPrivacyPolicyViewed })
                ).Content.ReadAsStringAsync()
            );
        }
    }
}
