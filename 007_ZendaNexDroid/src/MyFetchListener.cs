/*
 * Receives every lifecycle callback from the download library and turns the ones that matter into
 * ItemDownloader events. Each download carries its DownloadItem as JSON in an extra named
 * DownloadItem. That id is looked up in the session queue, and callbacks for items no longer
 * queued raise no event. Progress callbacks publish percentage and timing data and collect
 * throughput samples, which are averaged and logged in Mbps on completion. Completion reports the
 * finished file. An error either retries the same item up to a fixed count or drops it, and the
 * queue moves on to the next download unless a retry starts.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2core;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Listens to events do download recordings and progress
    /// </summary>
    internal class MyFetchListener : Java.Lang.Object, IFetchListener
    {
        /// <summary>
        /// Number of retries allowed after errors. An item with RetryCount 0, 1 or 2 is retried,
        /// and one that has reached 3 is removed from the queue.
        /// </summary>
        private const int RetryCountMax = 3;

        private readonly IItemDownloader itemDownloaderService;
        private readonly ILocalLibrary localLibraryService;
        /// <summary>
        /// Running count and sum of the bytes-per-second values seen in OnProgress. They are reset
        /// in OnStarted and OnCompleted and shared by every download that reports through this
        /// listener instance.
        /// </summary>
        private int downloadedBytesPerSecondCount;
        private ulong downloadedBytesPerSecondSum;

        public MyFetchListener(IItemDownloader itemDownloaderService, ILocalLibrary localLibraryService)
        {
            this.itemDownloaderService = itemDownloaderService;
            this.localLibraryService = localLibraryService;
        }

        /// <summary>
        /// Constructor used by the Java bridge when it wraps an existing native object. On this
        /// path the two service fields are not set.
        /// </summary>
        public MyFetchListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public void OnAdded(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnAdded: " + download.File);
        }

        public void OnCancelled(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnCanceled: " + download.File);
        }

        public async void OnCompleted(IDownload download)
        {
            // Stays -1 when no progress samples arrived, so the log shows -1.00 instead of
            // dividing by zero.
            var downloadedBytesPerSecondAverage = -1.0;

            if ((downloadedBytesPerSecondSum > 0) && (downloadedBytesPerSecondCount > 0))
            {
                // Average bytes per second times 8e-6 gives megabits per second. For example,
                // samples summing to 30,000,000 over 3 callbacks give 10,000,000 B/s, logged as
                // 80.00 Mbps.
                downloadedBytesPerSecondAverage = (double)downloadedBytesPerSecondSum / (double)downloadedBytesPerSecondCount * 8e-6; // Display in Mbps
            }

            Logger.Log("INFO: MyFetchListener.OnCompleted: " + download.File + ", Average speed=" + downloadedBytesPerSecondAverage.ToString("0.00", CultureInfo.InvariantCulture) + " Mbps");

            // The counters are cleared before the item lookup, so the next download starts from
            // zero even if the code below throws.
            downloadedBytesPerSecondSum = 0;
            downloadedBytesPerSecondCount = 0;

            try
            {
                string itemExtraAsString = download.Extras.GetString("DownloadItem", string.Empty);

                if (!string.IsNullOrEmpty(itemExtraAsString))
                {
                    // The id from the extra is looked up with the Remove queue operation. A null
                    // result means the item is not queued, and no completion is reported.
                    var currentDownloadItem = DownloadSessionMetadata.GetDownloadItemById(JsonConvert.DeserializeObject<DownloadItem>(itemExtraAsString).Id, false, DownloadSessionMetadata.DownloadQueueOpp.Remove);

                    if (currentDownloadItem != null) // Is download accepted
                    {
                        // The queue is saved right after the lookup, before the completion event
                        // is raised.
                        DownloadSessionMetadata.SaveDownloadQueue(null, DownloadSessionMetadata.DownloadQueueOpp.None);

                        var customError = false;

                        // A file whose recording metadata cannot be read is still reported as
                        // Completed, but IsCustomError lets listeners treat it as unusable.
                        if (!localLibraryService.CanReadRecordingMetadata(download.File))
                        {
                            customError = true;
                            Logger.Log("ERROR: MyFetchListener.OnCompleted: Unable to read the file metadata");
                        }

                        var progress = new ZendaNex.Model.DownloadProgress
                        {
                            Status = Model.DownloadStatus.Completed,
                            Id = currentDownloadItem.Id,
                            Title = currentDownloadItem.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                            Url = currentDownloadItem.Url,
                            LocalFilePath = download.File,
                            IsHome = currentDownloadItem.IsHome,
                            IsCustomError = customError
                        };

                        // The event is queued to the main thread without waiting for it, so the
                        // next download can be requested while listeners run.
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(null, false, progress));
                        });

                        await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
                    }
                }
            }
            catch
            {
            }
        }

        public void OnDeleted(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnDeleted: " + download.File);
        }

        public void OnDownloadBlockUpdated(IDownload download, IDownloadBlock downloadBlock, int totalBlocks)
        {
        }

        public async void OnError(IDownload download, Error error, Java.Lang.Throwable throwable)
        {
            var errorMessage = error?.ToString();
            Logger.Log("INFO: MyFetchListener.OnError: " + download.File + ", Error message=" + errorMessage + ", Throwable message=" + throwable?.Message);

            try
            {
                string itemExtraAsString = download.Extras.GetString("DownloadItem", string.Empty);

                if (!string.IsNullOrEmpty(itemExtraAsString))
                {
                    // Unlike OnCompleted, this lookup uses no queue operation, so the item stays
                    // queued unless retries run out below.
                    var downloadItem = DownloadSessionMetadata.GetDownloadItemById(JsonConvert.DeserializeObject<DownloadItem>(itemExtraAsString).Id, false, DownloadSessionMetadata.DownloadQueueOpp.None);

                    if (downloadItem != null) // Is download accepted
                    {
                        var progress = new ZendaNex.Model.DownloadProgress
                        {
                            Status = Model.DownloadStatus.Failed,
                            Id = downloadItem.Id,
                            Title = downloadItem.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                            Url = downloadItem.Url,
                            LocalFilePath = download.File,
                            IsHome = downloadItem.IsHome
                        };

                        // WillRetryOnError tells listeners of the failure event that another
                        // attempt follows. It uses the same RetryCount test as the retry branch
                        // below.
                        if (downloadItem.RetryCount < RetryCountMax)
                        {
                            progress.WillRetryOnError = true;
                        }

                        (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(new System.Exception("Download has failed: " + errorMessage), false, progress));

                        // The failure event above is raised directly on this callback's thread,
                        // unlike the other events. The partially written file is then deleted
                        // before any retry.
                        System.IO.File.Delete(download.File);

                        if (downloadItem.RetryCount < RetryCountMax)
                        {
                            // RetryCount rises before the attempt, so after the third retry the
                            // next error takes the removal branch.
                            downloadItem.RetryCount++;
                            Logger.Log("INFO: MyFetchListener.OnError: " + download.File + ", RetryCount=" + downloadItem.RetryCount);

                            var downloadResult = await (itemDownloaderService as ItemDownloader).DoItemDownloadAsync(downloadItem).ConfigureAwait(false);

                            // Any result other than exactly Success, including one with combined
                            // flags, moves on to the next item. On Success nothing more is done
                            // here.
                            if (downloadResult.Result != DownloadResult.Success)
                            {
                                await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
                            }
                        }
                        else
                        {
                            Logger.Log("INFO: MyFetchListener.OnError: " + download.File + ", RetryCount is more than " + RetryCountMax);

                            // With retries used up, the item is removed from the saved queue
                            // before the next download is requested.
                            DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);

                            await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the other callbacks, failures here are logged with the exception text.
                Logger.Log("ERROR: MyFetchListener.OnError: Exception - " + ex?.ToString());
            }
        }

        public void OnPaused(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnPaused:" + download.File);
        }

        public void OnProgress(IDownload download, long etaInMilliSeconds, long downloadedBytesPerSecond)
        {
            try
            {
                string itemExtraAsString = download.Extras.GetString("DownloadItem", string.Empty);

                if (!string.IsNullOrEmpty(itemExtraAsString))
                {
                    // The deserialized extra supplies the id and title. The queued copy supplies
                    // IsHome and the item passed to CalculateTimeRemaining.
                    DownloadItem DownloadItem = JsonConvert.DeserializeObject<DownloadItem>(itemExtraAsString);

                    DownloadItem DownloadItemMetadata = DownloadSessionMetadata.GetDownloadItemById(DownloadItem.Id, false, DownloadSessionMetadata.DownloadQueueOpp.None);

                    if (DownloadItemMetadata != null) // Is download accepted
                    {
                        // Percent is the library's 0–100 progress scaled to a fraction, so 45
                        // becomes 0.45. Lengths and URL come straight from the download object.
                        var progress = new ZendaNex.Model.DownloadProgress
                        {
                            Id = DownloadItem.Id,
                            Status = Model.DownloadStatus.Downloading,
                            Title = DownloadItem.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                            TotalLength = download.Total,
                            DownloadedLength = download.Downloaded,
                            Url = download.Url,
                            Percent = download.Progress / 100d,
                            IsHome = DownloadItemMetadata.IsHome
                        };

                        (itemDownloaderService as ItemDownloader).CalculateTimeRemaining(progress, DownloadItemMetadata);
                        // ExpectedDuration adds the library's remaining-time estimate to whatever
                        // DownloadedDuration holds after CalculateTimeRemaining has run on the
                        // progress object.
                        progress.ExpectedDuration = download.EtaInMilliSeconds + progress.DownloadedDuration;

                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            (itemDownloaderService as ItemDownloader).RaiseDownloadProgress(progress);
                        });
                    }
                }

                // Throughput samples are collected for every progress callback that gets this far,
                // including ones for items no longer queued. They feed the average logged in
                // OnCompleted.
                downloadedBytesPerSecondSum += (ulong)downloadedBytesPerSecond;
                downloadedBytesPerSecondCount++;
            }
            catch { }
        }

        public void OnQueued(IDownload download, bool waitingOnNetwork)
        {
            Logger.Log("INFO: MyFetchListener.OnQueued: " + download.File);
        }

        public void OnRemoved(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnRemoved: " + download.File);
        }

        public void OnResumed(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnResumed: " + download.File);
        }

        public void OnStarted(IDownload download, System.Collections.Generic.IList<IDownloadBlock> downloadBlocks, int totalBlocks)
        {
            Logger.Log("INFO: MyFetchListener.OnStarted: " + download.File);
            // Clearing the counters when a download starts keeps samples from an earlier download
            // out of this one's average.
            downloadedBytesPerSecondSum = 0;
            downloadedBytesPerSecondCount = 0;
        }

        public void OnWaitingNetwork(IDownload download)
        {
            Logger.Log("INFO: MyFetchListener.OnWaitingNetwork: " + download.File);
        }
    }
}
