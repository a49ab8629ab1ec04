/*
 * Provides the callback objects handed to the download library for enqueue, cancel, remove-all and
 * active-download requests. Each exposes a single Call that receives the library's result. Success
 * and most error callbacks report outcomes to ItemDownloader as events marshalled onto the main
 * thread, keep the persisted download queue in step, and then ask ItemDownloader to start the next
 * queued item. The cancel and remove-all error callbacks only log the result. Remove-all
 * reconciles the shared download queue with files already on disk before the queue is saved and
 * the next download starts.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Lang;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Handles a failed enqueue request for one item. The item is reported as failed, dropped from
    /// the queue, and the next item is started.
    /// </summary>
    internal class EnqueueRequestOnError : Java.Lang.Object, IFunc
    {
        private readonly IItemDownloader itemDownloaderService;

        public EnqueueRequestOnError(IItemDownloader itemDownloaderService, DownloadItem item)
        {
            this.itemDownloaderService = itemDownloaderService;
            Item = item;
        }

        /// <summary>
        /// Constructor used by the Java bridge when it wraps an existing native object. On this
        /// path the service field and Item are not set.
        /// </summary>
        public EnqueueRequestOnError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DownloadItem Item { get; set; }

        public async void Call(Java.Lang.Object result)
        {
            // When present, the library's result is added to this log line and also to the
            // exception message sent with the completion event.
            var resultMessage = "INFO: ItemDownloader: EnqueRequestOnError: Called. ";

            if (result != null)
            {
                resultMessage += result.ToString();
            }

            Logger.Log(resultMessage);

            try
            {
                // Status Failed, together with the exception in the event args, marks this as an
                // error. The title is the file name with every ".mp4" removed, so "show.mp4"
                // becomes "show".
                var progress = new ZendaNex.Model.DownloadProgress
                {
                    Status = Model.DownloadStatus.Failed,
                    Id = Item.Id,
                    Title = Item.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                    Url = Item.Url,
                    IsHome = Item.IsHome
                };

                // The completion event is queued to the main thread. The queue update and the
                // next-download request continue on the current thread without waiting for it.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(new System.Exception("Download has failed: " + result?.ToString()), false, progress));
                });

                // The item is removed from the saved queue first, so the queue no longer lists it
                // when the next download is requested.
                DownloadSessionMetadata.SaveDownloadQueue(Item, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Runs after a cancel request succeeds. With Again set, it makes one fresh download attempt
    /// for the same item; otherwise it reports the item as cancelled.
    /// </summary>
    internal class CancelDownloadOnSuccess : Java.Lang.Object, IFunc
    {
        private readonly IItemDownloader itemDownloaderService;

        public CancelDownloadOnSuccess(IItemDownloader itemDownloaderService, DownloadItem item, bool again)
        {
            this.itemDownloaderService = itemDownloaderService;
            Item = item;
            Again = again;
        }

        public CancelDownloadOnSuccess(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DownloadItem Item { get; set; }

        public bool Again { get; set; }

        public async void Call(Java.Lang.Object result)
        {
            Logger.Log("INFO: ItemDownloader: CancelDownloadOnSuccess: Called. ");

            try
            {
                // Starts true so that the non-retry branch falls through to removing the item. In
                // the retry branch it is overwritten by the attempt's outcome.
                bool downloadItemAgain = true;

                if (Again)
                {
                    // Try to download the item again if required
                    if (downloadItemAgain)
                    {
                        // Makes one more download attempt; a failed attempt raises a
                        // request-failed event.
                        var downloadResult = await (itemDownloaderService as ItemDownloader).DoItemDownloadAsync(Item).ConfigureAwait(false);

                        // HasFlag tests for a flag, so any result that includes Failed counts as a
                        // failure, even when other flags are set with it.
                        downloadItemAgain = downloadResult.Result.HasFlag(DownloadResult.Failed);

                        if (downloadItemAgain)
                        {
                            // Listeners get the downloader's result and the item in a
                            // request-failed event, and the item is then removed below.
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                (itemDownloaderService as ItemDownloader).RaiseDownloadRequestFailed(new DownloadRequestFailedEventArgs(downloadResult, Item));
                            });
                        }
                    }
                }
                else
                {
                    // Status Unknown, with the cancelled flag set in the event args and no error
                    // attached, tells listeners the download was cancelled rather than failed.
                    var progress = new ZendaNex.Model.DownloadProgress
                    {
                        Status = Model.DownloadStatus.Unknown,
                        Id = Item.Id,
                        Title = Item.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                        Url = Item.Url,
                        IsHome = Item.IsHome
                    };

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        (itemDownloaderService as ItemDownloader).RaiseDownloadComplete(new System.ComponentModel.AsyncCompletedEventArgs(null, true, progress));
                    });
                }

                // After the retry this is true only when the attempt failed, so a failed retry or
                // the non-retry path removes the item and advances the queue.
                if (downloadItemAgain)
                {
                    DownloadSessionMetadata.SaveDownloadQueue(Item, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                    await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Handles a failed cancel request. Call only writes the library's result to the log and leaves
    /// the queue and events untouched.
    /// </summary>
    internal class CancelDownloadOnError : Java.Lang.Object, IFunc
    {
        public CancelDownloadOnError(DownloadItem item, bool again)
        {
            Item = item;
            Again = again;
        }

        public CancelDownloadOnError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public DownloadItem Item { get; set; }

        public bool Again { get; set; }

        public void Call(Java.Lang.Object result)
        {
            var resultMessage = "INFO: ItemDownloader: CancelDownloadOnError: Called. ";

            if (result != null)
            {
                resultMessage += result.ToString();
            }

            Logger.Log(resultMessage);
        }
    }

    /// <summary>
    /// Runs after all downloads are removed from the library and reconciles the session queue with
    /// the disk. Items whose file is found and registers in the local library leave the queue.
    /// Other found files are deleted, and items with no file stay queued.
    /// </summary>
    internal class RemoveAllOnSuccess : Java.Lang.Object, IFunc
    {
        private readonly ILocalLibrary localLibraryService;

        public RemoveAllOnSuccess(ILocalLibrary localLibraryService)
        {
            this.localLibraryService = localLibraryService;
        }

        public RemoveAllOnSuccess(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public async void Call(Java.Lang.Object result)
        {
            Logger.Log("INFO: ItemDownloader: RemoveAllOnSuccess: Called. ");

            // The whole scan holds the queue lock, so other code taking the same lock cannot
            // change the list while indices are in use. The save and the next-download call run
            // after the lock is released.
            lock (DownloadSessionMetadata.DownloadQueueLock)
            {
                try
                {
                    // Walking from the end lets RemoveAt drop the current entry without shifting
                    // items not yet visited. With three items, removing index 2 leaves indices 0
                    // and 1 unchanged.
                    for ( int i = DownloadSessionMetadata.DownloadQueue.Count - 1; i >= 0; i-- )
                    {
                        var  item = DownloadSessionMetadata.DownloadQueue[ i ];

                        Logger.Log( "INFO: ItemDownloader: RemoveAllOnSuccess: Processing download item for download: " + item.FileName );

                        var  localFileFullpath = string.Empty;
                        // Each storage path is tried in turn, and the first one holding the file
                        // wins. With paths A and B and the file only in B, A's candidate is
                        // cleared and B's is kept.
                        foreach ( var localStorage in ItemDownloader.GetDownloaderPaths( false, StoragePathsType.All ) )
                        {
                            localFileFullpath = localStorage + Path.DirectorySeparatorChar + item.FileName;
                            if ( File.Exists( localFileFullpath ) )
                            {
                                break;
                            }
                            // Clearing the candidate after a miss means that an empty string after
                            // the loop signals that no storage location has the file.
                            localFileFullpath = string.Empty;
                        }

                        if ( !string.IsNullOrEmpty( localFileFullpath ) )
                        {
                            if ( localLibraryService.CanReadRecordingMetadata( localFileFullpath ) )
                            {
                                // The new library entry keeps the queue item's id and is marked as
                                // app-local storage.
                                var  mediaItem = new Model.LibraryItem { LocalFilePath = localFileFullpath, Storage = Model.LibraryItemStorage.AppLocal, ID = item.Id };

                                // Add to metadata
                                if ( localLibraryService.CreateMediaItem( mediaItem, true ) )
                                {
                                    DownloadSessionMetadata.DownloadQueue.RemoveAt( i );

                                    Logger.Log( "INFO: ItemDownloader: RemoveAllOnSuccess: " + item.FileName + " loaded successfully" );
                                }
                                else
                                {
                                    // When the library rejects the entry, the file is deleted but
                                    // the item stays in the queue.
                                    File.Delete( localFileFullpath );

                                    Logger.Log( "INFO: ItemDownloader: RemoveAllOnSuccess: " + item.FileName + " fail to load. Delete it." );
                                }
                            }
                            else
                            {
                                // A file whose recording metadata cannot be read is deleted, and
                                // its item also stays in the queue.
                                File.Delete( localFileFullpath );
                                Logger.Log( "INFO: ItemDownloader: RemoveAllOnSuccess: " + item.FileName + " is not a valid recording. Delete it." );
                            }
                        }
                        else
                        {
                            Logger.Log("INFO: ItemDownloader: RemoveAllOnSuccess: no corresponding file on disk. Skip it.");
                        }
                    }
                }
                catch
                {
                }
            }

            // Passing no item and no queue operation saves the queue as it now stands, including
            // any items kept above, before the next download is requested.
            DownloadSessionMetadata.SaveDownloadQueue(null, DownloadSessionMetadata.DownloadQueueOpp.None);
            await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
        }
    }

    internal class RemoveAllOnError : Java.Lang.Object, IFunc
    {
        public RemoveAllOnError()
        {
        }

        public RemoveAllOnError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public void Call(Java.Lang.Object result)
        {
            var resultMessage = "INFO: ItemDownloader: RemoveAllOnError: Called. ";

            if (result != null)
            {
                resultMessage += result.ToString();
            }

            Logger.Log(resultMessage);
        }
    }

    /// <summary>
    /// Receives the library's answer to whether any download is active, and starts the next queued
    /// item only when none is.
    /// </summary>
    internal class HasActiveDownloadsOnSuccess : Java.Lang.Object, IFunc
    {
        public HasActiveDownloadsOnSuccess()
        {
        }

        public HasActiveDownloadsOnSuccess(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public async void Call(Java.Lang.Object result)
        {
            Logger.Log("INFO: ItemDownloader: HasActiveDownloadsOnSuccess: Called. ");

            // The result is expected to be a Java Boolean. True means a download is already
            // running, so nothing more is done.
            if (!(result as Java.Lang.Boolean).BooleanValue())
            {
                await ItemDownloader.DownloadNextItemAsync().ConfigureAwait(false);
            }
        }
    }
}
