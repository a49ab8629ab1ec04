/*
 * Downloads media items to device storage and keeps them in a persisted queue held by
 * DownloadSessionMetadata. DownloadAsync resolves an item's URL and cookies, queues it, and starts
 * it only when the queue was empty. DoItemDownloadAsync picks a folder through
 * canStoreOnDeviceAsync (a HEAD request for the size, then free space per path), cleans the file
 * name, and hands the file either to the IFetch library plus a WorkManager job (Android TV or
 * below Q) or to the system DownloadManager. DownloadManager downloads are polled through a
 * Handler that raises DownloadProgress. On start, the queue is reloaded, orphaned partial files
 * are deleted, and queued items are recovered or restarted.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.Concurrent;

using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using AndroidX.Work;
using Xamarin.Essentials;

using Java.Lang;
using Android.Provider;
using Java.IO;
using ZendaNex.Model;
using Android.Telephony;
using Xamarin.Android.Net;

using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2core;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Xml.Linq;
using DownloadStatus = ZendaNex.Model.DownloadStatus;
using DownloadManager = Android.App.DownloadManager;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Represents a service that handles downloading media items Android device's internal storage.
    /// </summary>
    public sealed class ItemDownloader : IItemDownloader, IDisposable
    {
        #region Constants

        /// <summary>
        /// Resolved from Host.Services when the class is first used. Static code and the progress
        /// and cancel paths cast it back to ItemDownloader to call instance members, so the
        /// registered IItemDownloader must be this class.
        /// </summary>
        private static readonly IItemDownloader itemDownloaderService = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<IItemDownloader>(Host.Services);

        /// <summary>
        /// These four strings come back in the Storage slot of canStoreOnDeviceAsync's tuple.
        /// DoItemDownloadAsync compares them ordinally to choose a DownloadResult.
        /// </summary>
        public const string NoStoragePermissionAllowed = "NoStoragePermissionAllowed";
        public const string StorageRequiredUnknown = "StorageRequiredUnknown";
        public const string StorageRequiredNotEnough = "StorageRequiredNotEnough";
        public const string FileNotAvailable = "FileNotAvailable";

        /// <summary>
        /// Id of the notification channel that initializeFetch2Downloader creates on Android O and
        /// later.
        /// </summary>
        public const string ChannelID = "comPlayonrecorderCloudappChannelDownloadWorkerID";

        /// <summary>
        /// Chosen by WorkaroundType. DownloadWithCustomDownloader uses IFetch plus a WorkManager
        /// job. DownloadToInternalAndMove has DownloadManager write into the app's external
        /// Downloads folder. None has it write to the final folder under a temporary name.
        /// </summary>
        public enum DownloadingWorkaroundType
        {
            None,
            DownloadToInternalAndMove,
            DownloadWithCustomDownloader
        }

        //A temporary media file copy is created and then must be renamed once complete
        public const string TemporaryDownloadFileSuffix = "-tmpd";

        #endregion

        #region Fields

        private readonly IReachabilityHelper reachabilityHelperService;
        private readonly IDeviceInfo deviceInfoService;
        private readonly ILocalLibrary localLibraryService;
        private readonly IUserStoreService userStoreService;
        private readonly IRestService restService;
        private readonly ILibraryClient libraryClient;
        private readonly IAlertView alertViewService;

        /// <summary>
        /// Every progress poll is posted through this handler, both the first one after enqueueing
        /// and each follow-up. Dispose releases it.
        /// </summary>
        private Handler reportProgressHandler = new Handler();

        /// <summary>
        /// Both are created only by initializeFetch2Downloader, that is, only in custom-downloader
        /// mode; in other modes they stay null. doCancel uses fetch only in that mode.
        /// </summary>
        private FetchConfiguration fetchConfiguration;
        private IFetch fetch;

        #endregion

        #region Properties

        /// <summary>
        /// A list of paths generated for all external storage attached to the device.
        /// If there is no storage, this returns an empty list.
        /// </summary>
        public static List<string> AppDownloaderPaths
        {
            get
            {
                // One entry per external volume. Entries that are null or have no path, such as
                // unavailable volumes, are dropped. Each remaining root gets a "Media" subfolder:
                // "/storage/X/files" becomes "/storage/X/files/Media".
                var externalFilesDirs = AppLaunchHelper.AppContext.GetExternalFilesDirs(null);
                if (externalFilesDirs != null)
                {
                    var externalFilesDirsPaths = externalFilesDirs.Where(s => !string.IsNullOrEmpty(s?.AbsolutePath)).Select(s => System.IO.Path.Combine(s.AbsolutePath, "Media"));
                    return externalFilesDirsPaths.ToList();
                }
                else
                {
                    Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(AppDownloaderPaths)}: No external storages found");
                    return new List<string>();
                }
            }
        }


        /// <summary>
        ///  A list of paths generated for all external storages that are mounted on the device.
        /// If there is no storage, this returns an empty list.
        /// </summary>
        public static List<string> MediaDownloaderPaths
        {
            get
            {
                var externalMediaDirs = AppLaunchHelper.AppContext.GetExternalMediaDirs();
                if (externalMediaDirs != null)
                {
                    // Unlike AppDownloaderPaths, the media directories are used as returned, with
                    // no subfolder.
                    var externalMediaDirsPaths = externalMediaDirs.Where(s => !string.IsNullOrEmpty(s?.AbsolutePath)).Select(s => s.AbsolutePath);
                    return externalMediaDirsPaths.ToList();
                }
                else
                {
                    Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(MediaDownloaderPaths)}: No external storages found");
                    return new List<string>();
                }
            }
        }

        /// <summary>
        /// This should only be used on lower versions, because Java.IO.File.GetAbsolutePath() can throw unexpected IOException
        /// In addition to that, storing to the LegacyDownloaderPath, or literal path to the actual SD card seems to be the legacy way to get SD setting
        /// On the new API, only filesystem path that goes thru the filesystem is considered after element 0 is supposedly set to the actual internal memory
        /// </summary>
        public static string LegacyDownloaderPath =>
            string.IsNullOrEmpty(Android.OS.Environment.ExternalStorageDirectory?.AbsolutePath) ? string.Empty : System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "ZendaNex");

        /// <summary>
        /// Logs the various storage paths
        /// </summary>
        public static void LogPaths()
        {
            // The environment variables are only logged, as "Not present" when unset or empty.
            var primaryExternalStoragePath = System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE");
            if (string.IsNullOrEmpty(primaryExternalStoragePath))
            {
                primaryExternalStoragePath = "Not present";
            }
            var secondaryExternalStoragePath = System.Environment.GetEnvironmentVariable("SECONDARY_STORAGE");
            if (string.IsNullOrEmpty(secondaryExternalStoragePath))
            {
                secondaryExternalStoragePath = "Not present";
            }            
            Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(LogPaths)}: Primary external storage root: {primaryExternalStoragePath}");
            Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(LogPaths)}: Secondary external storage root: {secondaryExternalStoragePath}");
            // Requesting a filtered list creates any missing directory, so logging has that side
            // effect.
            var internalPaths = GetDownloaderPaths(true, StoragePathsType.Internal);
            if (internalPaths.Count > 0)
            {
                foreach (var path in internalPaths)
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(LogPaths)}: Internal path={path}");
                }
            }
            var removablePaths = GetDownloaderPaths(true, StoragePathsType.Removable);
            if (removablePaths.Count > 0)
            {
                foreach (var path in removablePaths)
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(LogPaths)}: Removable path={path}");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// With save set, returns where new files may be written: media directories on Lollipop and
        /// later, app directories below. Without it, returns every place a finished file may
        /// already be: media, app, then the legacy folder. Order matters: GetDownloaderPath takes
        /// the first save path, and processDownloadQueueAsync stops at the first path holding a
        /// readable file.
        /// </summary>
        public static List<string> GetDownloaderPaths(bool save = false, StoragePathsType storagePathsType = StoragePathsType.All)
        {
            var downloaderPaths = new List<string>();
            if (save)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    var mediaDownloaderPaths = MediaDownloaderPaths;
                    if (mediaDownloaderPaths != null && mediaDownloaderPaths.Count > 0)
                    {
                        downloaderPaths.AddRange(mediaDownloaderPaths);
                    }
                }
                else
                {
                    var appDownloaderPaths = AppDownloaderPaths;
                    if (appDownloaderPaths != null && appDownloaderPaths.Count > 0)
                    {
                        downloaderPaths.AddRange(appDownloaderPaths);
                    }
                }
            }
            else
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    var mediaDownloaderPaths = MediaDownloaderPaths;
                    if (mediaDownloaderPaths != null && mediaDownloaderPaths.Count > 0)
                    {
                        downloaderPaths.AddRange(mediaDownloaderPaths);
                    }
                }
                var appDownloaderPaths = AppDownloaderPaths;
                if (appDownloaderPaths != null && appDownloaderPaths.Count > 0)
                {
                    downloaderPaths.AddRange(appDownloaderPaths);
                }
                var legacyDownloadPath = LegacyDownloaderPath;
                if (!string.IsNullOrEmpty(legacyDownloadPath))
                {
                    downloaderPaths.Add(legacyDownloadPath);
                }
            }
            // The filter runs only for a specific type. All returns the list unchecked for
            // existence or writability.
            return storagePathsType != StoragePathsType.All ? filterDownloaderPaths(downloaderPaths, storagePathsType) : downloaderPaths;
        }

        /// <summary>
        /// Keeps paths that exist (missing ones are created first) and are writable, split by
        /// whether the volume is removable. Below Lollipop, or for a null list, it returns an empty
        /// list. A path whose check throws is dropped, logged or silently.
        /// </summary>
        private static List<string> filterDownloaderPaths(List<string> storageList, StoragePathsType storagePathsType)
        {
            var outputList = new List<string>();
            if (storageList != null && Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                foreach (var itemPath in storageList)
                {
                    try
                    {
                        if (!Directory.Exists(itemPath))
                        {
                            Directory.CreateDirectory(itemPath);
                        }
                        using (var oPath = new Java.IO.File(itemPath))
                        {
                            try
                            {
                                if (oPath.Exists() && oPath.CanWrite())
                                {
                                    if (storagePathsType == StoragePathsType.All)
                                    {
                                        outputList.Add(itemPath);
                                    }
                                    else if (storagePathsType == StoragePathsType.Internal)
                                    {
                                        if (!Android.OS.Environment.InvokeIsExternalStorageRemovable(oPath))
                                        {
                                            outputList.Add(itemPath);
                                        }
                                    }
                                    else if (storagePathsType == StoragePathsType.Removable)
                                    {
                                        if (Android.OS.Environment.InvokeIsExternalStorageRemovable(oPath))
                                        {
                                            outputList.Add(itemPath);
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Logger.Log($"ERROR: {nameof(ItemDownloader)}.{nameof(filterDownloaderPaths)}: {ex.Message}");
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return outputList;
        }

        /// <summary>
        /// Starts queued items until one is handed to a downloader successfully. Success means
        /// enqueued, not finished. Each failure is removed from the queue and reported through
        /// DownloadRequestFailed on the main thread. Example: with A, B and C queued, A fails its
        /// storage check and is removed and reported; B enqueues, so the loop stops and C waits.
        /// </summary>
        public static async Task DownloadNextItemAsync()
        {
            var nextItem = DownloadSessionMetadata.GetNextDownloadItem(DownloadSessionMetadata.DownloadQueueOpp.None);
            while (nextItem != null)
            {
                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DownloadNextItemAsync)}: Getting next download item for download: {nextItem.FileName}");                
                var downloadResult = await ((ItemDownloader)itemDownloaderService).DoItemDownloadAsync(nextItem).ConfigureAwait(true);
                if (downloadResult.Result == DownloadResult.Success)
                {
                    break;
                }
                else
                {
                    DownloadSessionMetadata.SaveDownloadQueue(nextItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                    // A separate copy for the closure, because nextItem is reassigned before the
                    // main-thread callback runs.
                    var failedItem = nextItem;
                    Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                    {
                        ((ItemDownloader)itemDownloaderService).RaiseDownloadRequestFailed(new DownloadRequestFailedEventArgs(downloadResult, failedItem));
                    });
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DownloadNextItemAsync)}: Getting next download item failed. Move on to next download");
                    // The failed item was already removed, so the next lookup returns a different
                    // item or null, which ends the loop.
                    nextItem = DownloadSessionMetadata.GetNextDownloadItem(DownloadSessionMetadata.DownloadQueueOpp.None);
                }
            }            
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ItemDownloader"/> class.
        /// </summary>
        public ItemDownloader(IReachabilityHelper reachabilityHelperService, IDeviceInfo deviceInfoService, ILocalLibrary localLibraryService, IUserStoreService userStoreService, IAlertView alertViewService, IRestService restService, ILibraryClient libraryClient)
        {
            this.reachabilityHelperService = reachabilityHelperService;
            this.deviceInfoService = deviceInfoService;
            this.localLibraryService = localLibraryService;
            this.userStoreService = userStoreService;
            this.alertViewService = alertViewService;
            this.restService = restService;
            this.libraryClient = libraryClient;
        }

        #endregion

        #region IItemDownloader implementation    

        #region IDisposable implementation

        public void Dispose()
        {
            if (fetch != null)
            {
                fetch.Dispose();
                fetch = null;
            }

            if (fetchConfiguration != null)
            {
                fetchConfiguration.Dispose();
                fetchConfiguration = null;
            }

            if (reportProgressHandler != null)
            {
                reportProgressHandler.Dispose();
                reportProgressHandler = null;
            }
        }

        #endregion

        #region IService implementation

        public Task StartAsync()
        {
            // Startup work is the queue initialization below.
            return InitializeDownloadQueueAsync();
        }

        public Task StopAsync()
        {
            // Nothing to stop. The queue is saved whenever it changes.
            return Task.CompletedTask;
        }

        private async Task InitializeDownloadQueueAsync()
        {
            // The queue must be loaded before cleanup, which checks it to spare files that are
            // still downloading.
            DownloadSessionMetadata.ReadDownloadQueue();
            cleanPartialDownloadsInExternalFilesDir();
            if (WorkaroundType == DownloadingWorkaroundType.DownloadWithCustomDownloader)
            {
                // In custom-downloader mode only IFetch is set up; the DownloadManager-based queue
                // recovery below is skipped.
                initializeFetch2Downloader();
            }
            else
            {
                await processDownloadQueueAsync().ConfigureAwait(true);
            }
        }

        #endregion

        #region Download Events

        /// <summary>
		/// Occurs when download completed.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs> DownloadComplete;

        /// <summary>
        /// Occurs on every download progress changed event.
        /// </summary>
        public event EventHandler<Model.DownloadProgress> DownloadProgress;

        public event EventHandler<DownloadRequestFailedEventArgs> DownloadRequestFailed;        

        #endregion

        #region Download Logic
        
        /// <summary>
        /// Entry point for a new download. It resolves the URL and headers, adds the item to the
        /// queue, and starts it at once only when nothing else is queued.
        /// </summary>
        public async Task<(DownloadResult Result, string Url, long TotalLength, long FreeSpace)> DownloadAsync(DownloadItem item)
        {
            // This default of Success with zero lengths is also returned when the item only joins
            // the queue behind others, and when no download item comes back from libraryClient.
            var result = (DownloadResult.Success, item.Url, 0L, 0L);

            DownloadItem downloadItem = null;

            // Home items keep their own URL with an empty header set. Other items take URL and
            // headers from libraryClient.
            if (item.IsHome)
            {
                downloadItem = new DownloadItem
                {
                    Headers = new Dictionary<string, string> (),
                    IsHome = item.IsHome,
                    Url = item.Url,
                    ExpectedFileLength = item.ExpectedFileLength
                };
            }
            else
            {
                downloadItem = await libraryClient.GetDownloadAsync(item.Id).ConfigureAwait(false);
            }

            if (downloadItem != null)
            {                
                // URL and headers are copied back to the caller's item, while name and id go onto
                // the resolved item, which is the one queued.
                item.Url = downloadItem.Url;
                item.Headers = downloadItem.Headers;
                downloadItem.FileName = item.FileName;
                downloadItem.Id = item.Id;
                // Only an empty queue starts the download here. Otherwise the item is appended and
                // DownloadNextItemAsync starts it later.
                if (DownloadSessionMetadata.IsDownloadQueueEmpty)
                {
                    DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Add);
                    result = await DoItemDownloadAsync(downloadItem).ConfigureAwait(false);
                }
                else
                {
                    DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Add);
                }
            }
            return result;
        }

        /// <summary>
        /// Checks storage, picks and cleans the destination name, then enqueues with the downloader
        /// chosen by WorkaroundType. Every failure removes the item from the queue before
        /// returning. Success means enqueued; the tuple's lengths are zero then.
        /// </summary>
        public async Task<(DownloadResult Result, string Url, long TotalLength, long FreeSpace)> DoItemDownloadAsync(DownloadItem downloadItem)
        {
            // Cleared so a path from an earlier attempt cannot outlive a failure.
            downloadItem.DestinationPath = null;                
            var (storage, destinationPath, freeSpace, totalSize, statusCode) = await canStoreOnDeviceAsync(downloadItem).ConfigureAwait(false);
            if (statusCode != System.Net.HttpStatusCode.OK)
            {
                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: canStoreOnDevice returned not Ok status code: {statusCode}");
                // A 403 from the HEAD request is treated as expired cookies. Headers are fetched
                // again and the storage check repeated once; a second non-OK status removes the
                // item and fails.
                if (statusCode == System.Net.HttpStatusCode.Forbidden)
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Forbidden status code. Try to renew download cookies");
                    var newDownloadItem = await libraryClient.GetDownloadAsync(downloadItem.Id).ConfigureAwait(false);
                    if (newDownloadItem != null)
                    {
                        downloadItem.Headers = newDownloadItem.Headers;
                    }
                    else
                    {
                        Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: 'newDownloadItem' is null");
                    }
                    (storage, destinationPath, freeSpace, totalSize, statusCode) = await canStoreOnDeviceAsync(downloadItem).ConfigureAwait(false);
                    if (statusCode != System.Net.HttpStatusCode.OK)
                    {
                        Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: failed to renew cookies. canStoreOnDevice returned not Ok status code: {statusCode}");
                        DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                        return (DownloadResult.Failed, downloadItem.Url, 0, 0);
                    }
                    else
                    {
                        Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: cookies updated. canStoreOnDevice returned Ok status code");
                    }
                }
            }
            else
            {
                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: canStoreOnDevice returned Ok status code");
            }                
            // no storage
            if (string.IsNullOrEmpty(destinationPath) && string.IsNullOrEmpty(storage))
            {
                // Both slots empty means no path qualified, storage was not mounted, or the check
                // threw.
                DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                return (DownloadResult.Failed, downloadItem.Url, totalSize, freeSpace);
            }
            else if (storage.Equals(StorageRequiredNotEnough, StringComparison.Ordinal))
            {
                DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                // Returns the largest free space found and the size required, e.g. 2 GB free
                // against 3 GB needed.
                return (DownloadResult.StorageRequiredNotEnough, downloadItem.Url, totalSize, freeSpace);
            }
            else if (storage.Equals(NoStoragePermissionAllowed, StringComparison.Ordinal))
            {
                DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                return (DownloadResult.StoragePermissionDenied, downloadItem.Url, totalSize, freeSpace);
            }
            else if (storage.Equals(StorageRequiredUnknown, StringComparison.Ordinal))
            {
                DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                return (DownloadResult.Failed, downloadItem.Url, totalSize, freeSpace);
            }
            else if (storage.Equals(FileNotAvailable, StringComparison.Ordinal))
            {
                DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                return (DownloadResult.FileNotAvailable, downloadItem.Url, totalSize, freeSpace);
            }
            // A separator is appended so the file name can be concatenated directly.
            destinationPath = destinationPath + System.IO.Path.DirectorySeparatorChar.ToString();
            var fileName = downloadItem.FileName;
            var filter = "\\/:*?\"<>|[]#%��";
            // Drops every character in filter, turns tabs into spaces, removes ".." pairs and
            // trailing dots from the base name, then restores the extension. Example:
            // "My..Show..mp4" has extension ".mp4" and base "My..Show.", which becomes "MyShow",
            // giving "MyShow.mp4".
            fileName = new string(fileName.Where(c => filter.IndexOf(c, StringComparison.Ordinal) < 0).ToArray());
            var extension = System.IO.Path.GetExtension(fileName);
            fileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            fileName = fileName.Replace("\t", " ", StringComparison.Ordinal);
            fileName = fileName.Replace("..", "", StringComparison.Ordinal);
            fileName = fileName.TrimEnd('.');
            fileName += extension;
            downloadItem.FileName = fileName;
            var destination = destinationPath + fileName;
            Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Destination path={destination}");
            try
            {
                // On a name clash the item id goes before the last dot: "Show.mp4" with id "42"
                // becomes "Show_42.mp4". A file already at that second name is deleted. Errors
                // here are swallowed and the current destination is kept.
                if(System.IO.File.Exists(destination))
                {
                    Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: File already exists");
                    var lastDotIndex = fileName.LastIndexOf('.');
                    if (lastDotIndex != -1)
                    {
                        fileName = fileName.Substring(0, lastDotIndex) + "_" + downloadItem.Id +  fileName.Substring(lastDotIndex);
                    }
                    else
                    {
                        fileName = fileName + "_" + downloadItem.Id;
                    }
                    downloadItem.FileName = fileName;
                    destination = destinationPath + fileName;
                    Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Set a new destionation path={destination}");
                    if (System.IO.File.Exists(destination))
                    {
                        Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Delete the file since it already exists");
                        System.IO.File.Delete(destination);
                    }
                }
            }
            catch
            {
            }
            Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Final Destination path={destination}");
            // Headers are joined into one cookie string: {a:1, b:2} gives "a=1;b=2;". An empty set
            // gives an empty string.
            var headers = downloadItem.Headers.Aggregate(string.Empty, (current, header) => $"{current}{header.Key}={header.Value};");
            if (WorkaroundType == DownloadingWorkaroundType.DownloadWithCustomDownloader)
            {
                // Cellular networks are allowed only when the user store grants cellular access.
                // The item records that choice so later resumes respect it.
                var networkType = Com.Ralbevex.Fetch2.NetworkType.AllWithoutCellular;
                if (userStoreService.HasCellularAccess())
                {
                    downloadItem.AllowCellularDownload = true;
                    networkType = Com.Ralbevex.Fetch2.NetworkType.All;
                }

                using (var request = new Request(downloadItem.Url, destination))
                {                            
                    request.Priority = Priority.High;
                    request.NetworkType = networkType;
                    request.AddHeader("Cookie", headers);
                    using (var extras = new MutableExtras())
                    {
                        // The whole item travels with the request as JSON under the key
                        // "DownloadItem".
                        extras.PutString("DownloadItem", JsonConvert.SerializeObject(downloadItem));
                        request.Extras = extras;
                        Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Enqueue item to Fetch");
                        // The success callback stores IFetch's request id in DownloadID (see
                        // EnqueueRequestOnSuccess), which doCancel later passes to fetch.Delete.
                        fetch.Enqueue(request, new EnqueueRequestOnSuccess { Item = downloadItem }, new EnqueueRequestOnError(this, downloadItem));
                    }
                }
                // The WorkManager job requires an unmetered network, or only not-roaming when
                // cellular is allowed, and carries just the item id.
                var constraintsType = AndroidX.Work.NetworkType.Unmetered;
                if (userStoreService.HasCellularAccess())
                {
                    constraintsType = AndroidX.Work.NetworkType.NotRoaming;
                }
                using (var constraints = new Constraints.Builder()
                    .SetRequiredNetworkType(constraintsType)
                    .Build()
                    )
                {
                    using (var inputData = new Data.Builder()
                        .PutString("DownloadItemID", downloadItem.Id)
                        .Build())
                    {
                        using (var diwrb = OneTimeWorkRequest.Builder.From<DownloadWorker>())
                        {
                            using (var diwr = diwrb
                                .SetConstraints(constraints)
                                .SetInputData(inputData)
                                .Build())
                            {
                                WorkManager.Instance.Enqueue(diwr);
                            }
                        }
                    }
                }
                // Returns as soon as both are enqueued. Progress and completion come later from
                // the IFetch listener and the worker.
                return (DownloadResult.Success, downloadItem.Url, 0L, 0L);
            }

            using (var request = new DownloadManager.Request(Android.Net.Uri.Parse(downloadItem.Url)))
            {
                request.AddRequestHeader("Cookie", headers);
                request.SetNotificationVisibility(DownloadVisibility.Visible);
                request.SetMimeType("application/octet-stream");                    
                var fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(destination);                    
                // The temporary name adds the suffix to the base name: ".../Media/Show.mp4"
                // becomes ".../Media/Show-tmpd.mp4". processDownloadQueueAsync renames such a file
                // when it recovers the queue.
                var partialDownloadFile = destination.Replace(fileNameWithoutExtension, $"{fileNameWithoutExtension}{TemporaryDownloadFileSuffix}");
                if (WorkaroundType == DownloadingWorkaroundType.DownloadToInternalAndMove)
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Trying to use the download workaround: destinationPath={destination}");
                    // In this mode DownloadManager writes into the app's external Downloads folder
                    // under the final name, and DestinationPath records where the file belongs. If
                    // that final location is not writable, an alert may be shown and the item
                    // fails.
                    if (FileHelper.IsWritable(destination))
                    {
                        downloadItem.DestinationPath = destination;
                        request.SetDestinationInExternalFilesDir(AppLaunchHelper.AppContext, Android.OS.Environment.DirectoryDownloads, fileName);
                    }
                    else
                    {
                        await optionallyShowStorageErrorAsync().ConfigureAwait(true);
                        DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                        return (DownloadResult.Failed, downloadItem.Url, 0L, 0L);
                    }
                }
                else
                {
                    // DestinationPath holds the final name even though DownloadManager writes
                    // under the temporary name.
                    downloadItem.DestinationPath = destination;
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: Downloading to evaluated destinationPath={partialDownloadFile}");
                    using (var file = new Java.IO.File(partialDownloadFile))
                    {
                        request.SetDestinationUri(Android.Net.Uri.FromFile(file));
                    }
                }
                // Wi-Fi is always allowed and mobile is added only with cellular access.
                var allowedConnectionTypes = DownloadNetwork.Wifi;
                if (userStoreService.HasCellularAccess())
                {
                    allowedConnectionTypes |= DownloadNetwork.Mobile;
                    downloadItem.AllowCellularDownload = true;
                }
                request.SetAllowedNetworkTypes(allowedConnectionTypes);
                var dm = (DownloadManager)AppLaunchHelper.AppContext.GetSystemService(Context.DownloadService);
                try
                {
                    // The system id returned here keys progress polls, status queries and
                    // cancellation. If Enqueue throws, the item is removed and Failed is returned.
                    downloadItem.DownloadID = dm.Enqueue(request);
                }
                catch (System.Exception ex)
                {
                    Logger.Log($"ERROR: {nameof(ItemDownloader)}.{nameof(DoItemDownloadAsync)}: {ex.Message}");
                    DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                    return (DownloadResult.Failed, downloadItem.Url, 0L, 0L);
                }
                // The first progress poll runs one second after enqueueing.
                reportProgressHandler.PostDelayed(() => reportProgressForDownload(downloadItem.DownloadID.ToString(CultureInfo.InvariantCulture)), 1000);
                return (DownloadResult.Success, downloadItem.Url, 0L, 0L);
            }                
        }

        private async Task optionallyShowStorageErrorAsync()
        {
            // The alert appears only on Android TV and only while the app is not sleeping.
            // Otherwise the failure is silent.
            if (!AppState.Sleeping && deviceInfoService.IsAndroidTV)
            {
                await alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, StringResources.StorageWriteUSBErrorMessage, StringResources.OkAction).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Android TV or an SDK below Q selects the custom downloader, everything else selects
        /// None. It is evaluated on every read.
        /// </summary>
        public DownloadingWorkaroundType WorkaroundType => deviceInfoService.IsAndroidTV || Build.VERSION.SdkInt < BuildVersionCodes.Q ? DownloadingWorkaroundType.DownloadWithCustomDownloader : DownloadingWorkaroundType.None;

        /// <summary>
        /// One placeholder per id, joined with OR: ids {7, 9} give "(&lt;ColumnId&gt; = ? OR
        /// &lt;ColumnId&gt; = ? )". getWhereArgsForIds supplies {"7", "9"} in the same order.
        /// </summary>
        private string getWhereClauseForIds(long[] ids)
        {
            using (var whereClause = new StringBuilder())
            {
                whereClause.Append("(");
                for (int i = 0; i < ids.Length; i++)
                {
                    if (i > 0)
                    {
                        whereClause.Append("OR ");
                    }
                    whereClause.Append(DownloadManager.ColumnId);
                    whereClause.Append(" = ? ");
                }
                whereClause.Append(")");
                return whereClause.ToString();
            }            
        }

        private string[] getWhereArgsForIds(long[] ids)
        {
            var whereArgs = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                whereArgs[i] = Long.ToString(ids[i]);
            }
            return whereArgs;
        }

        /// <summary>
        /// Lets other code schedule a poll for a DownloadManager id after the given delay.
        /// </summary>
        public void ReportProgressForDownload(string downloadId, long delayMillis)
        {
            reportProgressHandler.PostDelayed(() => reportProgressForDownload(downloadId), delayMillis);
        }

        /// <summary>
        /// Self-rescheduling poll: each run reads the DownloadManager row, raises DownloadProgress
        /// and posts the next run two seconds later. It stops once the item has left the queue, the
        /// row is gone, or the status is Successful or Failed.
        /// </summary>
        private void reportProgressForDownload(string downloadId)
        {
            // An item cancelled or removed from the queue returns null here, which ends polling.
            var downloadItem = DownloadSessionMetadata.GetDownloadItemById(downloadId, true, DownloadSessionMetadata.DownloadQueueOpp.None);
            if (downloadItem == null)
            {
                return;
            }
            var dm = (DownloadManager)AppLaunchHelper.AppContext.GetSystemService(Context.DownloadService);
            using (var q = new DownloadManager.Query())
            {
                q.SetFilterById(downloadItem.DownloadID);
                using (var c = dm.InvokeQuery(q))
                {
                    try
                    {
                        // No row means DownloadManager no longer has this download, so polling
                        // stops.
                        if (c.MoveToFirst())
                        {
                            int colStatusIndex = c.GetColumnIndex("status");
                            int colBytesSoFarIndex = c.GetColumnIndex("bytes_so_far");
                            int colTotalSizeIndex = c.GetColumnIndex("total_size");
                            Android.App.DownloadStatus downloadStatus = (Android.App.DownloadStatus)c.GetInt(colStatusIndex);
                            // Terminal statuses end polling without a final progress event.
                            if (downloadStatus == Android.App.DownloadStatus.Successful || downloadStatus == Android.App.DownloadStatus.Failed)
                            {
                                return;
                            }
                            else if (downloadStatus == Android.App.DownloadStatus.Paused)
                            {
                                int colReasonIndex = c.GetColumnIndex("reason");
                                int reason = c.GetInt(colReasonIndex);
                                // Only a pause waiting for the network is handled. If the current
                                // network suits the item (Wi-Fi, or carrier data when cellular is
                                // allowed), status Running and control 0 are written to this id's
                                // row in the downloads provider.
                                if (reason == (int)DownloadPausedReason.WaitingForNetwork)
                                {
                                    var connectivityAvailableForResume = false;
                                    switch (reachabilityHelperService.InternetConnectionStatus)
                                    {
                                        case NetworkStatus.ReachableViaCarrierDataNetwork:
                                            connectivityAvailableForResume = true;
                                            if (!downloadItem.AllowCellularDownload)
                                            {
                                                connectivityAvailableForResume = false;
                                            }
                                            break;
                                        case NetworkStatus.ReachableViaWiFiNetwork:
                                            connectivityAvailableForResume = true;
                                            break;
                                    }
                                    if (connectivityAvailableForResume)
                                    {
                                        using (var values = new ContentValues())
                                        {
                                            values.Put(DownloadManager.ColumnStatus, (int)Android.App.DownloadStatus.Running);
                                            values.Put("control", 0);
                                            AppLaunchHelper.AppContext.ContentResolver.Update(Android.Net.Uri.Parse("content://downloads/my_downloads"), values, getWhereClauseForIds(new long[] { downloadItem.DownloadID }), getWhereArgsForIds(new long[] { downloadItem.DownloadID }));
                                        }
                                    }
                                }

                            }
                            // Negative byte counts are clamped. bytesSoFar drops to 0, and the
                            // total falls back to ExpectedFileLength and then to 0. Example: a
                            // total of -1 with an expected length of 500,000,000 reports
                            // 500,000,000.
                            double bytesSoFar = c.GetDouble(colBytesSoFarIndex);
                            if (bytesSoFar < 0)
                            {
                                bytesSoFar = 0;
                            }
                            double totalSize = c.GetDouble(colTotalSizeIndex);
                            if (totalSize < 0)
                            {
                                totalSize = downloadItem.ExpectedFileLength;
                            }
                            if (totalSize < 0)
                            {                                    
                                totalSize = 0;                                    
                            }
                            // CalculateTimeRemaining recomputes Percent and fills in the durations
                            // before the event is raised.
                            var progress = new Model.DownloadProgress 
                                                {
                                                    Id = downloadItem.Id,
                                                    Status = DownloadStatus.Downloading,
                                                    TotalLength = (long)totalSize,
                                                    DownloadedLength = (long)bytesSoFar,
                                                    Url = downloadItem.Url,
                                                    Percent = bytesSoFar / totalSize,
	                                                IsHome = downloadItem.IsHome
                                                };
                            ((ItemDownloader)itemDownloaderService).CalculateTimeRemaining(progress, downloadItem);
                            // The event is raised on the main thread, and the next poll is posted
                            // for two seconds later.
                            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                            {
                                ((ItemDownloader)itemDownloaderService).RaiseDownloadProgress(progress);
                            });                                
                            reportProgressHandler.PostDelayed(() => reportProgressForDownload(downloadId), 2000);
                        }
                    }
                    finally
                    {
                        c.Close();
                    }
                }                
            }
        }

        /// <summary>
        /// Cancels one queued item. With again set, it restarts the download instead of reporting a
        /// cancel.
        /// </summary>
        private void doCancel(string id, string url, bool again)
        {
            try
            {
                var item = DownloadSessionMetadata.GetDownloadItemById(id, false, DownloadSessionMetadata.DownloadQueueOpp.None);
                if (item != null)
                {
                    var removeFromSession = false;
                    // A DownloadID of 0 means no downloader ever accepted the item, so it is
                    // handled locally.
                    if (item.DownloadID != 0)
                    {
                        // DownloadManager downloads are removed from the system. IFetch downloads
                        // are deleted through fetch.Delete, whose callback objects receive the
                        // item and the again flag to finish the work.
                        if (WorkaroundType != DownloadingWorkaroundType.DownloadWithCustomDownloader)
                        {
                            var dm = (DownloadManager)AppLaunchHelper.AppContext.GetSystemService(Context.DownloadService);
                            dm.Remove(item.DownloadID);
                            removeFromSession = true;
                        }
                        else
                        {
                            fetch.Delete((int)item.DownloadID, new CancelDownloadOnSuccess(this, item, again), new CancelDownloadOnError(item, again));
                        }
                    }
                    else
                    {
                        removeFromSession = true;
                    }
                    // Redownload records the flag. Only custom mode does more: a cancel raises
                    // DownloadComplete with Cancelled true and a Canceled progress as UserState,
                    // removes the item and queries IFetch for active downloads; a restart calls
                    // DoItemDownloadAsync and only logs its exceptions.
                    if (removeFromSession)
                    {
                        item.Redownload = again;
                        if (WorkaroundType == DownloadingWorkaroundType.DownloadWithCustomDownloader)
                        {
                            if (!again)
                            {
                                var download = new Model.DownloadProgress
                                                {
                                                    Status = DownloadStatus.Canceled,
                                                    Id = item.Id,
                                                    Title = item.FileName.Replace(".mp4", string.Empty, StringComparison.Ordinal),
                                                    Url = item.Url,
                                                    IsHome = item.IsHome
                                                };
                                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    ((ItemDownloader)itemDownloaderService).RaiseDownloadComplete(new AsyncCompletedEventArgs(null, true, download));
                                });
                                DownloadSessionMetadata.SaveDownloadQueue(item, DownloadSessionMetadata.DownloadQueueOpp.Remove);
                                fetch.HasActiveDownloads(true, new HasActiveDownloadsOnSuccess());
                            }
                            else
                            {
                                DoItemDownloadAsync(item).LogExceptions();
                            }											
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Every failure is logged; nothing is thrown to the caller.
                Logger.Log("ERROR: ItemDownloader.Cancel: Exception - " + ex);
            }            
        }
        
        public void Cancel(string id, string url)
        {
            // A public cancel never restarts.
            doCancel(id, url, false);            
        }

        public string GetDownloaderPath()
        {
            // Returns the first save path, or an empty string when there is none.
            var listPaths = GetDownloaderPaths(true);
            if (listPaths != null && listPaths.Any())
            {
                return listPaths[0];
            }
            else
            {
                return string.Empty;
            }
        }

        public bool CanDownloadItems(out string warningMessage, out string title)
        {
            warningMessage = string.Empty;
            title = string.Empty;
            // Only Wi-Fi counts. Any other state returns false with the title and message set,
            // whatever the cellular setting.
            if (reachabilityHelperService.InternetConnectionStatus != NetworkStatus.ReachableViaWiFiNetwork)
            {
                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(CanDownloadItems)}: Wi-Fi Required");
                title = "Wi-Fi Required";
                warningMessage = "Your download will start once you are connected to a Wi-Fi network.";
                return false;
            }
            return true;
        }

        public bool CreateSession(string sessionID, Action complete)
        {
            // Sessions are not supported here; the result is always false.
            return false;
        }

        public Task<int> GetSessionTasksCountAsync()
        {
            return Task.FromResult(DownloadSessionMetadata.DownloadQueueLength);
        }

        public void DisposeSession()
        {
            // Under the queue lock, only the first queued item is cancelled, with again set, so in
            // custom mode it restarts.
            lock (DownloadSessionMetadata.DownloadQueueLock)
            {
                if (DownloadSessionMetadata.DownloadQueue.Any())
                {
                    var item = DownloadSessionMetadata.DownloadQueue.FirstOrDefault();
                    if (item != null)
                    {
                        doCancel(item.Id, item.Url, true);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Helpers
        
        private bool isSuccessStatusCode(System.Net.HttpStatusCode statusCode)
        {
            // The 2xx range, 200 to 299 inclusive.
            return ((int)statusCode >= 200) && ((int)statusCode <= 299);
        }

        /// <summary>
        /// A boolean value that indicates whether the media item can be downloaded to Android device's internal storage.
        /// </summary>        
		private async Task<(string Storage, string Destination, long FreeSpace, long TotalSize, HttpStatusCode statusCode)> canStoreOnDeviceAsync(DownloadItem downloadItem)
		{
            // Returns the storage code, chosen folder, free space, required size and HTTP status.
            // This default (empty code and folder, status OK) is returned when storage is not
            // mounted, no path exists, or a step throws. DoItemDownloadAsync treats it as failure.
            var result = (string.Empty, string.Empty, 0L, 0L, HttpStatusCode.OK);
            Logger.Log("INFO: ItemDownloader.canStoreOnDeviceAsync: Checking if storage is available for download and picking target storage folder");
            try
            {
                var sdCard = Android.OS.Environment.ExternalStorageState;
                // Continues only when ExternalStorageState reads "mounted".
                if ("mounted".Equals(sdCard, System.StringComparison.Ordinal)) 
                {
                    List<string> downloaderPaths = new List<string>();
                    // A preference for the SD card tries removable paths first. If there are none,
                    // the internal fallback below applies.
                    if (userStoreService.GetDownloadLocation() == Model.DownloadLocation.SDCard)
                    {
                        downloaderPaths = GetDownloaderPaths(true, StoragePathsType.Removable);
                        if (!downloaderPaths.Any())
                        {
                            Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(canStoreOnDeviceAsync)}: Trying to download the file to internal storage, because the download location is set to external storage (sd card), but currently it is not available");
                        }
                    }
                    // Missing write permission is reported before any space check.
                    var storagePermissionStatus = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.StorageWrite>().ConfigureAwait(false);
                    if (storagePermissionStatus != Xamarin.Essentials.PermissionStatus.Granted)
                    {
                        return (NoStoragePermissionAllowed, string.Empty, 0L, 0L, HttpStatusCode.OK);
                    }
                    // Falls back to internal save paths, then to any save path.
                    if (!downloaderPaths.Any())
                    {
                        downloaderPaths = GetDownloaderPaths(true, StoragePathsType.Internal);
                        if (!downloaderPaths.Any())
                        {
                            downloaderPaths = GetDownloaderPaths(true);
                        }
                    }
                    if (downloaderPaths.Any())
                    {
                        var getSize = false;
                        // A non-2xx HEAD status returns FileNotAvailable with that status, so a
                        // 403 reaches the cookie renewal in DoItemDownloadAsync. A size of -1
                        // means the size is unknown.
                        var requiredSpace = await getRequiredSpaceAsync(downloadItem).ConfigureAwait(false);
                        if (!isSuccessStatusCode(requiredSpace.StatusCode))
                        {
                            return (FileNotAvailable, string.Empty, 0L, requiredSpace.RequiredSpace, requiredSpace.StatusCode);
                        }
                        
                        if (requiredSpace.RequiredSpace < 0)
                        {
                            getSize = true;
                        }
                        // Paths are tried in order and the first acceptable one wins.
                        foreach (var itemPath in downloaderPaths)
                        {
                            try
                            {                                
                                if (!Directory.Exists(itemPath))
                                {
                                    Directory.CreateDirectory(itemPath);
                                }                                
                            }
                            catch
                            {
                            }
                            long freeSpace;
                            using (var stat = new Android.OS.StatFs(itemPath))
                            {
                                // Free space is available blocks times block size: 1,000,000 ×
                                // 4096 gives 4,096,000,000 bytes.
                                freeSpace = stat.AvailableBlocksLong * stat.BlockSizeLong;
                            }                            
                            if (freeSpace > 0)
                            {
                                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(canStoreOnDeviceAsync)}: Space available on {itemPath} {(freeSpace / 1024.0 / 1024.0).ToString() }Mb");
                                if (getSize)
                                {
                                    //5Gb
                                    if (freeSpace >= 5368709120)
                                    {
                                        // With an unknown size, a path qualifies only with at
                                        // least 5 × 1024³ bytes free, and the size is reported as
                                        // 0.
                                        result = (string.Empty, itemPath, freeSpace, 0L, requiredSpace.StatusCode);//N.B. The destination "itemPath" with corresponding freeSpace is assigned here
                                        break;
                                    }
                                }
                                else
                                {                                    
                                    // With a known size, free space must be strictly greater than
                                    // required.
                                    if (freeSpace > requiredSpace.RequiredSpace)
                                    {
                                        // In this mode the public Downloads directory must also
                                        // hold the file. If it has less, the NotEnough result ends
                                        // the search. A missing directory is only logged.
                                        if (WorkaroundType == DownloadingWorkaroundType.DownloadToInternalAndMove)
                                        {
                                            //LG, G2, Samsung Note 3 tested - different from the app external storage
                                            var downloadsDir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads);
                                            if (downloadsDir != null)
                                            {
                                                if (downloadsDir.Exists())
                                                {
                                                    Logger.Log($"INFO: ItemDownloader.canStoreOnDevice: 'Downloads' directory ('{downloadsDir.AbsolutePath}') free space='{downloadsDir.FreeSpace.ToString()}', required space='{requiredSpace.ToString()}'");
                                                    if (downloadsDir.FreeSpace < requiredSpace.RequiredSpace)
                                                    {
                                                        result = (StorageRequiredNotEnough, string.Empty, downloadsDir.FreeSpace, requiredSpace.RequiredSpace, requiredSpace.StatusCode);//N.B. This one is not just a result destination override, but also augments result corresponding to storage="StorageRequiredNotEnough" that will be used at caller to decide on the failed download processing                                                                         
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    Logger.Log($"WARNING: ItemDownloader.canStoreOnDevice: 'Downloads' directory('{downloadsDir.AbsolutePath}') doesn't exist");
                                                }
                                            }
                                            else
                                            {
                                                Logger.Log("WARNING: ItemDownloader.canStoreOnDevice: There is no 'Downloads' directory");
                                            }
                                        }

                                        // An empty storage code with a folder means the folder was
                                        // chosen.
                                        result = (string.Empty, itemPath, freeSpace, requiredSpace.RequiredSpace, requiredSpace.StatusCode);//N.B. This is used to mean that the download succeeded. The destination "itemPath" with corresponding freeSpace is assigned here.
                                        break;
                                    }
                                    else if (result.Item3 < freeSpace)
                                    {
                                        // Keeps the roomiest path that is still too small.
                                        // Example: needing 3 GB with paths of 1 GB then 2 GB ends
                                        // as NotEnough on the 2 GB path.
                                        result = (StorageRequiredNotEnough, itemPath, freeSpace, requiredSpace.RequiredSpace, requiredSpace.StatusCode);
                                    }
                                }
                            }
                            else
                            {
                                Logger.Log("WARNING: ItemDownloader.canStoreOnDevice: Could not get free space on device");
                            }
                        }
                        // With an unknown size and no path holding 5 GB, the item gets a retry
                        // entry once and StorageRequiredUnknown is returned.
                        if (getSize && string.IsNullOrEmpty(result.Item2))
                        {
                            if (!localLibraryService.DownloadRetryExist(downloadItem.Id))
                            {
                                localLibraryService.AddDownloadRetry(downloadItem.Id);
                            }
                            return (StorageRequiredUnknown, string.Empty, 0L, 0L, requiredSpace.StatusCode);
                        }
                    }
                    else
                    {
                        Logger.Log("WARNING: ItemDownloader.canStoreOnDevice: 'downloaderPaths' doesn't contain any elements");
                    }                    
                } 
                else 
                {
                    Logger.Log("WARNING: ItemDownloader.canStoreOnDevice: 'MediaMounted' is not equal to 'ExternalStorageState'");
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and whatever result was built so far is returned.
                Logger.Log($"ERROR: ItemDownloader.canStoreOnDevice: {ex.ToString()}");
            }
            Logger.Log($"INFO: ItemDownloader.canStoreOnDevice: Selected storage: {result.Item2}");
            return result;

        }

        /// <summary>
        /// Asks the server for the file size with a HEAD request. (-1, OK) means unknown. A length
        /// of 0 or more comes back only with a success status.
        /// </summary>
        private async Task<(long RequiredSpace, HttpStatusCode StatusCode)> getRequiredSpaceAsync(DownloadItem downloadItem)
        {
            var result = (-1L, HttpStatusCode.OK);
            //Handle unknown file length            
            try
            {
                using (var handler = new AndroidClientHandler())
                {
                    var cookies = new CookieContainer();
                    handler.CookieContainer = cookies;
                    using (var client = new HttpClient(handler))
                    {
                        client.BaseAddress = new System.Uri(downloadItem.Url);
                        if (downloadItem.Headers != null)
                        {
                            foreach (var header in downloadItem.Headers)
                            {
                                // Each header is sent as a cookie for the download URL, not as a
                                // raw request header.
                                cookies.Add(new System.Uri(downloadItem.Url), new System.Net.Cookie(header.Key, header.Value));
                            }
                        }
                        using (var requestMessage = new HttpRequestMessage(HttpMethod.Head, downloadItem.Url))
                        {
                            using (var response = await client.SendAsync(requestMessage).ConfigureAwait(false))
                            {
                                // A response without Content-Length leaves (-1, OK) whatever its
                                // status.
                                if (response != null && response.Content != null && response.Content.Headers != null && response.Content.Headers.ContentLength != null)
                                {
                                    if (response.IsSuccessStatusCode)
                                    {
                                        var value = response.Content.Headers.ContentLength;
                                        result = (value.Value, HttpStatusCode.OK);
                                    }
                                    else
                                    {
                                        // A failing status with a length keeps -1 and records the
                                        // status, which canStoreOnDeviceAsync turns into
                                        // FileNotAvailable.
                                        result.Item2 = response.StatusCode;
                                        Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(getRequiredSpaceAsync)}: response.IsSuccessStatusCode=false, resp={response}");
                                    }                                    
                                }
                            }                                
                        }
                    }
                }
            }
            //This is to catch WebException that is internal to the Android.ClientHandler. It seems that we can't catch it directly w/o importing a library on the client side and importing whole lib into the Android MediaDownloaderLib, which we can't do
            catch (System.Exception ex)
            {
                // Any exception leaves (-1, OK), so the caller treats the size as unknown.
                Logger.Log($"WARNING: {nameof(ItemDownloader)}.{nameof(getRequiredSpaceAsync)}: Failed to get required space from server. Exception - {ex}");
            }
            return result;
        }

        private void initializeFetch2Downloader()
        {
            if (fetch == null)
            {                
                // The current activity's Application is used when there is one; otherwise the
                // stored app context.
                Android.Content.Context context = Xamarin.Essentials.Platform.CurrentActivity?.Application;
                if (context == null)
                {
                    context = AppLaunchHelper.AppContext;
                }                
                using (var fetchConfigurationBuilder = new FetchConfiguration.Builder(context))
                {
                    using (var downloader = new Com.Ralbevex.Fetch2.HttpUrlConnectionDownloader(Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType.Sequential))
                    {
                        // A sequential downloader, progress reports every 3000 ms, and no
                        // preallocation of the file on creation.
                        fetchConfiguration = fetchConfigurationBuilder
                            .SetHttpDownloader(downloader)
                            .SetProgressReportingInterval(3000)
                            .PreAllocateFileOnCreation(false)
                            .Build();
                    }
                }
                fetch = Com.Ralbevex.Fetch2.Fetch.Impl.GetInstance(fetchConfiguration);
                // The listener is attached before RemoveAll clears IFetch's records at startup.
                // RemoveAll's success callback receives the local library.
                fetch.AddListener(new MyFetchListener(this, localLibraryService));                
                fetch.RemoveAll(new RemoveAllOnSuccess(localLibraryService), new RemoveAllOnError());                
            }
            else
            {
                // If IFetch already exists, only its active downloads are queried.
                fetch.HasActiveDownloads(true, new HasActiveDownloadsOnSuccess());
            }
            // On Android O and later the channel is created on every call, with low importance and
            // its content hidden on the lock screen.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationManager notificationManager = (NotificationManager)AppLaunchHelper.AppContext.GetSystemService(Context.NotificationService);
                using(var notificationChannel = new NotificationChannel(ChannelID, "RenraDex Cloud Downloads", NotificationImportance.Low))
                {
                    notificationChannel.LockscreenVisibility = NotificationVisibility.Secret;
                    notificationManager.CreateNotificationChannel(notificationChannel);
                }
            }            
        }

        /// <summary>
        /// Deletes .mp4 files, searched recursively, in the app's external Downloads folder. In
        /// DownloadToInternalAndMove mode, files whose names are in the queue are kept; in other
        /// modes all are deleted. The first exception stops the cleanup and is logged.
        /// </summary>
        private void cleanPartialDownloadsInExternalFilesDir()
        {
            try
            {
                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: Checking for partials orphaned during download to internal and move workaround");
                var directory = AppLaunchHelper.AppContext.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads);                
                if (!directory.Exists())
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: Directory not there or empty");
                    return;
                }
                Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: Directory path to check: {directory.AbsolutePath}");
                var fileList = FileHelper.GetFiles(directory.AbsolutePath, "*.mp4", System.IO.SearchOption.AllDirectories);                
                if (!fileList.Any())
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: No MP4 files found");
                    return;
                }
                foreach (var file in fileList)
                {
                    Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: Checking if {file} is corrupted and not being downloaded.");
                    if (WorkaroundType == DownloadingWorkaroundType.DownloadToInternalAndMove)
                    {
                        if (!DownloadSessionMetadata.ContainsDownloadIdByPathName(System.IO.Path.GetFileName(file)))
                        {
                            Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: Deleting corrupt or partial file: {file}");
                            System.IO.File.Delete(file);
                        }
                        else
                        {
                            Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: {file} is in download queue. Skip deletion.");
                        }
                    }
                    else
                    {
                        Logger.Log($"INFO: {nameof(ItemDownloader)}.{nameof(cleanPartialDownloadsInExternalFilesDir)}: Deleting corrupt or partial file: {file}");                        
                        System.IO.File.Delete(file);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log("WARNING: ItemDownloader.cleanPartialDownloadsInExternalFilesDir: Exception - " + ex);                
            }
        }

        /// <summary>
        /// Recovers the queue after a restart. Items whose file is already on disk become library
        /// entries. Items DownloadManager still runs are polled again. Finished or failed ones are
        /// dropped. If nothing is still in progress, the next item starts.
        /// </summary>
        private async Task processDownloadQueueAsync()
        {
            var downloading = false;
            lock (DownloadSessionMetadata.DownloadQueueLock)
            {
                // Walks backwards so RemoveAt does not shift items not yet visited.
                for (int i = DownloadSessionMetadata.DownloadQueue.Count - 1; i >= 0; i--)
                {
                    var item = DownloadSessionMetadata.DownloadQueue[i];
                    var remove = false;
                    var downloaded = false;
                    var filePath = string.Empty;                    
                    // Searches every location where a finished file may be (the save flag is
                    // false).
                    foreach (var path in GetDownloaderPaths())
                    {
                        filePath = path + System.IO.Path.DirectorySeparatorChar.ToString() + item.FileName;
                        try
                        {
							//Handles a media file that was downloaded under a temporary name and not yet renamed when the app stopped
							//Temporary file detection and conversion should overcome most of these issues
							var fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(filePath);
                            // A temporary file that can be read is renamed to the final name and
                            // counts as downloaded. One that cannot be read moves the search to
                            // the next path.
                            var temporaryFilePath = filePath.Replace(fileNameWithoutExtension, $"{fileNameWithoutExtension}{TemporaryDownloadFileSuffix}");
                            if (System.IO.File.Exists(temporaryFilePath))
                            {
                                //Workaround for temporary media files that haven't been renamed yet to the native media file
                                downloaded = localLibraryService.CanReadRecordingMetadata(temporaryFilePath);
                                if (!downloaded)
                                {
                                    continue;
                                }
                                else
                                {
                                    System.IO.File.Move(temporaryFilePath, filePath);
                                }                            
                            }
                            else if (System.IO.File.Exists(filePath))
                            {
                                downloaded = localLibraryService.CanReadRecordingMetadata(filePath);
                            }
                        }
                        catch
                        {
                            downloaded = false;
                        }
                        if (downloaded)
                        {
                            break;
                        }
                        // Reset so filePath is empty when no path held a readable file.
                        filePath = string.Empty;
                    }
                    if (downloaded)
                    {
						//We don't have actual metadata. We can set most of the info in the MediaServerLifecycle
                        var libItem = new LibraryItem {
                            LocalFilePath = filePath,                            
                            Storage = LibraryItemStorage.AppLocal
                        };
                        libItem.ID = item.Id;
                        // Creates a library entry with only the path, id and storage. The item
                        // leaves the queue only if CreateMediaItem returns true.
                        remove = localLibraryService.CreateMediaItem(libItem, true);
                    }
                    else
                    {
                        // No file on disk: DownloadManager is asked. A status that is still active
                        // counts as downloading and is polled; Successful, Failed or an exception
                        // removes the item; no row leaves it queued.
                        var dm = (DownloadManager)AppLaunchHelper.AppContext.GetSystemService(Context.DownloadService);
                        ICursor c;
                        using (var q = new DownloadManager.Query())
                        {
                            q.SetFilterById(item.DownloadID);
                            c = dm.InvokeQuery(q);
                        }
                        try
                        {
                            if (c.MoveToFirst())
                            {
                                int colStatusIndex = c.GetColumnIndex(DownloadManager.ColumnStatus);
                                Android.App.DownloadStatus downloadStatus = (Android.App.DownloadStatus)c.GetInt(colStatusIndex);
                                if (downloadStatus != Android.App.DownloadStatus.Failed && downloadStatus != Android.App.DownloadStatus.Successful)
                                {
                                    downloading = true;
                                    reportProgressHandler.PostDelayed(() => reportProgressForDownload(item.DownloadID.ToString(CultureInfo.InvariantCulture)), 1000);
                                }
                                else
                                {
                                    remove = true;
                                }
                            }
                        }
                        catch
                        {
                            remove = true;
                        }
                    }
                    if (remove)
                    {
                        DownloadSessionMetadata.DownloadQueue.RemoveAt(i);
                    }
                }
                // The queue is saved once, after all removals.
                DownloadSessionMetadata.SaveDownloadQueue(null, DownloadSessionMetadata.DownloadQueueOpp.None);
            }
            // The next item starts only when no download was still in progress.
            if (!downloading)
            {
                await DownloadNextItemAsync().ConfigureAwait(false);
            }
        }

        public Task<List<DownloadItem>> GetDownloadItemsAsync()
        {
            var outList = new List<DownloadItem>();
            // Returns a snapshot copied under the lock, so callers never hold the live queue.
            lock (DownloadSessionMetadata.DownloadQueueLock)
            {
                var downloadItemList = DownloadSessionMetadata.DownloadQueue;
                if (downloadItemList != null)
                    outList.AddRange(downloadItemList);
            }
            return Task.FromResult(outList);
        }

        public IFetch GetFetch()
        {
            return fetch;
        }

        public void RaiseDownloadComplete(AsyncCompletedEventArgs args)
        {
            // Raised synchronously on the calling thread. The static callers above post to the
            // main thread first.
            DownloadComplete?.Invoke(this, args);
        }

        public void RaiseDownloadProgress(Model.DownloadProgress progress)
        {
            DownloadProgress?.Invoke(this, progress);
        }

        public void RaiseDownloadRequestFailed(DownloadRequestFailedEventArgs args)
        {
            DownloadRequestFailed?.Invoke(this, args);
        }

        /// <summary>
        /// Fills in Percent and the elapsed and expected durations, and keeps a running average
        /// speed on the item. The first call only records the start time and saves the queue.
        /// </summary>
        public void CalculateTimeRemaining(Model.DownloadProgress progress, DownloadItem downloadItem)
        {
            try
            {
                progress.Percent = (double)progress.DownloadedLength / (double)progress.TotalLength;
                if (downloadItem.TimeStarted == null)
                {
                    downloadItem.TimeStarted = DateTime.UtcNow;
                    DownloadSessionMetadata.SaveDownloadQueue(downloadItem, DownloadSessionMetadata.DownloadQueueOpp.None);
                }
                else
                {
                    var elapsedTime = DateTime.UtcNow.Subtract(downloadItem.TimeStarted.Value);
                    // Bytes per second since the start: 20,000,000 bytes in 10 s gives 2,000,000
                    // B/s.
                    var currentDownloadSpeed = progress.DownloadedLength / elapsedTime.TotalSeconds;
                    // First speed: the average is the current speed and the index goes 0 to 1.
                    // Next call: plain mean of the two, index 2. After that the new speed gets
                    // weight 1/index: with index 2, avg = 0.5·current + 0.5·avg, and with index 3
                    // the weight is 1/3.
                    if (downloadItem.AverageDownloadSpeed == null)
                    {
                        downloadItem.DownloadSpeedIdx = 0;
                        downloadItem.AverageDownloadSpeed = currentDownloadSpeed;
                    }
                    else
                    {
                        if (downloadItem.DownloadSpeedIdx == 1)
                        {
                            downloadItem.AverageDownloadSpeed = (downloadItem.AverageDownloadSpeed + currentDownloadSpeed) / 2;
                        }
                        else
                        {
                            var multiplier = 1d / downloadItem.DownloadSpeedIdx;
                            downloadItem.AverageDownloadSpeed = (currentDownloadSpeed * multiplier) + (downloadItem.AverageDownloadSpeed * (1 - multiplier));
                        }
                    }
                    progress.DownloadedDuration = (long)elapsedTime.TotalMilliseconds;
                    if (downloadItem.AverageDownloadSpeed > 0)
                    {
                        // Expected duration is total over average speed: 100,000,000 / 2,000,000 =
                        // 50 s, stored as 50,000 ms. It is -1 when the average is not positive.
                        progress.ExpectedDuration = (long)((progress.TotalLength / downloadItem.AverageDownloadSpeed) * 1000);
                    }
                    else
                    {
                        progress.ExpectedDuration = -1;
                    }
                    downloadItem.DownloadSpeedIdx++;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log("ERROR: ItemDownloader.CalculateTimeRemaining: Exception - " + ex);
            }
        }

        #endregion        
    }    
}
