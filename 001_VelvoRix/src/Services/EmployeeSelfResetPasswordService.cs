using System;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using Newtonsoft.Json;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    class EmployeeSelfResetPasswordService : RestService, IEmployeeSelfResetPasswordService
    {
        public EmployeeSelfResetPasswordService()
        {
            Uri = new System.Uri(Settings.SelfResetPasswordUri);
        }

        public async Task<SaveObjectResultDTO> SelfResetPassword(string newPassword)
        {
            SaveObjectResultDTO result = new SaveObjectResultDTO();
            try
            { 
                // The password is wrapped in quotes so the body is sent as a JSON string literal.
                // Quotes or backslashes in it are escaped by the JSON serializer.
                string strServiceResponse = await (await PostGenericDataAsJson(JsonConvert.SerializeObject(newPassword))).Content.ReadAsStringAsync();

                // Any failure, network or parse, is swallowed and an empty SaveObjectResultDTO is
                // returned.
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<SaveObjectResultDTO>(strServiceResponse);
            }
            catch (Exception ex)
            {
            }

            return result;
        }
    }
}
