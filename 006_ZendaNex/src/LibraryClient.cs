/*
 * Maps recorder-library operations onto recorder API paths through IRestService. Reads are GETs
 * with the rest service's default flags. Deletes, the offpeak store PUT and the offpeak POSTs all
 * pass requiresDeviceID and requiresLocalhost as true. The three offpeak POSTs send the same
 * multipart device_id and recording_id fields, and the final one adds a result field.
 */
using ZendaNex.Model;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class LibraryClient : ILibraryClient
    {
        /// <summary>
        /// Shared transport; every method goes through it.
        /// </summary>
        private readonly IRestService restService;

        public LibraryClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<DownloadItem> GetDownloadAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync<DownloadItem>($"library/{id}/download", RequestMethod.GET, null);
        }

        public Task<CastItem> GetCastingAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync<CastItem>($"library/{id}/cast", RequestMethod.GET, null);
        }

        /// <summary>
        /// Fetches the whole library listing; GetAsync(id) below fetches one item's fuller record.
        /// </summary>
        public Task<LibraryItemsCollection> GetAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync<LibraryItemsCollection>("library", RequestMethod.GET, null);
        }

        public Task<LibraryItem> GetAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync<LibraryItem>($"library/{id}", RequestMethod.GET, null);
        }

        /// <summary>
        /// Deletes one item. The response is returned as-is rather than deserialized into a model.
        /// </summary>
        public Task<RestRequestResponse> DeleteAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"library/{id}", RequestMethod.DELETE, null,
                requiresDeviceID: true, requiresLocalhost: true);
        }

        public Task<RestRequestResponse> DeleteAsync(string[] ids)
        {
            // An empty array returns an empty response object without sending a request. A null
            // array throws on Length.
            if (ids.Length == 0)
            {
                return Task.FromResult<RestRequestResponse>(new RestRequestResponse());
            }

            // All ids go into one path segment joined by ';', e.g. ["1","2"] becomes
            // "library/1;2", so one request deletes them all.
            return restService.MakeRecorderAPIRestRequestAsync("library/" + string.Join(";", ids), RequestMethod.DELETE, null,
                requiresDeviceID: true, requiresLocalhost: true);
        }

        /// <summary>
        /// Uses a PUT with no body. The id travels only in the path.
        /// </summary>
        public Task<RestRequestResponse> AddToOffpeakStoreAsync(string id)
        {
            return restService.MakeRecorderAPIRestRequestAsync($"store/offpeak/download/{id}", RequestMethod.PUT, null,
                requiresDeviceID: true, requiresLocalhost: true);
        }

        public Task<RestRequestResponse> AddToOffpeakAsync(string deviceID, string recordingID)
        {
            // Multipart form body whose field names must match what the server reads.
            var content = new MultipartFormDataContent
            {
                { new StringContent(deviceID), "device_id" },
                { new StringContent(recordingID), "recording_id" }
            };

            return restService.MakeRecorderAPIRestRequestAsync("library/offpeak", RequestMethod.POST, content,
                requiresDeviceID: true, requiresLocalhost: true);
        }

        public Task<RestRequestResponse> OffpeakAckAsync(string deviceID, string recordingID)
        {
            var content = new MultipartFormDataContent
            {
                { new StringContent(deviceID), "device_id" },
                { new StringContent(recordingID), "recording_id" }
            };
            return restService.MakeRecorderAPIRestRequestAsync("library/offpeak/ack", RequestMethod.POST, content,
                requiresDeviceID: true, requiresLocalhost: true);
        }

        public Task<RestRequestResponse> OffpeakFinalAsync(string deviceID, string recordingID, ScheduleDownloadResult result)
        {
            // result.ToString() sends the enum member's name, not its number.
            var content = new MultipartFormDataContent
            {
                { new StringContent(deviceID), "device_id" },
                { new StringContent(recordingID), "recording_id" },
                { new StringContent(result.ToString()), "result" }
            };

            return restService.MakeRecorderAPIRestRequestAsync("library/offpeak/final", RequestMethod.POST, content,
                requiresDeviceID: true, requiresLocalhost: true);
        }
    }
}
