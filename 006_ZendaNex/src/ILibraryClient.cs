/*
 * Declares calls on the user's library: listing and fetching items, deleting one or many by ID,
 * getting casting or download data for an item, and off-peak steps.
 */
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public interface ILibraryClient
    {
        Task<RestRequestResponse> AddToOffpeakAsync(string deviceID, string recordingID);
        Task<RestRequestResponse> AddToOffpeakStoreAsync(string id);
        Task<RestRequestResponse> DeleteAsync(string id);
        Task<RestRequestResponse> DeleteAsync(string[] ids);
        Task<LibraryItemsCollection> GetAsync();
        Task<LibraryItem> GetAsync(string id);
        Task<CastItem> GetCastingAsync(string id);
        Task<DownloadItem> GetDownloadAsync(string id);
        /// <summary>
        /// The ack and final off-peak calls take a device ID and a recording ID, and the final call
        /// also sends a ScheduleDownloadResult.
        /// </summary>
        Task<RestRequestResponse> OffpeakAckAsync(string deviceID, string recordingID);
        Task<RestRequestResponse> OffpeakFinalAsync(string deviceID, string recordingID, ScheduleDownloadResult result);

    }
}
