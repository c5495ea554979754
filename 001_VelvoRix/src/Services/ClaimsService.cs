/*
 * Calls the claim endpoints. Each method first sets the inherited Uri, then calls the generic GET,
 * POST-as-JSON or DELETE helper, none of which takes an address. Query and path values are joined
 * on by concatenation before string.Format fills any {0} in the setting with an empty string.
 * Because Uri lives on the instance, the last call decides where it points afterwards.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using System;
using Newtonsoft.Json;
using System.Linq;

namespace VelvoRix.Services
{
    public class ClaimsService : RestService, IClaimsService
    {
        public async Task<List<FSAStatementAndClaimHistoryDTO>> GetFSAStatementAndClaimHistory()
        {
            Uri = new System.Uri(string.Format(Settings.FSAStatementAndClaimHistoryServiceUri, string.Empty));

            return await GetGenericData<List<FSAStatementAndClaimHistoryDTO>>();
        }

        public async Task<APIResultDTO<ClaimInfoDTO>> GetClaimInformation()
        {
            Uri = new System.Uri(string.Format(Settings.ClaimInformationServiceUri, string.Empty));

            return await GetGenericData<APIResultDTO<ClaimInfoDTO>>();
        }

        public async Task<APIResultDTO<ClaimInfoDTO>> GetClaimInformation(string spendingAccountID)
        {
            // For example, spendingAccountID "12" gives ClaimInformationServiceUri +
            // "/?EmployeeSpendingAccountID=12". The value is appended as given, with no URL
            // escaping.
            Uri = new System.Uri(string.Format(Settings.ClaimInformationServiceUri + "/?EmployeeSpendingAccountID=" + spendingAccountID, string.Empty));

            return await GetGenericData<APIResultDTO<ClaimInfoDTO>>();
        }

        public async Task<APIResultDTO<ClaimInfoDTO>> GetClaimInformation(string spendingAccountID, string claimNatureID)
        {
            // Both IDs go into one query string, and claimNatureID is sent under the name
            // ClaimItemID.
            Uri = new System.Uri(string.Format(Settings.ClaimInformationServiceUri + "/?EmployeeSpendingAccountID=" + spendingAccountID + "&ClaimItemID=" + claimNatureID, string.Empty));

            return await GetGenericData<APIResultDTO<ClaimInfoDTO>>();
        }

        public async Task<APIResultDTO<ClaimDTO>> GetClaim(string id)
        {
            Uri = new System.Uri(string.Format(Settings.ClaimServiceUri + "/?id=" + id, string.Empty));

            return await GetGenericData<APIResultDTO<ClaimDTO>>();
        }

        public async Task<APIResultDTO<SaveObjectResultDTO>> SubmitClaim(SubmitClaimDTO claimDto)
        {
            Uri = new System.Uri(string.Format(Settings.ClaimServiceUri, string.Empty));
            // The POST reply is read as text and parsed here whatever its HTTP status.
            HttpResponseMessage responseMessage = await PostGenericDataAsJson(claimDto);
            string strServiceResponse = await responseMessage.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<APIResultDTO<SaveObjectResultDTO>>(strServiceResponse);
        }

        public async Task<AttachmentsDTO> RemoveAttachment(string claimId, string documentId)
        {
            // The address has the form {RemoveAttachmentUri}/{claimId}/Documents/{documentId}. The
            // DELETE reply is a list, and only its first entry is returned, or the type's default
            // when the list is empty.
            Uri = new System.Uri(string.Format(Settings.RemoveAttachmentUri + "/" + claimId + "/Documents/" + documentId, string.Empty));
            List<AttachmentsDTO> deleteResultDTO = await DeleteGenericData<List<AttachmentsDTO>>();

            return deleteResultDTO.FirstOrDefault();
        }

        public async Task<string> AttachmentData(string claimId, string documentId)
        {
            // Uses the same address as RemoveAttachment, but with a GET, and the body is returned
            // as a string.
            Uri = new System.Uri(string.Format(Settings.RemoveAttachmentUri + "/" + claimId + "/Documents/" + documentId, string.Empty));
            return await GetGenericData<string>();
        }
    }
}
