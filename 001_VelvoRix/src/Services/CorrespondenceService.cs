/*
 * Reads, uploads and deletes correspondence documents and lists their types. Before each generic
 * GET, POST or DELETE call, Uri is set to the matching setting. The constructor points the
 * instance at the single-document endpoint and every method replaces that, so the address left
 * behind is the last call's.
 */
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.DTO.Correspondence;
using VelvoRix.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class CorrespondenceService : RestService, ICorrespondenceService
    {
        public CorrespondenceService()
        {
            Uri = new Uri(Settings.CorrespondenceDocumentServiceUri);
        }

        public async Task<IList<CorrespondenceTypeDTO>> GetCorrespondenceTypes()
        {
            Uri = new Uri(Settings.CorrespondenceTypesServiceUri);

            return await GetGenericData<List<CorrespondenceTypeDTO>>();
        }

        public async Task<CorrespondenceDocumentDTO> GetCorrespondenceDocument(string id)
        {
            // The id is appended as a query value without escaping, and
            // DeleteCorrespondenceDocument builds the same address for its DELETE.
            Uri = new Uri(Settings.CorrespondenceDocumentServiceUri + "/?id=" + id);

            return await GetGenericData<CorrespondenceDocumentDTO>();
        }

        public async Task<IList<CorrespondenceDocumentDTO>> GeCorrespondenceDocuments()
        {
            Uri = new Uri(Settings.CorrespondenceDocumentsServiceUri);

            return await GetGenericData<List<CorrespondenceDocumentDTO>>();
        }

        public async Task<UploadDocumentResultDTO> PostCorrespondenceDocument(NewCorrespondenceDocumentDTO dto)
        {
            Uri = new Uri(Settings.CorrespondenceDocumentServiceUri);

            // The JSON reply is parsed into UploadDocumentResultDTO without checking the HTTP
            // status.
            HttpResponseMessage responseMessage = await PostGenericDataAsJson(dto);
            string strServiceResponse = await responseMessage.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<UploadDocumentResultDTO>(strServiceResponse);
        }

        public async Task<SaveObjectResultDTO> DeleteCorrespondenceDocument(string id)
        {
            Uri = new Uri(Settings.CorrespondenceDocumentServiceUri + "/?id=" + id);

            return await DeleteGenericData<SaveObjectResultDTO>();
        }
    }
}
