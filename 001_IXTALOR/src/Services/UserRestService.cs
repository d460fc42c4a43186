/*
 * Signs a user in and requests password resets against the remote account service, using one
 * shared HttpClient built by a lazily created singleton. LoginAsync posts the credentials as a
 * form body and reads the JSON envelope's response.status.code. On OK it posts the returned
 * UserToken to a second endpoint, maps that reply's PartyDetails onto a User and saves it through
 * SqliteService. Neither public method throws: every failure, HTTP or exception, comes back as a
 * ResponseBase with Status Failed, and only caught exceptions also fill ErrorResponse.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using IXTALOR.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace IXTALOR.Services
{
	public class UserRestService
    {
        /// <summary>
        /// Read only by the constructor, so changing it after the singleton exists does not move
        /// the client that is already built.
        /// </summary>
        public static string baseAddress = "https://userapi.example/";


        /// <summary>
        /// Static and assigned in the private constructor, so every call shares the headers and the
        /// 30 second timeout set there.
        /// </summary>
        private static HttpClient httpClient;
        private static UserRestService _singleton;
        /// <summary>
        /// Runs once, through Instance, and also sets state outside this class: the callback below
        /// goes on the static ServicePointManager, so it applies process-wide and not just to this
        /// client.
        /// </summary>
        private UserRestService()
        {
            httpClient = new HttpClient()
            {
                MaxResponseContentBufferSize = int.MaxValue,
                Timeout = TimeSpan.FromSeconds(30),
                BaseAddress = new Uri(baseAddress)
            };

            // Accepts a server certificate only when the platform reports no SSL policy errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
            new RemoteCertificateValidationCallback(
               (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);

            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // These custom headers go on every request this client sends, so the endpoint methods
            // below never add them per call.
            httpClient.DefaultRequestHeaders.Add("ADAPI_ACCESS_HASH", "YOUR_ACCESS_HASH");
            httpClient.DefaultRequestHeaders.Add("ADAPI_ACCESS_TOKEN", "YOUR_ACCESS_TOKEN");
            httpClient.DefaultRequestHeaders.Add("ADAPI_RESPONSE_FORMAT", "json");
        }
        /// <summary>
        /// Builds the instance on the first call; later calls return that same object, with the
        /// client configured at that time.
        /// </summary>
        public static UserRestService Instance()
        {
            // If the _singleton instance hasn't been instantiated
            // Make one and return it.
            if (_singleton == null)
            {
                _singleton = new UserRestService();
            }
            return _singleton;
        }

        /// <summary>
        /// Returns OK as soon as the login reply's status code is OK, whether or not the
        /// user-details request that follows succeeds; the User row is saved only when both
        /// requests succeed and every field is present.
        /// </summary>
        public async Task<ResponseBase> LoginAsync(string username, string password)
        {
            ResponseBase responseData = new ResponseBase();
            try
            {
                // FormUrlEncodedContent is used only to percent-encode the pairs, and its text is
                // then wrapped in a StringContent so the content type can carry a UTF-8 charset;
                // for example, user a b with password x&y becomes Username=a+b&Password=x%26y.
                FormUrlEncodedContent FormUrlEncodedContentUsername = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string> ("Username", username),
                    new KeyValuePair<string, string> ("Password", password)
                });

                string parameters = FormUrlEncodedContentUsername.ReadAsStringAsync().Result;
                var content = new StringContent(parameters);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                content.Headers.ContentType.CharSet = "UTF-8";

                // The relative path resolves against baseAddress, and ConfigureAwait(false) lets
                // the rest of the method continue on a thread-pool thread instead of the caller's
                // context.
                HttpResponseMessage httpResponse = await httpClient.PostAsync("Login/Login/1", content).ConfigureAwait(false);
                if (httpResponse.IsSuccessStatusCode)
                {
                    // Expects an envelope shaped as response, then status.code and data; if
                    // response or status is missing, the next GetValue call throws and the catch
                    // below reports Failed.
                    JObject jsonResult = JObject.Parse(httpResponse.Content.ReadAsStringAsync().Result);
                    JObject responseJson = jsonResult.GetValue("response") as JObject;
                    JObject statusJson = responseJson.GetValue("status") as JObject;
                    // Only the exact, case-sensitive string OK counts as success.
                    if (statusJson.GetValue("code").ToString().Equals("OK"))
                    {
                        // Get User Details
                        JObject dataJson = responseJson.GetValue("data") as JObject;
                        // The UserToken inside LoginDetails is the only value carried from the
                        // login reply into the second request.
                        JObject loginDetailsJson = dataJson.GetValue("LoginDetails") as JObject;
                        FormUrlEncodedContent FormUrlEncodedContentUserToken = new FormUrlEncodedContent(new[]
                        {
                            new KeyValuePair<string, string> ("UserToken", loginDetailsJson.GetValue("UserToken").ToString())
                        });

                        parameters = FormUrlEncodedContentUserToken.ReadAsStringAsync().Result;
                        content = new StringContent(parameters);
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                        content.Headers.ContentType.CharSet = "UTF-8";

                        // Uses the same client and headers; a non-success reply here leaves the
                        // method on its OK path without saving a user.
                        httpResponse = await httpClient.PostAsync("User/SimpleUserDetails/1", content).ConfigureAwait(false);
                        if (httpResponse.IsSuccessStatusCode)
                        {
                            JObject jsonUserResult = JObject.Parse(httpResponse.Content.ReadAsStringAsync().Result);
                            JObject responseUserJson = jsonUserResult.GetValue("response") as JObject;
                            JObject statusUserJson = responseUserJson.GetValue("status") as JObject;
                            if (statusUserJson.GetValue("code").ToString().Equals("OK"))
                            {
                                JObject dataUserJson = responseUserJson.GetValue("data") as JObject;
                                JObject partyDetailsJson = dataUserJson.GetValue("PartyDetails") as JObject;
                                // Each field is copied with ToString, so a JSON null becomes an
                                // empty string, while a missing field throws and turns the whole
                                // login into Failed even though the service accepted it.
                                IXTALOR.Core.Models.User user = new IXTALOR.Core.Models.User
                                {
                                    UserRegistrationId = partyDetailsJson.GetValue("UserRegistrationId").ToString(),
                                    Username = partyDetailsJson.GetValue("Username").ToString(),
                                    RegistrationDate = partyDetailsJson.GetValue("RegistrationDate").ToString(),
                                    JobTitle = partyDetailsJson.GetValue("JobTitle").ToString(),
                                    PartyType = partyDetailsJson.GetValue("PartyType").ToString(),
                                    PartyId = partyDetailsJson.GetValue("PartyId").ToString(),
                                    Telephone = partyDetailsJson.GetValue("Telephone").ToString(),
                                    CompanyPartyId = partyDetailsJson.GetValue("CompanyPartyId").ToString(),
                                    CompanyName = partyDetailsJson.GetValue("CompanyName").ToString(),
                                    FirstName = partyDetailsJson.GetValue("FirstName").ToString(),
                                    Surname = partyDetailsJson.GetValue("Surname").ToString(),
                                };
                                
                                // If saving fails, the exception also lands in the catch below,
                                // and the login is reported as Failed.
                                await SqliteService.Instance().SaveUserAsync(user);
                            }
                        }
                        responseData.Status = IXTALOR.Enums.ResponseStatus.OK;
                        return responseData;
                    }
                    else
                    {
                        responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                        return responseData;
                    }
                }
                else
                {
                    responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                    return responseData;
                }
            }
            catch (Exception exc)
            {
                // Only this path fills ErrorResponse, with the exception's message and stack
                // trace; the plain Failed returns above leave it null.
                responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                responseData.ErrorResponse = new List<ErrorResponse>
                {
                    new ErrorResponse
                    {
                        Message = exc.Message,
                        ErrorDescription = exc.StackTrace
                    }
                };
                return responseData;
            }
        }

        /// <summary>
        /// Uses the same envelope check as LoginAsync, against the ForgottenPassword endpoint; OK
        /// means the service accepted the request, and nothing is stored locally.
        /// </summary>
        public async Task<ResponseBase> ForgotPasswordAsync(string username)
        {
            ResponseBase responseData = new ResponseBase();
            try
            {
                FormUrlEncodedContent FormUrlEncodedContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string> ("Username", username),
                });

                string parameters = FormUrlEncodedContent.ReadAsStringAsync().Result;
                var content = new StringContent(parameters);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                content.Headers.ContentType.CharSet = "UTF-8";

                HttpResponseMessage httpResponse = await httpClient.PostAsync("User/ForgottenPassword/1", content).ConfigureAwait(false);
                if (httpResponse.IsSuccessStatusCode)
                {
                    JObject jsonResult = JObject.Parse(httpResponse.Content.ReadAsStringAsync().Result);
                    JObject responseJson = jsonResult.GetValue("response") as JObject;
                    JObject statusJson = responseJson.GetValue("status") as JObject;
                    if (statusJson.GetValue("code").ToString().Equals("OK"))
                    {
                        responseData.Status = IXTALOR.Enums.ResponseStatus.OK;
                        return responseData;
                    }
                    else
                    {
                        responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                        return responseData;
                    }
                }
                else
                {
                    responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                    return responseData;
                }
            }
            catch (Exception exc)
            {
                responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                responseData.ErrorResponse = new List<ErrorResponse>
                {
                    new ErrorResponse
                    {
                        Message = exc.Message,
                        ErrorDescription = exc.StackTrace
                    }
                };
                return responseData;
            }
        }

        //Utility methods
        private async Task<List<ErrorResponse>> ParseHttpError(HttpResponseMessage httpResponse)
        {
            // Reads the body of a failed reply so that the status code's name, such as NotFound
            // for 404, and the raw text come back as a single error entry.
            string content = await httpResponse.Content.ReadAsStringAsync();
            return new List<ErrorResponse>
                {
                    new ErrorResponse
                    {
                        Message = httpResponse.StatusCode.ToString(),
                        ErrorDescription = content
                    }
                };
        }
    }
}
