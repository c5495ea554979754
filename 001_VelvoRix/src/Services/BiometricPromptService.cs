/*
 * Sends biometric login preferences to the server. Each method points the inherited Uri at its own
 * endpoint, posts the BiometricPromptDTO as JSON through PostGenericDataAsJson, and parses the
 * reply body into a SaveResultTypeDTO.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class BiometricPromptService : RestService, IBiometricPromptService
    {
        public BiometricPromptService()
        {
            // string.Format with no arguments returns the setting unchanged if it has no braces,
            // and a brace in it throws FormatException.
            Uri = new Uri(string.Format(Settings.FingerprintEnabledServiceURI));
        }

        public async Task<SaveResultTypeDTO> SetFingerprintEnabled(BiometricPromptDTO _BiometricPromptDTORequest)
        {
           // Uri is set on every call because SetFingerprintPrompt leaves the instance pointing at
           // the prompt endpoint.
           Uri = new Uri(string.Format(Settings.FingerprintEnabledServiceURI));
           HttpResponseMessage responseMessage = await PostGenericDataAsJson(_BiometricPromptDTORequest);
           string strServiceResponse = await responseMessage.Content.ReadAsStringAsync();
           SaveResultTypeDTO _SaveResultTypeDTO = JsonConvert.DeserializeObject<SaveResultTypeDTO>(strServiceResponse);
           return _SaveResultTypeDTO;
        }

        public async Task<SaveResultTypeDTO> SetFingerprintPrompt(BiometricPromptDTO _BiometricPromptDTORequest)
        {
            Uri = new Uri(string.Format(Settings.FingerprintPromptServiceURI));
            HttpResponseMessage responseMessage = await PostGenericDataAsJson(_BiometricPromptDTORequest);
            string strServiceResponse = await responseMessage.Content.ReadAsStringAsync();
            SaveResultTypeDTO _SaveResultTypeDTO = JsonConvert.DeserializeObject<SaveResultTypeDTO>(strServiceResponse);
            return _SaveResultTypeDTO;
        }
    }
}
