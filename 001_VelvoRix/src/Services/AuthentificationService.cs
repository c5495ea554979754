/*
 * Gets and stores login tokens by posting form-encoded credentials to the authentication endpoint,
 * and reads the claims out of a returned JWT access token. RefreshAuthentificationData rebuilds a
 * LoginDTO from values kept in app properties and Settings, running them through
 * App.CryptoServiceManager.Decrypt, then hands it to Login. Login and LoginSync share one
 * HttpClient, and on a success status both call SaveToken, which writes the token fields to
 * Application.Current.Properties and Settings. GetDecodedAccessToken chains decodeJwtTokenPayload
 * and base64UrlDecode, and each of these returns an empty or null value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Linq;

namespace VelvoRix.Services
{
    class AuthentificationService : IAuthentificationService
    {
        /// <summary>
        /// Created once in the constructor and used by both Login and LoginSync. Both post to the
        /// absolute ServerUri, so BaseAddress plays no part in them.
        /// </summary>
        protected HttpClient Client;

        #region Constructors
        public AuthentificationService()
        {
            ServerUri = new System.Uri(Settings.AuthentificationServiceUri);
            // The 256000-byte MaxResponseContentBufferSize limits each buffered response, and a
            // larger body makes the request fail with an HttpRequestException.
            Client = new System.Net.Http.HttpClient
            {
                BaseAddress = new System.Uri(Helpers.Settings.ServiceBaseUri),
                MaxResponseContentBufferSize = 256000
            };
        }
        #endregion

        public Uri ServerUri { get; set; }

        public async Task<LoginInformationDTO> RefreshAuthentificationData()
        {
            try
            {
                // Starts empty so that, when no password is stored, Password becomes an empty
                // string.
                byte[] decodedPassword = new byte[0];

                if (Application.Current.Properties.ContainsKey(Helpers.Constants.EncryptedPassword))
                {
                    byte[] encPassword = (byte[])Application.Current.Properties[Constants.EncryptedPassword];
                    // InitCrypto is called with Settings.RSAKeyString only on this branch, just
                    // before the stored password bytes are decrypted.
                    App.CryptoServiceManager.InitCrypto(VelvoRix.Helpers.Settings.RSAKeyString);
                    decodedPassword = App.CryptoServiceManager.Decrypt(encPassword);
                }

                // Settings.PIN and Settings.Username are strings. Their UTF-8 bytes go to Decrypt,
                // and the output is turned back into text for the DTO.
                byte[] pin = Encoding.UTF8.GetBytes(Settings.PIN);
                byte[] decodedPin = App.CryptoServiceManager.Decrypt(pin);

                byte[] username = Encoding.UTF8.GetBytes(Settings.Username);
                byte[] decodedUsername = App.CryptoServiceManager.Decrypt(username);

                LoginDTO logindto = new LoginDTO
                {
                    Username = Encoding.UTF8.GetString(decodedUsername, 0, decodedUsername.Length),
                    Password = Encoding.UTF8.GetString(decodedPassword, 0, decodedPassword.Length),
                    Pin = Encoding.UTF8.GetString(decodedPin, 0, decodedPin.Length),
                    ClientId = Settings.ClientId,
                    ClientSecret = Settings.ClientSecret,
                    GrantType = Settings.GrantType
                };

                return await this.Login(logindto);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Waits on .Result and sends the same form fields as Login minus pin. The body is parsed
        /// only on a success status. A failed status or any exception returns the newly
        /// constructed, empty LoginInformationDTO.
        /// </summary>
        public VelvoRix.DTO.LoginInformationDTO LoginSync(VelvoRix.DTO.LoginDTO login)
        {
            LoginInformationDTO result = new LoginInformationDTO();
            var loginParams = new FormUrlEncodedContent(new[]
                                 {
                                    new KeyValuePair<string, string>("username", login.Username),
                                    new KeyValuePair<string, string>("password", login.Password),
                                    new KeyValuePair<string, string>("grant_type", login.GrantType),
                                    new KeyValuePair<string, string>("client_id", login.ClientId),
                                    new KeyValuePair<string, string>("client_secret", login.ClientSecret)
                                });

            try
            {
                HttpResponseMessage response = this.Client.PostAsync(ServerUri, loginParams).Result;

                if (response.IsSuccessStatusCode)
                {
                    result = JsonConvert.DeserializeObject<LoginInformationDTO>(response.Content.ReadAsStringAsync().Result);
                    this.SaveToken(result);
                }
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        public async Task<LoginInformationDTO> Login(VelvoRix.DTO.LoginDTO login)
        {
            LoginInformationDTO result = new LoginInformationDTO();
            // A new HttpResponseMessage has StatusCode 200, so if PostAsync throws, the catch
            // block sees 200 rather than 503 and rethrows.
            HttpResponseMessage responseMessage = new HttpResponseMessage();
            
            var loginParams = new FormUrlEncodedContent(new[]
                                 {
                                    new KeyValuePair<string, string>("username", login.Username),
                                    new KeyValuePair<string, string>("password", login.Password),
                                    new KeyValuePair<string, string>("grant_type", login.GrantType),
                                    new KeyValuePair<string, string>("client_id", login.ClientId),

                                    new KeyValuePair<string, string>("pin", login.Pin),
                                    new KeyValuePair<string, string>("client_secret", login.ClientSecret)
                                });


            try
            {
                // After ConfigureAwait(false) the method can resume off the UI thread, which is
                // why the alerts below are posted through Device.BeginInvokeOnMainThread.
                responseMessage = await this.Client.PostAsync(ServerUri, loginParams).ConfigureAwait(false);

                // The body is parsed before the status is checked, so the JSON of an error
                // response also ends up in result and is returned.
                result = JsonConvert.DeserializeObject<LoginInformationDTO>(await responseMessage.Content.ReadAsStringAsync());

                if (responseMessage.IsSuccessStatusCode)
                {
                    this.SaveToken(result);
                }
                else
                {
                    //Handle the scenario where the user with saved password has changed the password
                    //Remove password from the secure location when pass word does not match
                    if (Application.Current.Properties.ContainsKey(System.Text.Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(login.Username), 0, App.CryptoServiceManager.Encrypt(login.Username).Length)))
                    {
                        // The key is the UTF-8 text of the bytes from Encrypt(login.Username),
                        // computed again for the removal.
                        Application.Current.Properties.Remove(System.Text.Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(login.Username), 0, App.CryptoServiceManager.Encrypt(login.Username).Length));
                    }
                }


                // This check runs after the success branch. A 503 therefore first removes the
                // saved-password entry above, then shows the alert, and result is still returned.
                if (responseMessage.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    // The alert goes on the top page of the navigation stack. The user is sent to
                    // the login page only after the alert is dismissed, and Login returns without
                    // waiting for either.
                    Device.BeginInvokeOnMainThread(async () => 
                    {
                        await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("Error", "Can’t connect to server due to scheduled maintenance.", "Ok");
                        App.NavigateUserToLoginPage();
                    });
                }

            }
            catch (Exception ex)
            {
                // For example, PostAsync throws with no response, StatusCode is still the
                // placeholder's 200, and the exception is rethrown. Only a failure after a real
                // 503 response, such as unparsable body JSON, returns null and shows the alert.
                if (responseMessage.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    result = null;

                    Device.BeginInvokeOnMainThread(async () => 
                    {
                        await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("Error", "Can’t connect to server due to scheduled maintenance.", "Ok");
                        App.NavigateUserToLoginPage();
                    });
                }
                else
                {
                    throw;
                }
            }

            return result;
        }

        public LoginInformationMobileDTO GetDecodedAccessToken(string accessToken)
        {
            try
            {
                LoginInformationMobileDTO loginInformationMobileDTO = new LoginInformationMobileDTO();

                return JsonConvert.DeserializeObject<LoginInformationMobileDTO>(decodeJwtTokenPayload(accessToken));
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private string decodeJwtTokenPayload(string encodedJwt)
        {
            try
            {
                // A JWT has the form header.payload.signature, so index 1 is the payload. A token
                // with no dot throws IndexOutOfRangeException, which the catch turns into an empty
                // string.
                string decodedContent = encodedJwt.Split('.')[1];
                var decodedContentBytes = base64UrlDecode(decodedContent);

                return System.Text.Encoding.UTF8.GetString(decodedContentBytes, 0, decodedContentBytes.Length);
            }
            catch(Exception ex)
            {
                return string.Empty;
            }
        }

        private byte[] base64UrlDecode(string input)
        {
            try
            {
                var output = input;
                output = output.Replace('-', '+');
                output = output.Replace('_', '/');

                // Base64 needs a length divisible by 4. A 10-character segment (10 % 4 = 2) gets
                // '==' to reach 12, and an 11-character one gets '='. A remainder of 1 cannot come
                // from encoded bytes, so it throws and ends as an empty array.
                switch (output.Length % 4)
                {
                    case 0:
                        break;
                    case 2:
                        output += "==";
                        break;
                    case 3:
                        output += "=";
                        break;
                    default:
                        throw new Exception("Illegal base64url string!");
                }

                return Convert.FromBase64String(output);
            }
            catch (Exception ex)
            {
                return new byte[0];
            }
        }

        private void SaveToken(LoginInformationDTO loginInformation)
        {
            // Each chained assignment stores the same value in Settings and in
            // Application.Current.Properties. LastLogin and LoginTime each read DateTime.UtcNow on
            // their own, so the two times can differ slightly.
            Application.Current.Properties[Constants.AccessToken] = Settings.AccessToken = loginInformation.AccessToken;
            Application.Current.Properties[Constants.TokenType] = Settings.TokenType = loginInformation.TokenType;
            Application.Current.Properties[Constants.TokenExpiresIn] = Settings.TokenExpiresIn = loginInformation.ExpiresIn;
            Application.Current.Properties[Constants.LastLogin] = DateTime.UtcNow;
            Settings.LoginTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces the token fields with the values of a new LoginInformationDTO, while LastLogin
        /// and LoginTime are still set to the current time.
        /// </summary>
        public void DeleteAuthToken()
        {
            this.SaveToken(new LoginInformationDTO());
        }
    }
}
