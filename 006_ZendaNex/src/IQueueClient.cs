/*
 * Recording queue operations: add an item from a record token with small and large thumbnails, or
 * from a folder's video IDs at a chosen quality. The interface also covers delete, list, fetching
 * one item or its progress, and setting an item's rank.
 */
using ZendaNex.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public interface IQueueClient
    {
        Task<RestRequestResponse> AddAsync(string recordToken, byte[] smallThumb, byte[] largeThumb);
        Task<RestRequestResponse> AddAsync(string cdsUrl, string folderID, IEnumerable<string> videoIDs, VideoQuality quality);
        Task<RestRequestResponse> DeleteAsync(string id);
        Task<RecordQueueItemsCollection> GetAsync();
        Task<RecordQueueItem> GetAsync(string id);
        Task<RecordQueueItemProgress> GetStatusAsync(string id);
        Task<RestRequestResponse> SetRankAsync(string id, int rank);
    }
}
