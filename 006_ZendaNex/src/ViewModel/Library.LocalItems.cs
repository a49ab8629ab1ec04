/*
 * Runs the library view model's background downloads and keeps its device-side media list in step
 * with local storage. Two background passes share the same gate of Wi-Fi or permitted cellular
 * access. One handles items queued as forced off-peak downloads and the other handles recorded
 * failed downloads. Each pass matches stored IDs against cloudItems, skips anything already
 * completed or downloading, clears or counts the stored record, and then awaits DownloadItemAsync
 * one item at a time. getLocalItemsAsync fills localItems from localLibraryService once, and after
 * that updateLocalItemsAsync only adds new files and removes deleted ones by LocalFilePath. Both
 * local paths re-sort using the same librarySort that orders the cloud and home collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    public partial class Library : ViewModelBase
    {

        /// <summary>
        /// Returns true when the pass reaches the end without an exception, even if every item was
        /// skipped. It returns false when there is no usable network, no active off-peak window,
        /// nothing queued, no queued ID present in cloudItems, or an exception.
        /// </summary>
        private async Task<bool> downloadForcedOffpeakDownloadsAsync()
        {
            try
            {
                var status = reachabilityHelperService.InternetConnectionStatus;
                var WiFi = status == NetworkStatus.ReachableViaWiFiNetwork;
                // Cellular counts only when the general cellular setting and the auto-download
                // cellular setting are both on and the carrier network is the current route. Wi-Fi
                // needs no setting.
                var cellular = HasCellularAccess && HasAutoDownloadCellularAccess && status == NetworkStatus.ReachableViaCarrierDataNetwork;

                if (!WiFi && !cellular)
                {
                    Logger.Log("INFO: Library.downloadForcedOffpeakDownloadsAsync: cannot download on wifi or cellular");
                    return false;
                }

                // only download offpeak items in offpeak windows..
                if (!OffPeakIsEnabled || !IsOffPeakWindowActive)
                {
                    return false;
                }

                // Queued IDs stay stored until their item is actually started, so an ID whose item
                // is missing from cloudItems now is tried again on a later pass.
                var download = localLibraryService.GetForcedOffpeakDownloads();
                if (download == null || !download.Any())
                {
                    return false;
                }

                // Only items present in the current cloud list can be downloaded, and matching is
                // by ID.
                var items = cloudItems.Where(item => download.Contains(item.ID)).ToList();
                if (!items.Any())
                {
                    return false;
                }

                // only download one item at a time. 
                foreach (var item in items)
                {
                    // The flag is set before the skip checks, so an item that is already
                    // downloading or downloaded is still marked as forced.
                    item.IsForcedDownload = true;

                    // if the item is already being downloaded... ignore..
                    if (item.DownloadStatus == DownloadStatus.Completed
                        || item.DownloadStatus == DownloadStatus.Downloading)
                    {
                        Logger.Log($"INFO: Library.downloadForcedOffpeakDownloadsAsync: item is already downloading/downloaded: ID: {item.ID}");
                        continue;
                    }

                    // if the local item is already downloaded or downloading ignore..
                    if (localItems.Any(l => l.ID == item.ID &&
                        (l.DownloadStatus == DownloadStatus.Completed
                        || l.DownloadStatus == DownloadStatus.Downloading)))
                    {
                        Logger.Log($"INFO: Library.downloadForcedOffpeakDownloadsAsync: local item is already downloading/downloaded: ID: {item.ID}");
                        continue;
                    }

                    // need to create an item id so that if we run into trouble with the progress update, we can match on it
                    localLibraryService.CreateCloudItemId(item.ID);

                    // delete the existing so we don't replay this forever.
                    localLibraryService.DeleteForcedOffpeakDownload(item.ID);

                    // get the video..
                    Logger.Log($"INFO: Library.downloadForcedOffpeakDownloadsAsync: Found new item for download: ID: {item.ID}");

                    // download
                    await DownloadItemAsync(item, false).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // An exception from one item ends the loop, and any later items keep their queue
                // entries for the next pass.
                Logger.Log($"ERROR: Library.downloadForcedOffpeakDownloadsAsync: {ex}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Retries recorded failed downloads, where each record carries Id, RetryCount and
        /// LastRetry. Records with 10 or more retries are purged, and the rest become eligible only
        /// once their last attempt is more than an hour old. Returns true under the same rule as
        /// the forced off-peak pass.
        /// </summary>
        private async Task<bool> retryFailedDownloadsAsync()
        {
            try
            {
                var status = reachabilityHelperService.InternetConnectionStatus;
                var WiFi = status == NetworkStatus.ReachableViaWiFiNetwork;
                var cellular = HasCellularAccess && HasAutoDownloadCellularAccess && status == NetworkStatus.ReachableViaCarrierDataNetwork;

                if (!WiFi && !cellular)
                {
                    Logger.Log("INFO: Library.retryFailedDownloadsAsync: cannot download on wifi or cellular");
                    return false;
                }

                var downloadsToRetry = localLibraryService.GetRetryDownloads();
                if(downloadsToRetry == null)
                {
                    return false;
                }
                // Records that have reached 10 retries are deleted from storage, so they are never
                // retried again.
                var removedItems = downloadsToRetry.Where(d => d.RetryCount >= 10);
                foreach(var item in removedItems)
                {
                    localLibraryService.DeleteDownloadRetry(item.Id);
                }

                // For example, a record with RetryCount 3 and LastRetry 30 minutes ago stays in
                // storage but is skipped now, and at 70 minutes it qualifies. The limit of 10 is
                // checked again because the purge above did not shrink this in-memory list.
                downloadsToRetry = downloadsToRetry.Where(d => d.LastRetry < DateTime.UtcNow.Subtract(TimeSpan.FromHours(1))
                        && d.RetryCount < 10).ToList();
                if (!downloadsToRetry.Any())
                {
                    return false;
                }

                // Records are matched to cloud items by ID, and a record whose item is no longer
                // in cloudItems is left in storage.
                var items = cloudItems.Where(item => downloadsToRetry.Any(d => d.Id == item.ID)).ToList();
                if (!items.Any())
                {
                    return false;
                }

                // only download one item at a time. 
                foreach (var item in items)
                {
                    // don't want to retry items after 48 hours...
                    if(item.Updated != null)
                    {
                        // The 48-hour cut-off treats Updated as UTC. An item without an Updated
                        // value is never rejected as too old, and a stale item keeps its retry
                        // record because it skips the increment below.
                        var span = DateTime.UtcNow;
                        if (span.Subtract(item.Updated.Value).TotalHours > 48)
                        {
                            Logger.Log($"WARNING: Library.retryFailedDownloadsAsync: item {item.ID} it is too old. Recorded on: {item.Updated.Value.ToString(CultureInfo.InvariantCulture)}");
                            continue;
                        }
                    }

                    // if the item is already being downloaded... ignore..
                    if (item.DownloadStatus == DownloadStatus.Completed
                        || item.DownloadStatus == DownloadStatus.Downloading)
                    {
                        Logger.Log($"INFO: Library.retryFailedDownloadsAsync: item is already downloading/downloaded: ID: {item.ID}");
                        continue;
                    }

                    // if the local item is already downloaded or downloading ignore..
                    if (localItems.Any(l => l.ID == item.ID &&
                        (l.DownloadStatus == DownloadStatus.Completed
                        || l.DownloadStatus == DownloadStatus.Downloading)))
                    {
                        Logger.Log($"INFO: Library.retryFailedDownloadsAsync: local item is already downloading/downloaded: ID: {item.ID}");
                        continue;
                    }
                    // need to create an item id so that if we run into trouble with the progress update, we can match on it
                    localLibraryService.CreateCloudItemId(item.ID);

                    // delete the existing so we don't replay this forever.
                    localLibraryService.DeleteForcedOffpeakDownload(item.ID);
                    // The attempt is counted before the download starts, so a download that throws
                    // still uses up one of the 10 retries.
                    localLibraryService.IncrementDownloadRetry(item.ID);
                    // get the video..
                    Logger.Log($"INFO: Library.retryFailedDownloadsAsync: Found new item for download: ID: {item.ID}");

                    // download
                    await DownloadItemAsync(item, false).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // As in the forced pass, an exception ends the loop and leaves the remaining
                // records for a later pass.
                Logger.Log($"ERROR: Library.retryFailedDownloadsAsync: {ex}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether forced off-peak work is waiting right now. Off-peak must be enabled, its
        /// window active and the user signed in, otherwise the store is not queried at all. Unlike
        /// the download pass, this does not check network reachability.
        /// </summary>
        public bool HasForcedItemsInOffpeak()
        {
            if (OffPeakIsEnabled && IsOffPeakWindowActive && accountService.SignedIn)
            {
                var forcedDownloads = localLibraryService.GetForcedOffpeakDownloads();
                return forcedDownloads != null && forcedDownloads.Any();
            }
            return false;
        }

        // an app-local item takes over the ID of the item with the same full title and browse path
        private void setLocalItemIDFromMatchingItem<T>(T localItem, IEnumerable<T> items) where T : LibraryItem
        {
            try
            {
                // Only app-local items are renamed, and items with any other storage kind return
                // without logging.
                if (localItem.Storage != LibraryItemStorage.AppLocal) { return; }
                
                // FullTitle and BrowsePath must both be non-null and equal. The first match wins,
                // so duplicates sharing a title and path resolve to the earliest one in items.
                var cloudItem = items.FirstOrDefault(item => item.FullTitle != null && item.FullTitle == localItem.FullTitle && item.BrowsePath != null && item.BrowsePath == localItem.BrowsePath);
                if (!string.IsNullOrWhiteSpace(cloudItem?.ID))
                {
                    Logger.Log($"INFO: Library.setLocalItemIDFromMatchingItem: Set {cloudItem.ID} for ID of the local item");
                    localItem.ID = cloudItem.ID;
                    // Persisting the new ID lets later ID-based matches, such as the home-item
                    // join in getLocalItemsAsync, find this item.
                    localLibraryService.UpdateMediaItem(localItem, true);
                }
                else
                {
                    Logger.Log($"WARNING: Library.setLocalItemIDFromMatchingItem: Unable to find the ID of the local item: {((RecordingItem)localItem)?.FullTitle}");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown.
                Logger.Log($"ERROR: Library.setLocalItemIDFromMatchingItem: {ex.Message}");
            }
        }

        /// <summary>
        /// The value is read live from the cast manager, so bindings refresh only when
        /// OnIsSessionConnectedChanged raises the notification.
        /// </summary>
        public bool IsSessionConnected => castManagerService.IsSessionConnected;

        /// <summary>
        /// Raises the change notification for IsSessionConnected
        /// </summary>
        public void OnIsSessionConnectedChanged()
        {
            OnPropertyChanged("IsSessionConnected");
            Logger.Log($"INFO: Library.OnIsSessionConnectedChanged: IsSessionConnected='{IsSessionConnected.ToString()}'");
        }

        /// <summary>
        /// Performs the full load of device media. Without storage write permission it returns
        /// silently and leaves localItemsInitialized false, so updateLocalItemsAsync will attempt a
        /// full load again.
        /// </summary>
        private async Task getLocalItemsAsync()
        {
            var storageAccessStatus = await Permissions.CheckStatusAsync<Permissions.StorageWrite>().ConfigureAwait(true);
            if (storageAccessStatus != PermissionStatus.Granted)
            {
                return;
            }

            // Reading and pre-ordering run on the thread pool, and ConfigureAwait(true) returns to
            // the captured context before the observable collections are touched.
            var items = await Task.Run(() =>
                {
                    var mediaItems = localLibraryService.GetMediaItems();

                    // order the results
                    if (mediaItems != null)
                    {
                        try
                        {
                            foreach (var item in mediaItems)
                            {
                                Logger.Log($"INFO: Local media item with title: {item.Title} and Id {item.ID} found");
                            }

                            // This pre-sort covers only two modes and other modes keep store order
                            // here; sortLocalItemsAsync below applies the final order for all
                            // four.
                            switch (librarySort)
                            {
                                case LibrarySort.Alphabetical:
                                    return mediaItems.OrderBy(x => x.FullTitle).ToList();
                                case LibrarySort.Recent:
                                    return mediaItems.OrderByDescending(x => x.Updated).ToList();
                                default:
                                    return mediaItems;
                            }
                        }
                        catch (Exception ex)
                        {
                            // If ordering throws, the fall-through below returns the unsorted
                            // list.
                            Logger.Log($"ERROR: Library.getLocalItemsAsync: {ex}");
                        }
                    }

                    return mediaItems;
                }).ConfigureAwait(true);

            if (items != null)
            {
                // This is set even when the list is empty, so later refreshes take the incremental
                // path.
                localItemsInitialized = true;

                // Notifications are suspended so the bulk update and re-sort reach bindings
                // together. The finally block re-enables them even if the update throws.
                localItems.DisableNotifications();

                try
                {
                    // Items judged equal by RecordingItemEqualityComparer go through the callback,
                    // which copies only HomeItem and Expires.
                    await localItems.UpdateItemsAsync(items, (n, e) =>
                    {
                        e.HomeItem = n.HomeItem;
                        e.Expires = n.Expires;
                    }, RecordingItemEqualityComparer.Default).ConfigureAwait(true);
                    await sortLocalItemsAsync().ConfigureAwait(true);
                }
                finally
                {
                    localItems.EnableNotifications();
                }

                OnPropertyChanged(nameof(LocalItemsCount));
                // ItemsCount is re-announced only while the device view is selected.
                if (selectedView == LibraryViewMode.Device)
                {
                    OnPropertyChanged(nameof(ItemsCount));
                }

                if (homeItems.Count > 0 && items.Count > 0)
                {
                    // Links each home item to the app-local device item with the same ID, and
                    // local items of other storage kinds are ignored. For example, home item A123
                    // and app-local item A123 give homeItem.LocalItem set and, unless A123 is
                    // mid-download, status Completed.
                    foreach (var update in
                        from x in homeItems
                        join y in
                        from l in localItems
                        where l.Storage == LibraryItemStorage.AppLocal
                        select l
                            on x.ID equals y.ID
                        select new
                        {
                            homeItem = x,
                            localItem = y
                        })
                    {
                        var homeItem = update.homeItem;
                        var item = update.localItem;

                        homeItem.LocalItem = item;

                        // A running download keeps its Downloading status so its progress state is
                        // not overwritten.
                        if (homeItem.DownloadStatus != DownloadStatus.Downloading)
                        {
                            homeItem.DownloadStatus = DownloadStatus.Completed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Falls back to a full load until one has succeeded, and after that only compares files by
        /// LocalFilePath.
        /// </summary>
        private async Task updateLocalItemsAsync()
        {
            if (!localItemsInitialized)
            {
                await getLocalItemsAsync().ConfigureAwait(true);
                return;
            }

            localItems.DisableNotifications();

            var itemsCount = localItems.Count;
            var hasChanges = false;

            try
            {
                // Paths are captured once before the background calls, so both the new-item and
                // deleted-item lookups compare against the list as it was when the refresh began.
                var localPaths = localItems.Select(l => l.LocalFilePath).ToList();
                var items = await Task.Run(() =>
                {
                    return localLibraryService.GetNewMediaItems(localPaths);
                }).ConfigureAwait(true);

                if (items != null)
                {
                    // hasChanges accumulates with |=, so either an addition or a removal triggers
                    // the re-sort below.
                    hasChanges |= await localItems.AddNewItemsAsync(items, RecordingItemEqualityComparer.Default).ConfigureAwait(true);
                }

                var deletedItems = await Task.Run(() =>
                {

                    return localLibraryService.GetDeletedMediaItems(localPaths);
                }).ConfigureAwait(true);
                if (deletedItems != null && deletedItems.Any())
                {
                    // Maps deleted paths back to item objects, and if several items share a path
                    // they are all removed.
                    var deletedItemObjects = localItems.Join(deletedItems, x => x.LocalFilePath, y => y, (x, y) => x).ToList();
                    if (deletedItemObjects != null && deletedItemObjects.Any())
                    {
                        hasChanges |= await localItems.RemoveExistingItemsAsync(deletedItemObjects).ConfigureAwait(true);
                    }
                }

                if (hasChanges)
                {
                    await sortLocalItemsAsync().ConfigureAwait(true);
                }
            }
            finally
            {
                // hasChanges is passed on so the re-enable can tell whether anything was added or
                // removed.
                localItems.EnableNotifications(hasChanges);
            }

            // This compares counts rather than hasChanges, so an equal number of additions and
            // removals changes the list without raising LocalItemsCount.
            if (itemsCount != localItems.Count)
            {
                OnPropertyChanged(nameof(LocalItemsCount));
                if (selectedView == LibraryViewMode.Device)
                {
                    OnPropertyChanged(nameof(ItemsCount));
                }
            }
        }

        /// <summary>
        /// Sorts the searched copy first and the full list second, and returns only the full list's
        /// result. An unlisted sort value returns false without touching either list. Cloud items
        /// use Updated for the recent orders.
        /// </summary>
        private async Task<bool> sortCloudItemsAsync()
        {
            switch (librarySort)
            {
                case LibrarySort.Alphabetical:
                    await searchedCloudItems.SortByAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                    return await cloudItems.SortByAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                case LibrarySort.AlphabeticalReversed:
                    await searchedCloudItems.SortByDescendingAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                    return await cloudItems.SortByDescendingAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                case LibrarySort.Recent:
                    await searchedCloudItems.SortByDescendingAsync<LibraryItem, DateTime?>(x => x.Updated).ConfigureAwait(true);
                    return await cloudItems.SortByDescendingAsync<LibraryItem, DateTime?>(x => x.Updated).ConfigureAwait(true);
                case LibrarySort.RecentReversed:
                    await searchedCloudItems.SortByAsync<LibraryItem, DateTime?>(x => x.Updated).ConfigureAwait(true);
                    return await cloudItems.SortByAsync<LibraryItem, DateTime?>(x => x.Updated).ConfigureAwait(true);
            }

            return false;
        }

        private async Task<bool> sortLocalItemsAsync()
        {
            switch (librarySort)
            {
                case LibrarySort.Alphabetical:
                    await searchedLocalItems.SortByAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                    return await localItems.SortByAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                case LibrarySort.AlphabeticalReversed:
                    await searchedLocalItems.SortByDescendingAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                    return await localItems.SortByDescendingAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                case LibrarySort.Recent:
                    // Local items sort on Recorded for the recent orders, whereas cloud items use
                    // the nullable Updated.
                    await searchedLocalItems.SortByDescendingAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
                    return await localItems.SortByDescendingAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
                case LibrarySort.RecentReversed:
                    await searchedLocalItems.SortByAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
                    return await localItems.SortByAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
            }

            return false;
        }

        /// <summary>
        /// Home items use the same keys as local items, with Recorded for the recent orders.
        /// </summary>
        private async Task<bool> sortHomeItemsAsync()
        {
            switch (librarySort)
            {
                case LibrarySort.Alphabetical:
                    await searchedHomeItems.SortByAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                    return await homeItems.SortByAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                case LibrarySort.AlphabeticalReversed:
                    await searchedHomeItems.SortByDescendingAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                    return await homeItems.SortByDescendingAsync<LibraryItem, string>(x => x.FullTitle).ConfigureAwait(true);
                case LibrarySort.Recent:
                    await searchedHomeItems.SortByDescendingAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
                    return await homeItems.SortByDescendingAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
                case LibrarySort.RecentReversed:
                    await searchedHomeItems.SortByAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
                    return await homeItems.SortByAsync<LibraryItem, DateTime>(x => x.Recorded).ConfigureAwait(true);
            }

            return false;
        }

        /// <summary>
        /// The three sorts run one after another, never concurrently, and their results are
        /// ignored.
        /// </summary>
        private async Task sortAllItemsAsync()
        {
            await sortCloudItemsAsync().ConfigureAwait(true);
            await sortLocalItemsAsync().ConfigureAwait(true);
            await sortHomeItemsAsync().ConfigureAwait(true);
        }

        /// <summary>
        /// Toggles edit mode. The first call enters it, and a second call leaves through manageDone
        /// instead of clearing Edit directly.
        /// </summary>
        private void manage()
        {
            if (Edit)
            {
                manageDone();
            }
            else
            {
                Edit = true;
            }
        }

        /// <summary>
        /// Finds the ID with an ordinal, case-sensitive comparison, and item?.ID tolerates null
        /// entries in cloudItems. When nothing matches, DownloadItemAsync still receives null,
        /// while a blank ID skips the call entirely.
        /// </summary>
        public async Task DownloadItemByIDAsync(string itemID, bool interactive)
        {
            Logger.Log($"INFO: Library.DownloadItemByIDAsync: called with interactive set to '{interactive.ToString()}' and itemID set to '{itemID}'");

            if (!string.IsNullOrWhiteSpace(itemID))
            {
                LibraryItem cloudItem = null;
                foreach (var item in cloudItems)
                {
                    bool setItem = itemID.Equals(item?.ID, StringComparison.Ordinal);
                    if (setItem)
                    {
                        cloudItem = item;
                        break;
                    }
                }

                await DownloadItemAsync(cloudItem, interactive).ConfigureAwait(true);
            }
        }
    }
}
