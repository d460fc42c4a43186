/*
 * Fetches content-update metadata and files from the update server, using one shared HttpClient
 * held by a lazily created singleton. GetUpdateStatusAsync deserialises a JSON file into an
 * UpdateStatus carrying versions and file names. The two download methods fetch any relative file
 * name and return its raw bytes. No method throws: each returns a ResponseData with Status Failed
 * and logs the cause to the console, and download failures caused by HTTP errors also carry the
 * status code and body as an ErrorResponse.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using IXTALOR.Core.Models;
using IXTALOR.Models;
using Newtonsoft.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace IXTALOR.Core.Services
{
	public class UpdateRestService
    {
        /// <summary>
        /// Read by the constructor to build the client, and also printed in the failure log lines.
        /// </summary>
        public static string baseAddress = "https://updates.example/guidelines_app/";

        private static HttpClient httpClient;
        private static UpdateRestService _singleton;
        private UpdateRestService()
        {
            httpClient = new HttpClient()
            {
                MaxResponseContentBufferSize = int.MaxValue,
                Timeout = TimeSpan.FromSeconds(30),
                BaseAddress = new Uri(baseAddress)
            };

            // Sets the same process-wide ServicePointManager callback that UserRestService sets,
            // accepting a certificate only when no SSL policy errors are reported; whichever
            // constructor runs last holds the setting.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
            new RemoteCertificateValidationCallback(
               (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);

            // No Accept header is sent, so the server chooses the content type for both the JSON
            // and the file downloads.
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Add("Keep-Alive", "true");

            // no-cache goes on every request and asks caches to revalidate, so a newly published
            // status file or archive is not served from an older copy.
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };
        }
        /// <summary>
        /// Builds the instance on the first call; later calls return that same object and its
        /// client.
        /// </summary>
        public static UpdateRestService Instance()
        {
            // If the _singleton instance hasn't been instantiated
            // Make one and return it.
            if (_singleton == null)
            {
                _singleton = new UpdateRestService();
            }
            return _singleton;
        }

        /// <summary>
        /// Deserialises the whole body into UpdateStatus; a body that is not valid JSON throws and
        /// is reported as Failed, while a body that is literally null gives OK with Content null.
        /// </summary>
        public async Task<ResponseData<UpdateStatus>> GetUpdateStatusAsync()
        {
            ResponseData<UpdateStatus> responseData = new ResponseData<UpdateStatus>();
            // The current tick count makes each query string unique, so no cache can answer with
            // an older copy; ticks 1000 would give UpdateStatusV2.json?id=1000.
            string updateFileName = $"UpdateStatusV2.json?id={DateTime.Now.Ticks}";

            try
            {
                HttpResponseMessage httpResponse = await httpClient.GetAsync(updateFileName).ConfigureAwait(false);
                if (httpResponse.IsSuccessStatusCode)
                {
                    responseData.Content = JsonConvert.DeserializeObject<UpdateStatus>(httpResponse.Content.ReadAsStringAsync().Result);
                    responseData.Status = IXTALOR.Enums.ResponseStatus.OK;
                    return responseData;
                }
                else
                {
                    string content = await httpResponse.Content.ReadAsStringAsync();
                    // The first two format items print baseAddress and the status code with no
                    // separator between them.
                    Console.WriteLine("GetUpdateStatusAsync failed: {0}{1} on {2} {3}", baseAddress, httpResponse.StatusCode, updateFileName, content);
                    responseData.Status = IXTALOR.Enums.ResponseStatus.Failed;
                    return responseData;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("GetUpdateStatusAsync failed: {0}", exc.StackTrace);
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
        /// fileName resolves against baseAddress, which ends in a slash, so a bare name is fetched
        /// from that same folder, while a name starting with a slash resolves from the host root.
        /// </summary>
        public async Task<ResponseData<byte[]>> DownloadZipFileUpdateAsync(String fileName)
        {
            ResponseData<byte[]> response = new ResponseData<byte[]>();
            try
            {
                HttpResponseMessage httpResponseDownload = await httpClient.GetAsync(fileName).ConfigureAwait(false);
                if (httpResponseDownload.IsSuccessStatusCode)
                {
                    // The whole file is read into one byte array; the constructor sets the
                    // response buffer limit to int.MaxValue bytes.
                    byte[] contents = await httpResponseDownload.Content.ReadAsByteArrayAsync();
                    response.Content = contents;
                    response.Status = IXTALOR.Enums.ResponseStatus.OK;
                    return response;
                }
                else
                {
                    // The body is read here for the log and again inside ParseHttpError; both
                    // reads see the same buffered content.
                    String content = await httpResponseDownload.Content.ReadAsStringAsync();
                    Console.WriteLine("DownloadZipFileUpdateAsync failed: {0}{1} on {2}", baseAddress, fileName, content);
                    response.Status = IXTALOR.Enums.ResponseStatus.Failed;
                    response.ErrorResponse = await ParseHttpError(httpResponseDownload);
                    return response;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("DownloadHtmlUpdateAsync failed: {0}", exc.StackTrace);
                response.Status = IXTALOR.Enums.ResponseStatus.Failed;
                response.ErrorResponse = new List<ErrorResponse>
                {
                    new ErrorResponse
                    {
                        Message = exc.Message,
                        ErrorDescription = exc.StackTrace
                    }
                };
                return response;
            }
        }

        /// <summary>
        /// Follows the same flow as DownloadZipFileUpdateAsync and returns the bytes unchanged,
        /// leaving any text decoding to the caller.
        /// </summary>
        public async Task<ResponseData<byte[]>> DownloadHtmlUpdateAsync(String fileName)
        {
            ResponseData<byte[]> response = new ResponseData<byte[]>();
            try
            {
                HttpResponseMessage httpResponseDownload = await httpClient.GetAsync(fileName).ConfigureAwait(false);
                if (httpResponseDownload.IsSuccessStatusCode)
                {
                    byte[] contents = await httpResponseDownload.Content.ReadAsByteArrayAsync();
                    response.Content = contents;
                    response.Status = IXTALOR.Enums.ResponseStatus.OK;
                    return response;
                }
                else
                {
                    String content = await httpResponseDownload.Content.ReadAsStringAsync();
                    Console.WriteLine("DownloadHtmlUpdateAsync failed: {0}{1} on {2}", baseAddress, fileName, content);
                    response.Status = IXTALOR.Enums.ResponseStatus.Failed;
                    response.ErrorResponse = await ParseHttpError(httpResponseDownload);
                    return response;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("DownloadHtmlUpdateAsync failed: {0}", exc.StackTrace);
                response.Status = IXTALOR.Enums.ResponseStatus.Failed;
                response.ErrorResponse = new List<ErrorResponse>
                {
                    new ErrorResponse
                    {
                        Message = exc.Message,
                        ErrorDescription = exc.StackTrace
                    }
                };
                return response;
            }
        }

        //Utility methods
        private async Task<List<ErrorResponse>> ParseHttpError(HttpResponseMessage httpResponse)
        {
            // Message gets the name of the status code, such as NotFound for 404, and
            // ErrorDescription gets the response body.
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
