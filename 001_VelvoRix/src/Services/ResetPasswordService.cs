/*
 * Drives the forgotten-password flow: loading security settings and questions, saving chosen
 * questions, confirming identity and posting a new password. Each method sets the shared Uri and
 * then calls Client directly rather than the RestService helpers, so a 401 gets no token refresh
 * or retry. Most request bodies carry the user name and PIN, which GetUserName and GetPin decrypt
 * from Settings on every call. The read methods return a fallback value on failure, while the
 * save, reset and confirm methods let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class ResetPasswordService : RestService, IResetPasswordService
    {

        /// <summary>
        /// The result depends on the outcome. A success status yields the deserialized DTO, a 503
        /// yields null plus a maintenance alert, and any other status or an exception yields the
        /// empty DTO created below.
        /// </summary>
        public async Task<ResetPasswordAuthResponseDTO> GetSecuritySettingsAndQuestions()
        {
            Uri = new Uri(Settings.SecurityQuestionsUri);

            // Starting with an empty object separates a plain failure (an empty DTO) from a
            // maintenance outage (null).
            ResetPasswordAuthResponseDTO result = new ResetPasswordAuthResponseDTO();

            // Password is left null; only ResetPassword sends a new password.
            string json = JsonConvert.SerializeObject(new ResetPasswordDataDTO()
            {
                UserName = GetUserName(),
                PIN = GetPin(),
                Password = null,
            }
            );


            try
            {
                StringContent postContent = new StringContent(json, Encoding.UTF8, "application/json");

                // ConfigureAwait(false) lets the rest of the method run off the UI thread. That is
                // why the alert below is marshalled with Device.BeginInvokeOnMainThread.
                HttpResponseMessage response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    result = JsonConvert.DeserializeObject<ResetPasswordAuthResponseDTO>(await response.Content.ReadAsStringAsync());
                }
                else if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    result = null;
                    // The alert and the navigation run later on the main thread, and the method
                    // returns null without waiting for them.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Alert user if Service is unavailable
                        await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("Error", "Can’t connect to server due to scheduled maintenance.", "Ok");
                        //Navigate user to Login page
                        App.NavigateUserToLoginPage();

                    });
                }

            }
            catch (Exception)
            {
            }


            return result;
        }


        /// <summary>
        /// Same shape as GetSecuritySettingsAndQuestions. Callers get an empty list on ordinary
        /// failures and null only on a 503.
        /// </summary>
        public async Task<List<SecurityQuestionDTO>> GetDefaultSecurityQuestions()
        {
            Uri = new Uri(Settings.SecurityDefaultQuestionsUri);

            // If the call fails give me an empty list of security questions

            List<SecurityQuestionDTO> result = new List<SecurityQuestionDTO>();


            // The user name is sent as an empty string, so only the decrypted PIN identifies this
            // request.
            string json = JsonConvert.SerializeObject(new ResetPasswordDataDTO()
            {
                UserName = "",
                PIN = GetPin(),
                Password = null,
            }
            );


            try
            {
                StringContent postContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    result = JsonConvert.DeserializeObject<List<SecurityQuestionDTO>>(await response.Content.ReadAsStringAsync());
                }
                else if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    result = null;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Alert user if Service is unavailable
                        await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("Error", "Can’t connect to server due to scheduled maintenance.", "Ok");
                        //Navigate user to Login page
                        App.NavigateUserToLoginPage();

                    });
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Fetches the choices with a plain GET on the current Uri. An exception yields null, while
        /// a non-success status yields the empty DTO.
        /// </summary>
        public async Task<SecurityChoicesDTO> GetSecurityQuestions()
        {
            Uri = new Uri(Settings.GetSecurityQuestionsChoicesUri);

            SecurityChoicesDTO result = new SecurityChoicesDTO();

            string json = JsonConvert.SerializeObject(new ResetPasswordDataDTO()
            {
                UserName = GetUserName(),
                PIN = GetPin(),
                Password = null
            }
            );


            try
            {
                StringContent postContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await Client.GetAsync(Uri).ConfigureAwait(false);
                
                if (response.IsSuccessStatusCode)
                {
                    result = JsonConvert.DeserializeObject<SecurityChoicesDTO>(await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// The response body is deserialized whatever the status code. Any exception, including a
        /// JSON parse failure, propagates to the caller.
        /// </summary>
        public async Task<SaveResultTypeDTO> SetSecurityChoices(SaveSecurityInfoDTO securityInfo)
        {
            Uri = new Uri(Settings.SetSecurityQuestionsChoicesUri);

            SaveResultTypeDTO res;

            string json = JsonConvert.SerializeObject(securityInfo);

            try
            {
                StringContent postContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);

                res = JsonConvert.DeserializeObject<SaveResultTypeDTO>(await response.Content.ReadAsStringAsync());
            }
            catch (Exception)
            {
                throw;
            }

            return res;
        }

        /// <summary>
        /// Sends the name, PIN, new password and answers in one body. Like SetSecurityChoices, it
        /// parses the reply regardless of status and lets exceptions propagate.
        /// </summary>
        public async Task<ResetPasswordResultDTO> ResetPassword(List<SecurityAnswerDTO> answers, string newPassword)
        {
            Uri = new Uri(Settings.ResetPasswordUri);

            ResetPasswordResultDTO result;

            string json = JsonConvert.SerializeObject(new ResetPasswordDataDTO()
            {
                UserName = GetUserName(),
                PIN = GetPin(),
                Password = newPassword,
                Answers = answers
            }
            );


            try
            {
                StringContent postContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);

                result = JsonConvert.DeserializeObject<ResetPasswordResultDTO>(await response.Content.ReadAsStringAsync());

            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }
        /// <summary>
        /// Returns true only when the status is exactly 200 and the body parses to true. Any other
        /// status, including other 2xx codes, returns false.
        /// </summary>
        public async Task<bool> ConfirmIdentity(string DOB, string employeeNumber)
        {
            Uri = new Uri(Settings.ConfirmIdentityUri);

            // App.ClientUiConfig must be loaded before this call, because its DateFormat is read
            // while building the body, outside the try block. The format is sent alongside DOB.
            string json = JsonConvert.SerializeObject(new ConfirmIdentityDTO()
            {
                UserName = GetUserName(),
                PIN = GetPin(),
                DOB = DOB,
                EmployeeNumber = employeeNumber,
                DateFormat = App.ClientUiConfig.DateFormat
            }
            );


            try
            {
                StringContent postContent = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return JsonConvert.DeserializeObject<bool>(await response.Content.ReadAsStringAsync());
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Settings.PIN holds ciphertext as a string. Its UTF-8 bytes go through
        /// CryptoServiceManager.Decrypt, and the plaintext bytes are decoded back as UTF-8. It is
        /// read afresh for each request.
        /// </summary>
        public string GetPin()
        {
            var currentPin = Encoding.UTF8.GetBytes(Settings.PIN);
            var decryptPin = App.CryptoServiceManager.Decrypt(currentPin);
            return Encoding.UTF8.GetString(decryptPin, 0, decryptPin.Length);
        }

        /// <summary>
        /// Same decrypt round trip as GetPin, applied to Settings.Username.
        /// </summary>
        public string GetUserName()
        {
            var cypheredUserByteArray = Encoding.UTF8.GetBytes(Settings.Username);
            var decryptedUserByteArray = App.CryptoServiceManager.Decrypt(cypheredUserByteArray);
            return Encoding.UTF8.GetString(decryptedUserByteArray, 0, decryptedUserByteArray.Length);
        }
    }
}
