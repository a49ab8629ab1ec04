/*
 * Builds URLs for a local home server from a caller-supplied address and reads two of its
 * endpoints directly. UpgradeUrl picks one of two constant pages according to
 * restSettingsService's dev-domain flag. The URL builders only concatenate strings. The two
 * readers each create a short-lived HttpClient with a seven-second limit: the entries reader lets
 * failures propagate, while the license reader turns every failure into false.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class RenraDexHomeClient : IRenraDexHomeClient
    {
        /// <summary>
        /// Path version inserted into every library URL below.
        /// </summary>
        const string version = "v1";
        const string devUpgradeUrl = "https://dev.recorder.example/app/cloud/home";
        const string prdUpgradeUrl = "https://www.recorder.example/app/cloud/home";
        readonly ILogger logger;
        readonly IRestSettingsService restSettingsService;


        public RenraDexHomeClient(ILogger<RenraDexHomeClient> logger, IRestSettingsService restSettingsService)
        {
            this.logger = logger;
            this.restSettingsService = restSettingsService;
        }

        public string UpgradeUrl
        {
            get
            {
                // Evaluated on each read, so a change to the settings flag takes effect
                // immediately.
                return restSettingsService.IsOnDevDomainPrefix ? devUpgradeUrl : prdUpgradeUrl;
            }
        }

        public string GetLibraryUrl(string localAdddress)
        {
            // The address is concatenated without a separator, so it must have no trailing slash,
            // e.g. base "…:port" gives "…:port/v1/library".
            return localAdddress + $"/{version}/library";
        }

        public string GetThumbnailUrl(string localAdddress, string id)
        {
            // The id goes into the query string as given, e.g. id 7 gives
            // "/v1/library/thumbnail?id=7".
            return localAdddress + $"/{version}/library/thumbnail?id={id}";
        }

        public string GetDownloadUrl(string localAdddress, string id)
        {
            return localAdddress + $"/playonhome-{id}" + $"/playonhome-{id}";
        }

        public string GetDeleteUrl(string localAdddress, string id)
        {
            // Like the other builders, this only forms the URL; the request is sent elsewhere.
            return localAdddress + $"/{version}/library/delete?id={id}";
        }

        public string GetSubtitlesUrl(string localAdddress, string id)
        {
            return localAdddress + $"/{version}/library/subtitles?id={id}";
        }

        public string GetChaptersUrl(string localAdddress, string id)
        {
            return localAdddress + $"/{version}/library/chapters?id={id}";
        }

        public string GetDetailsUrl(string localAdddress, string id)
        {
            return localAdddress + $"/{version}/library/details?id={id}";
        }

        public string GetLibraryLicenseUrl(string localAdddress)
        {
            return localAdddress + $"/{version}/library/license";
        }

        /// <summary>
        /// Returns null on a non-success status or an empty body, and otherwise returns the JSON
        /// deserialized into LibraryEntries. Timeouts, network errors and malformed JSON are not
        /// caught and reach the caller.
        /// </summary>
        public async Task<LibraryEntries> GetLibraryEntriesAsync(string url)
        {
            // A new client per call, disposed afterwards. Exceeding the seven-second timeout
            // cancels the request with a TaskCanceledException.
            using (System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient() { Timeout = TimeSpan.FromSeconds(7) })
            {

                string responseString = string.Empty;

                using (System.Net.Http.HttpResponseMessage response = await httpClient.GetAsync(url).ConfigureAwait(false))
                {
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        return null;
                    }

                    responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (string.IsNullOrEmpty(responseString))
                    {
                        return null;
                    }
                }

                // Deserialization happens after the response is disposed, which works because the
                // body was already copied into responseString.
                LibraryEntries resultEntries = JsonConvert.DeserializeObject<LibraryEntries>(responseString);
                return resultEntries;
            }
        }

        /// <summary>
        /// Returns true only when the body parses as a boolean true. bool.TryParse ignores case and
        /// surrounding whitespace.
        /// </summary>
        public async Task<bool> GetLibraryLicenseAsync(string url)
        {
            try
            {
                using (System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient() { Timeout = TimeSpan.FromSeconds(7) })
                {
                    using (System.Net.Http.HttpResponseMessage response = await httpClient.GetAsync(url).ConfigureAwait(false))
                    {
                        if (response == null || !response.IsSuccessStatusCode)
                        {
                            return false;
                        }

                        string responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                        if (string.IsNullOrEmpty(responseString))
                        {
                            return false;
                        }

                        bool result = false;
                        if (bool.TryParse(responseString, out result))
                        {
                            // A body such as "false" returns false here, and an unparsable body
                            // falls through to the final return false.
                            return result;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including timeouts, are logged and reported as false, so no license
                // and a failed check look the same to callers.
                logger.LogError(ex, "GetLibraryLicenseAsync:");
            }

            return false;
        }
    }
}
