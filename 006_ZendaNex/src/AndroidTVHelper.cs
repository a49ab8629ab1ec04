/*
 * Fetches image bytes and sends DELETE requests whose JSON reply reports success or carries a
 * message to show the user. Both methods share one lazily built HttpClient with a 10-second
 * timeout and a User-Agent header from the resolved IUserAgent service. Failures are logged and
 * returned as null or false rather than thrown.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace ZendaNex
{
    public static class AndroidTVHelper
    {
        /// <summary>
        /// Resolved when the class is first initialized, so Host.Services must already hold these
        /// registrations before any member here is touched.
        /// </summary>
        private static readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private static readonly IUserAgent userAgentService = Host.Services.GetRequiredService<IUserAgent>();
        private static readonly TimeSpan requestTimeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Lazy defers building the client until HttpClient is first read and, in its default mode,
        /// builds it only once even under concurrent access, so every caller shares the same client
        /// and default headers.
        /// </summary>
        private static readonly Lazy<HttpClient> httpClient = new Lazy<HttpClient>(() =>
        {
            HttpClient newHttpClient = new HttpClient()
            {
                MaxResponseContentBufferSize = int.MaxValue,
                Timeout = requestTimeout
            };
            newHttpClient.DefaultRequestHeaders.Add("User-Agent", userAgentService.GetUserAgent());

            return newHttpClient;
        });

        public static HttpClient HttpClient => httpClient.Value;

        public static async Task<byte[]> GetImageFromUrlAsync(string thumbnailUrl)
        {
            try
            {
                // The whole response body is buffered in memory before returning; a timeout,
                // non-success status or network error lands in the catch below.
                using (Stream stream = await HttpClient.GetStreamAsync(thumbnailUrl).ConfigureAwait(false))
                using (var memoryStream = new MemoryStream())
                {
                    await stream.CopyToAsync(memoryStream).ConfigureAwait(false);
                    return memoryStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: AndroidTVHelper.GetImageFromUrlAsync: ({thumbnailUrl}), error={ex.Message}");
            }

            // Reached only after a logged failure, so null means the image could not be fetched.
            return null;
        }

        public static async Task<bool> DeleteAsync(string url)
        {
            Logger.Log($"INFO: AndroidTVHelper.DeleteAsync: url={url}");

            // A null, empty or whitespace URL skips the request and yields false, though it is
            // still logged above.
            if (!string.IsNullOrWhiteSpace(url))
            {
                try
                {
                    using (var requestMessage = new HttpRequestMessage(HttpMethod.Delete, url))
                    using (HttpResponseMessage response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false))
                    {
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            AndroidTVResponseResult result = null;

                            // A body that is not valid JSON leaves result null, which is then
                            // handled the same as success=false.
                            try
                            {
                                result = JsonConvert.DeserializeObject<AndroidTVResponseResult>(content);
                            }
                            catch
                            {
                            }

                            // True requires both an HTTP success status and a JSON body whose
                            // success field is true.
                            if (result != null && result.Success)
                            {
                                return true;
                            }

                            Logger.Log("WARNING: AndroidTVHelper.DeleteAsync: result.Success=false");

                            string messageTitle = result?.MessageTitle;
                            string message = result?.Message;

                            // The alert appears only when the server sent a message, and a missing
                            // title becomes empty, so {"success":false,"message":"Not allowed"}
                            // shows an untitled alert and the method still returns false.
                            if (!string.IsNullOrWhiteSpace(message))
                            {
                                if (string.IsNullOrWhiteSpace(messageTitle))
                                {
                                    messageTitle = string.Empty;
                                }

                                await alertViewService.ShowAlertAsync(messageTitle, message, StringResources.OkAction).ConfigureAwait(false);
                            }
                        }
                        else
                        {
                            Logger.Log("WARNING: AndroidTVHelper.DeleteAsync: IsSuccessStatusCode=false");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Network failures, timeouts and exceptions from the alert call all end here
                    // and the method returns false.
                    Logger.Log("ERROR: AndroidTVHelper.DeleteAsync: " + ex.Message);
                }
            }

            return false;
        }
    }
}
