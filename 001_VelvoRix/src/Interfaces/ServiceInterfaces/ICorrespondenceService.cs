/*
 * Declares a REST service for correspondence: listing types and documents, fetching one document
 * by id, posting a new document, and deleting one by id. Posting returns an upload result, and
 * deleting returns a save result.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using VelvoRix.DTO;
    using VelvoRix.DTO.Correspondence;

    public interface ICorrespondenceService : IRestService
    {
        Task<IList<CorrespondenceTypeDTO>> GetCorrespondenceTypes();
        Task<CorrespondenceDocumentDTO> GetCorrespondenceDocument(string id);
        Task<IList<CorrespondenceDocumentDTO>> GeCorrespondenceDocuments();
        Task<UploadDocumentResultDTO> PostCorrespondenceDocument(NewCorrespondenceDocumentDTO dto);
        Task<SaveObjectResultDTO> DeleteCorrespondenceDocument(string id);
    }
}
