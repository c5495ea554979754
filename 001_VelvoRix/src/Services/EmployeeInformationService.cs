/*
 * Loads the employee's information and registers a device for the employee. GetEmployeeInformation
 * uses the Uri set in the constructor. SaveDevice points Uri at the device endpoint for its post
 * and puts it back afterwards.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeeInformationService : RestService, IEmployeeInformationService
    {
        public EmployeeInformationService()
        {
            Uri = new System.Uri(Settings.InformationServiceUri);
        }
        public async Task<EmployeeInformationDTO> GetEmployeeInformation()
        {
            
                return await GetGenericData<EmployeeInformationDTO>();
        }

        /// <summary>
        /// Builds a DeviceDTO from the arguments and reports only whether the post got a success
        /// status. The reply body is read and then discarded.
        /// </summary>
        public async Task<Boolean> SaveDevice(string deviceToken, string channelId, int deviceType)
        {
            DeviceDTO deviceDTO = new DeviceDTO();
            deviceDTO.DeviceToken = deviceToken;
            deviceDTO.ChannelID = channelId;
            deviceDTO.DeviceType = deviceType;

            try
            {
                Uri = new System.Uri(string.Format(Settings.DeviceServiceUri, string.Empty));

                HttpResponseMessage responseMessage = await PostGenericDataAsJson(deviceDTO);
                await responseMessage.Content.ReadAsStringAsync();

                return responseMessage.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Restored in finally, even when the post throws, because GetEmployeeInformation
                // sets no Uri and would otherwise reach the device endpoint.
                Uri = new System.Uri(Settings.InformationServiceUri);
            }
        }
    }
}
