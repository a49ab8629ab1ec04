/*
 * Handles DownloadManager completion broadcasts. It finds the download's row and the app's saved
 * download item by the same id, then reports the outcome to ItemDownloader through events raised
 * on the main thread. A successful file is moved to the item's destination path and checked for
 * readable recording metadata. A failed download is reported and restarted while its retry count
 * allows. When no row is left, the download is restarted if flagged Redownload, or else reported
 * as canceled and removed from the saved queue. The next queued item is then started, unless a
 * restart failed or no saved item was found.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Essentials;

using Android.App;
using Android.Content;
using Android.Net;
using Xamarin.Forms;
using ZendaNex.Model;
using Microsoft.Extensions.DependencyInjection;
using System.IO;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Exported so the system DownloadManager can deliver the broadcast. The permission limits
    /// senders to those holding SEND_DOWNLOAD_COMPLETED_INTENTS.
    /// </summary>
    [BroadcastReceiver(Exported = true, Permission = "android.permission.SEND_DOWNLOAD_COMPLETED_INTENTS")]
    [IntentFilter(new[] { DownloadManager.ActionDownloadComplete })]
    public class DownloadManagerBroadcastReceiver : BroadcastReceiver
    {
        private readonly IItemDownloader itemDownloaderService = Host.Services.GetRequiredService<IItemDownloader>();
        private readonly ILocalLibrary localLibraryService = Host.Services.GetRequiredService<ILocalLibrary>();

        // The override must return void, so this is async void. Exceptions after the await still
        // reach this catch, but the system considers the broadcast handled once the method yields.
        public override async void OnReceive(Context context, Intent intent)
        {
            try
            {
                Logger.Log("INFO: DownloadManagerBroadcastReceiver.OnReceive");

                // A null intent yields null, and doDownloadsAsync then does nothing. A missing
                // extra yields 0, which is queried like any other id.
                var downloadID = intent?.GetLongExtra(DownloadManager.ExtraDownloadId, 0);
                var manager = DownloadManager.FromContext(context);
                await doDownloadsAsync(manager, downloadID).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: DownloadManagerBroadcastReceiver.OnReceive: " + ex);
            }
        }

        public async Task doDownloadsAsync(DownloadManager manager, long? downloadID)
        {
            if (manager != null && downloadID != null)
            {
                // Stays true unless a restart attempt fails, and decides at the end whether the
                // next queued item is started.
                var downloadNext = true;
                var query = new DownloadManager.Query();

                using (query)
                {
                    query.SetFilterById((long)downloadID);
                    var cursor = manager.InvokeQuery(query);

                    using (cursor)
                    {
                        // A row means DownloadManager still holds this download. No row is treated
                        // as a canceled item in the else branch.
                        if (cursor.MoveToFirst())
                        {
                            var uriIndex = cursor.GetColumnIndex(DownloadManager.ColumnUri);
                            var uri = cursor.GetString(uriIndex);

                            // The saved item is matched by the id's invariant-culture decimal
                            // string (42 becomes "42") and looked up with the Remove operation.
                            var downloadItem = DownloadSessionMetadata.GetDownloadItemById(downloadID.Value.ToString(CultureInfo.InvariantCulture), true, DownloadSessionMetadata.DownloadQueueOpp.Remove);

                            if (downloadItem != null)
                            {
                                var destinationPath = downloadItem.DestinationPath;
                                DownloadSessionMetadata.SaveDownloadQueue(null, DownloadSessionMetadata.DownloadQueueOpp.None);

                                var statusIndex = cursor.GetColumnIndex(DownloadManager.ColumnStatus);
                                var status = cursor.GetInt(statusIndex);

                                Logger.Log($"INFO: DownloadManagerBroadcastReceiver.OnReceive: statusIndex={statusIndex}, status={status}");

                                // Statuses other than Successful and Failed skip both branches
                                // with downloadNext still true, so the next item is still started.
                                if (status == (int)Android.App.DownloadStatus.Successful)
                                {
                                    var localUriIndex = cursor.GetColumnIndex(DownloadManager.ColumnLocalUri);
                                    var localPath = cursor.GetString(localUriIndex);

                                    if (string.IsNullOrWhiteSpace(destinationPath))
                                    {
                                        destinationPath = Android.Net.Uri.Parse(localPath).Path;
                                        Logger.Log($"INFO: DownloadManagerBroadcastReceiver.OnReceive (computed destination path): destinationPath={destinationPath}");
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // A failed move is only logged. Processing continues
                                            // with destinationPath, and the metadata check below
                                            // then decides IsCustomError.
                                            System.IO.File.Move(Android.Net.Uri.Parse(localPath).Path, destinationPath);
                                            Logger.Log($"INFO: DownloadManagerBroadcastReceiver.OnReceive (supplied destination path): destinationPath={destinationPath}");
                                        }
                                        catch
                                        {
                                            Logger.Log($"ERROR: DownloadManagerBroadcastReceiver.OnReceive (supplied destination path) failed to move: destinationPath={destinationPath}");
                                        }
                                    }

                                    var isCustomError = false;

                                    // Unreadable metadata is still reported as Completed, but with
                                    // IsCustomError set. The logged length stays -1 if FileInfo
                                    // cannot read the file.
                                    if (!localLibraryService.CanReadRecordingMetadata(destinationPath))
                                    {
                                        var fileLength = -1L;

                                        try
                                        {
                                            var fileInfo = new FileInfo(destinationPath);
                                            fileLength = fileInfo.Length;
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Log($"ERROR: BroadcastReceiver.OnReceive (file length): {ex.Message}");
                                        }

                                        Logger.Log($"ERROR: BroadcastReceiver:OnReceive: Unable to read the file metadata: FileLength={fileLength}");
                                        isCustomError = true;
                                    }

                                    // Every ordinal ".mp4" in the file name is removed for the
                                    // title, so "Show.mp4" becomes "Show".
                                    var progress = new DownloadProgress
                                    {
                                        Status = ZendaNex.Model.DownloadStatus.Completed,
                                        Id = downloadItem.Id,
                                        Title = downloadItem.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                                        Url = downloadItem.Url,
                                        IsCustomError = isCustomError,
                                        LocalFilePath = destinationPath,
                                        IsHome = downloadItem.IsHome

                                    };

                                    // Events are raised on the main thread through the concrete
                                    // ItemDownloader. The "as" cast gives null if the registered
                                    // service is another type.
                                    MainThread.BeginInvokeOnMainThread(() =>
                                    {
                                        (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(null, false, progress));
                                    });
                                }
                                else if (status == (int)Android.App.DownloadStatus.Failed)
                                {
                                    var reasonIndex = cursor.GetColumnIndex(DownloadManager.ColumnReason);
                                    var reason = cursor.GetInt(reasonIndex);

                                    var progress = new DownloadProgress
                                    {
                                        Status = ZendaNex.Model.DownloadStatus.Failed,
                                        Id = downloadItem.Id,
                                        Title = downloadItem.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                                        Url = downloadItem.Url,
                                        IsHome = downloadItem.IsHome
                                    };

                                    // This check and the increment below both compare the count
                                    // before it is raised. At count 3 the item is flagged and
                                    // restarted, leaving 4, and the next failure does neither. An
                                    // item starting at 0 is therefore restarted at most four
                                    // times.
                                    if (downloadItem.RetryCount <= 3)
                                    {
                                        progress.WillRetryOnError = true;
                                    }

                                    Logger.Log($"INFO: BroadcastReceiver:OnReceive: ID: {progress.Id}. Error: {reason}");

                                    // The failure event is raised even when a restart follows;
                                    // WillRetryOnError tells listeners which case applies.
                                    MainThread.BeginInvokeOnMainThread(() =>
                                    {
                                        (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(new Exception($"Download has failed: {reason}"), false, progress));
                                    });

                                    // RetryCount on the item is incremented whether or not the
                                    // restart runs.
                                    if (downloadItem.RetryCount++ <= 3)
                                    {
                                        // Only a result carrying the Success flag lets the queue
                                        // advance. Otherwise the request-failed event is raised
                                        // and no next item is started.
                                        var downloadResult = await (itemDownloaderService as ItemDownloader).DoItemDownloadAsync(downloadItem).ConfigureAwait(continueOnCapturedContext: true);
                                        downloadNext = downloadResult.Result.HasFlag(DownloadResult.Success);

                                        if (downloadNext == false)
                                        {
                                            MainThread.BeginInvokeOnMainThread(() =>
                                            {
                                                (itemDownloaderService as ItemDownloader).RaiseDownloadRequestFailed(new DownloadRequestFailedEventArgs(downloadResult, downloadItem));
                                            });
                                        }
                                    }
                                }

                                // Reached after success, after failure with or without a restart,
                                // and after other statuses. It is skipped only when a restart did
                                // not succeed.
                                if (downloadNext)
                                {
                                    await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(continueOnCapturedContext: true);
                                }
                            }
                            else
                            {
                                // With no saved item, nothing is reported and the next item is not
                                // started.
                                Logger.Log($"WARNING: DownloadManagerBroadcastReceiver.OnReceive: The download item is null");
                            }

                            // Closed explicitly here and disposed again by the using block.
                            cursor.Close();
                        }
                        else
                        {
                            Logger.Log($"WARNING: DownloadManagerBroadcastReceiver.OnReceive: Cannot move the cursor to first. Item was canceled");
                            // Looked up with operation None. For an item not flagged Redownload,
                            // the queue entry is removed explicitly below with SaveDownloadQueue
                            // and Remove.
                            var failedDownloadItem = DownloadSessionMetadata.GetDownloadItemById(downloadID.Value.ToString(CultureInfo.InvariantCulture), true, DownloadSessionMetadata.DownloadQueueOpp.None);

                            // With no saved item in this branch, nothing is reported or started.
                            if (failedDownloadItem != null)
                            {
                                if (failedDownloadItem.Redownload)
                                {
                                    // The flag is cleared on this item object before the restart.
                                    failedDownloadItem.Redownload = false;
                                    var downloadResult = await (itemDownloaderService as ItemDownloader).DoItemDownloadAsync(failedDownloadItem).ConfigureAwait(continueOnCapturedContext: true);
                                    downloadNext = downloadResult.Result.HasFlag(DownloadResult.Success);

                                    if (downloadNext == false)
                                    {
                                        MainThread.BeginInvokeOnMainThread(() =>
                                        {
                                            (itemDownloaderService as ItemDownloader).RaiseDownloadRequestFailed(new DownloadRequestFailedEventArgs(downloadResult, failedDownloadItem));
                                        });
                                    }
                                }
                                else
                                {
                                    DownloadSessionMetadata.SaveDownloadQueue(failedDownloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);

                                    var progress = new DownloadProgress
                                    {
                                        Status = ZendaNex.Model.DownloadStatus.Canceled,
                                        Id = failedDownloadItem.Id,
                                        Title = failedDownloadItem.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                                        Url = failedDownloadItem.Url,
                                        IsHome = failedDownloadItem.IsHome
                                    };

                                    // Reported with no error and the cancelled argument set to
                                    // true, alongside status Canceled.
                                    MainThread.BeginInvokeOnMainThread(() =>
                                    {
                                        (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(null, true, progress));
                                    });
                                }

                                if (downloadNext)
                                {
                                    await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(continueOnCapturedContext: true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
