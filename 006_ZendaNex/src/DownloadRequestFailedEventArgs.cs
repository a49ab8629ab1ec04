/*
 * Event data for a failed download request, carrying the failure tuple that ItemDownloaderUtils
 * turns into messages and the item concerned; protected setters restrict later changes to
 * subclasses.
 */
namespace ZendaNex
{
    using System;

    public class DownloadRequestFailedEventArgs : EventArgs
    {
        public DownloadRequestFailedEventArgs((DownloadResult, string, long, long) downloadResult, DownloadItem downloadItem)
        {
            this.DownloadResult = downloadResult;
            this.DownloadItem = downloadItem;
        }

        public (DownloadResult, string, long, long) DownloadResult { get; protected set; }

        public DownloadItem DownloadItem { get; protected set; }
    }
}
