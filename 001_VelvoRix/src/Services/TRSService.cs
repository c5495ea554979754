/*
 * Reads TRS dashboard and detail data, switching the shared Uri on each call because both methods
 * use the same RestService instance.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.DTO.TRSData;

namespace VelvoRix.Services
{
    public class TRSService : RestService, ITRSService
    {
        public TRSService() : base()
        {
            Uri = new System.Uri(Settings.TRSDashboardServiceUri);
        }

        public async Task<TRSDashboardDTO> GetTRSDashboard()
        {
            // Reset here because GetTRSData points Uri elsewhere. Without it, a dashboard call
            // made after a data call would go to the data address.
            Uri = new System.Uri(Settings.TRSDashboardServiceUri);
            return await GetGenericData<TRSDashboardDTO>();
        }

        public async Task<TRSDataDTO> GetTRSData(string[] TRSInstanceRecordsIds)
        {
            Uri = new Uri(Settings.TRSDataServiceUri);
            // The record IDs are wrapped in the request DTO and posted as JSON; the reply is
            // parsed whatever its status.
            TRSUpdateBenefitsRequestDTO<string[]> userModel = new TRSUpdateBenefitsRequestDTO<string[]>(TRSInstanceRecordsIds);

            return JsonConvert.DeserializeObject<TRSDataDTO>(
                await (await PostGenericDataAsJson<TRSUpdateBenefitsRequestDTO<string[]>>(
                    userModel)
                ).Content.ReadAsStringAsync()
            );
        }
    }
}
