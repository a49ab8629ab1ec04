// Stand-in for FFImageLoading.Cache.IDiskCache: downloaded images kept on disk by key.
using System;
using System.IO;
using System.Threading.Tasks;

namespace FFImageLoading.Cache
{
    public interface IDiskCache
    {
        Task AddToSavingQueueIfNotExistsAsync(string key, byte[] bytes, TimeSpan duration, Action writeFinished = null);

        Task RemoveAsync(string key);

        Task ClearAsync();

        Task<bool> ExistsAsync(string key);

        Task<Stream> TryGetStreamAsync(string key);

        Task<string> GetFilePathAsync(string key);
    }
}
