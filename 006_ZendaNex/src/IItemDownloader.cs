using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Downloads recordings to the device in the background (the platform implements it).
    /// DownloadComplete carries the finished item's DownloadProgress as its UserState.
    /// </summary>
    public interface IItemDownloader
    {
        event EventHandler<AsyncCompletedEventArgs> DownloadComplete;
        event EventHandler<DownloadProgress> DownloadProgress;
        event EventHandler<DownloadRequestFailedEventArgs> DownloadRequestFailed;

        bool CanDownloadItems(out string warningMessage, out string title);
        Task<(DownloadResult Result, string Url, long TotalLength, long FreeSpace)> DownloadAsync(DownloadItem item);
        void Cancel(string id, string url);
        Task<List<DownloadItem>> GetDownloadItemsAsync();
        Task<int> GetSessionTasksCountAsync();
        Task StartAsync();
        Task StopAsync();
        void DisposeSession();
    }
}
