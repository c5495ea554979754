/*
 * Saves and loads the employee's contact preferences and marks the marketing preference step as
 * done. Saving and loading share one endpoint, made by filling the setting's placeholder with
 * Settings.ContentCategory: saving posts the DTO as JSON and loading does a GET. Each method sets
 * the inherited Uri before its request, because the methods reach different addresses on the same
 * instance.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class EmployeeBenefitsService : RestService, IEmployeeBenefitsService
    {
        public EmployeeBenefitsService()
        {
            Uri = new System.Uri(string.Format(Settings.SaveEmployeeContactPreferences, Settings.ContentCategory));
        }
        /// <summary>
        /// The reply body is parsed as APIResultDTO&lt;SaveObjectResultDTO&gt; without a status
        /// check.
        /// </summary>
        public async Task<APIResultDTO<SaveObjectResultDTO>> SaveEmployeeContactPreferences(ContactPreferencesDTO contactPreferencesDTO)
        {
            Uri = new System.Uri(string.Format(Settings.SaveEmployeeContactPreferences, Settings.ContentCategory));

            HttpResponseMessage responseMessage = await PostGenericDataAsJson(contactPreferencesDTO);
            string strServiceResponse = await responseMessage.Content.ReadAsStringAsync();

            return Newtonsoft.Json.JsonConvert.DeserializeObject<APIResultDTO<SaveObjectResultDTO>>(strServiceResponse);
        }

        public async Task<ContactPreferencesDTO> GetEmployeeContactPreferences()
        {
            // ContentCategory fills a {0} placeholder in the setting, as in the save call.
            Uri = new System.Uri(string.Format(Settings.SaveEmployeeContactPreferences, Settings.ContentCategory));

            return await GetGenericData<ContactPreferencesDTO>();
        }

        /// <summary>
        /// Posts to its own endpoint, where string.Format with no arguments passes the setting
        /// through unchanged, and parses the reply as ResetPasswordResultDTO.
        /// </summary>
        public async Task<ResetPasswordResultDTO> SetMarketingPreferenceCompleted(MarketingPreferenceDTO marketingPreferenceCompleted)
        {
            Uri = new System.Uri(string.Format(Settings.SetMarketingPreferenceCompleted));

            HttpResponseMessage responseMessage = await PostGenericDataAsJson(marketingPreferenceCompleted);
            string strServiceResponse = await responseMessage.Content.ReadAsStringAsync();

            return Newtonsoft.Json.JsonConvert.DeserializeObject<ResetPasswordResultDTO>(strServiceResponse);
        }
    }
}
