/*
 * Base class for the app's HTTP services. Each instance has one HttpClient carrying an
 * Authorization header built from Settings, plus a mutable Uri that derived classes set before
 * calling the helpers. GetGenericData, PostGenericDataAsJson and DeleteGenericData each retry once
 * after a 401, refreshing credentials through App.AuthentificationService and rebuilding the
 * header. On a 503 they show a maintenance alert on the main thread and send the user to the login
 * page. The GET and DELETE helpers parse the body into T, the POST helper returns the raw
 * response, and Logout reports only success or failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    public class RestService : IRestService
    {
        /// <summary>
        /// Created once per service instance; default headers set on it apply to every later
        /// request from that instance.
        /// </summary>
        protected readonly HttpClient Client;

        public RestService()
        {
            // MaxResponseContentBufferSize is in bytes, so 256000000 caps buffered responses at
            // about 256 MB. BaseAddress is read from Settings at construction.
            Client = new HttpClient
            {
                MaxResponseContentBufferSize = 256000000,  // Limit is 256MB
                BaseAddress = new Uri(Settings.ServiceBaseUri),
            };
            // The header reflects the token in Settings at construction. A token obtained later
            // reaches this instance only when AddAuthorizationHeader runs again.
            AddAuthorizationHeader();
        }

        /// <summary>
        /// Read by every request method when it sends. It must be set beforehand, and overlapping
        /// calls on one instance see the same value.
        /// </summary>
        public Uri Uri { get; set; }

        public void AddAuthorizationHeader()
        {
            // Removing first keeps a single Authorization value, because DefaultRequestHeaders.Add
            // appends rather than replaces. If either setting is empty, the header stays removed
            // and requests go out without it. Otherwise the value is the token type, a space, then
            // the token.
            RemoveAuthorizationHeader();
            if (!string.IsNullOrEmpty(Settings.TokenType) && !string.IsNullOrEmpty(Settings.AccessToken))
            {
                Client.DefaultRequestHeaders.Add(Constants.AuthorizationHeaderName, $"{Settings.TokenType} {Settings.AccessToken}");
            }
        }

        public void RemoveAuthorizationHeader()
        {
            Client.DefaultRequestHeaders.Remove(Constants.AuthorizationHeaderName);
        }

        /// <summary>
        /// Reports only whether the header is present, not whether the token is still accepted.
        /// </summary>
        public bool IsAuthorized()
        {
            return Client.DefaultRequestHeaders.Any(x => x.Key == Constants.AuthorizationHeaderName);
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, for any failing status, including
        /// a 401 whose retry also fails. Exceptions from sending or parsing propagate.
        /// </summary>
        public async Task<T> GetGenericData<T>()
        {
            var result = default(T);

            var response = new HttpResponseMessage();
            try
            {

                response = await Client.GetAsync(Uri).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    var request = await App.AuthentificationService.RefreshAuthentificationData();
                    // The refresh result decides whether to retry. If the error description
                    // contains authentication-failed or reset-password (compared in lower case),
                    // AuthenticationFailed is broadcast and the 401 response is kept, so the
                    // method returns default(T).
                    if (!string.IsNullOrWhiteSpace(request.ErrorDescription)
                        && (request.ErrorDescription.ToLower().Contains("authentication-failed") || request.ErrorDescription.ToLower().Contains("reset-password")))
                    {
                        MessagingCenter.Send<Application, bool>(Application.Current, "AuthenticationFailed", true);
                    }
                    else
                    {
                        // Otherwise the refreshed token from Settings is put on the header and the
                        // GET is sent once more. A second 401 is not retried.
                        AddAuthorizationHeader();
                        response = await Client.GetAsync(Uri).ConfigureAwait(false);
                    }
                }

                if (response.IsSuccessStatusCode)
                {
                    // The body is parsed as JSON for every T, including string, so an endpoint
                    // read as a string must return a quoted JSON string.
                    result = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    // The alert is shown on the page at the top of the navigation stack. The
                    // method returns default(T) without waiting for it.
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
                throw;
            }

            return result;
        }

        public async Task<HttpResponseMessage> PostGenericDataAsJson<T>(T data)
        {
            var response = new HttpResponseMessage();
            // A string argument is sent as is, as JSON already, because serializing it would wrap
            // it in quotes. Other types go through JsonConvert.
            var jsonData = typeof(T) == typeof(string) ? data.ToString() : JsonConvert.SerializeObject(data);

            try
            {
                var postContent = new StringContent(jsonData, Encoding.UTF8, "application/json");

                response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);
                // Unlike GET, the refresh outcome is not inspected here, and the retry is always
                // sent. A new content object with the same body is posted the second time.
                if (!response.IsSuccessStatusCode && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    await App.AuthentificationService.RefreshAuthentificationData();
                    AddAuthorizationHeader();
                    postContent = new StringContent(jsonData, Encoding.UTF8, "application/json");
                    response = await Client.PostAsync(Uri, postContent).ConfigureAwait(false);
                }
                else if (!response.IsSuccessStatusCode && response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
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
                throw;
            }

            // The response is returned for any status, including a 401 after the retry and a 503,
            // so callers must check or parse it themselves.
            return response;
        }

        /// <summary>
        /// Mirrors GetGenericData using DELETE, except that the refresh result is not inspected and
        /// the retry always runs.
        /// </summary>
        public async Task<T> DeleteGenericData<T>()
        {
            var result = default(T);

            var response = new HttpResponseMessage();
            try
            {
                response = await Client.DeleteAsync(Uri).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    await App.AuthentificationService.RefreshAuthentificationData();
                    AddAuthorizationHeader();
                    response = await Client.DeleteAsync(Uri).ConfigureAwait(false);
                }
                if (response.IsSuccessStatusCode)
                {
                    result = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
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
                throw;
            }

            return result;
        }

        /// <summary>
        /// A GET on the current Uri with no refresh or retry. It returns true only for a success
        /// status, and exceptions propagate. It leaves the local header and Settings untouched.
        /// </summary>
        public async Task<bool> Logout()
        {
            bool result = false;
            var response = new HttpResponseMessage();
            try
            {
                response = await Client.GetAsync(Uri).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

    }
}
