/*
 * Declares a REST service for claims: FSA statement and claim history, and claim information by
 * none, a spending account id, or that id plus a claim nature id. It also fetches and submits a
 * claim, and removes or reads attachment data by claim and document id.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface IClaimsService : IRestService
    {
        Task<List<FSAStatementAndClaimHistoryDTO>> GetFSAStatementAndClaimHistory();
        Task<APIResultDTO<ClaimInfoDTO>> GetClaimInformation();
        Task<APIResultDTO<ClaimInfoDTO>> GetClaimInformation(string spendingAccountID);
        Task<APIResultDTO<ClaimInfoDTO>> GetClaimInformation(string spendingAccountID, string claimNatureID);
        Task<APIResultDTO<ClaimDTO>> GetClaim(string id);
        Task<APIResultDTO<SaveObjectResultDTO>> SubmitClaim(SubmitClaimDTO claimDto);
        Task<AttachmentsDTO> RemoveAttachment(string claimId, string documentId);
        Task<string> AttachmentData(string claimId, string documentId);
    }
}
