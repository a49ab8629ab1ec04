/*
 * Keeps the library's cloud, device and home recording lists, plus their search-filtered copies,
 * and tracks which item is selected in each view. Each view has its own selection setter, and
 * SelectedItemSearch routes to the one for the current view. Every selection is mirrored into
 * SelectedItem, which loads details for items that are neither local nor home. getItemsAsync loads
 * local items on the main thread while the cloud list is fetched on a background task. It then
 * merges the cloud result into cloudItems in place, auto-downloads or alerts for new recordings
 * per user email, links local and home items onto cloud items and re-sorts. GetActiveAutoDownload
 * combines network type, user settings and the off-peak window to decide whether automatic
 * downloads may start.
 */
using FFImageLoading;
using ZendaNex.Model;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    public partial class Library : ViewModelBase
    {

        /// <summary>
        /// Returns the largest of three bookmark sources: the database entry keyed by cloud ID, the
        /// item's own or its LocalItem's BookmarkTime, and the database entry keyed by home ID for
        /// home items. For example, a DB cloud value of 12, an item value of 30 and a LocalItem
        /// value of 45 give 45. A null item yields 0.
        /// </summary>
        private double getBookmarkTime(LibraryItem item)
        {
            var bookmarkCloudItemId = 0d;
            var bookmarkLocalCloudItemId = 0d;
            var bookmarkHomeItemId = 0d;
            if (item != null)
            {
                // Look up bookmark in DB, indexed by CloudItemId
                try
                {
                    // Blank IDs skip the cloud lookup, so that source stays at 0.
                    if (!string.IsNullOrWhiteSpace(item.ID))
                    {
                        bookmarkCloudItemId = localLibraryService.GetBookMarkTimeForCloudId(item.ID);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: Library.getBookmarkTime:" + ex.Message);
                }

                // Bookmark stored on the item itself
                bookmarkLocalCloudItemId = item.BookmarkTime;

                // Bookmark of the matching local item
                if (item.LocalItem != null)
                {
                    // Takes the larger value so that progress made on the downloaded copy is not
                    // lost.
                    bookmarkLocalCloudItemId = Math.Max(bookmarkLocalCloudItemId, item.LocalItem.BookmarkTime);
                }

                // Look up bookmark in DB, indexed by HomeItemId
                if (item.IsHome)
                {
                    // Unlike the cloud lookup, this call sits outside the try, so any exception it
                    // throws reaches the caller.
                    bookmarkHomeItemId = localLibraryService.GetBookMarkTimeForHomeId(item.ID);
                }
            }

            // Nested Math.Max picks the overall largest; with home 0, cloud 12 and local 45 the
            // result is 45.
            var bookmarkTime = Math.Max(
                bookmarkHomeItemId, Math.Max(
                bookmarkCloudItemId, bookmarkLocalCloudItemId));

            // With a null item the ?. operators leave the IsLocal and ID parts of the log message
            // empty.
            Logger.Log("INFO: Library.getBookmarkTime: BookmarkTime='" + bookmarkTime.ToString()
                + "', IsLocal='" + item?.IsLocal.ToString()
                + "', ID='" + item?.ID + "'");

            return bookmarkTime;
        }
        
        /// <summary>
        /// The view change goes through the SelectedView setter, so when offline it may keep the
        /// current view and show the offline popup; the lookup and selection below still run. A
        /// null or empty ID, or an ID not found in cloudItems, clears the cloud selection.
        /// </summary>
        private void selectCloudItemInternal(string itemID)
        {
            SelectedView = LibraryViewMode.Cloud;
            LibraryItem item = !string.IsNullOrEmpty(itemID) ? cloudItems.FirstOrDefault(n => n.ID == itemID) : null;
            
            SelectedCloudItem = item;

            if (item != null)
            {
                // The details page is opened only when a matching cloud item was selected.
                OpenDetailsPage.Execute(null);
            }

            Logger.Log("INFO: Library.selectCloudItemInternal(" + itemID + "): " + item?.Title);
        }

        /// <summary>
        /// Runs the selection on the main thread in every case, posting it there when called from
        /// another thread, because it changes bound properties and opens a page.
        /// </summary>
        public void SelectCloudItem(string itemID)
        {
            if (threadingHelperService.InvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() => selectCloudItemInternal(itemID));
            }
            else
            {
                selectCloudItemInternal(itemID);
            }
        }

        /// <summary>
        /// The count properties below read the backing collections directly and are not raised by
        /// these setters. CloudItemsCount and ItemsCount are raised explicitly after a reload or a
        /// view change.
        /// </summary>
        public SilentObservableCollection<LibraryItem> LocalItems
        {
            get => localItems;
            set => SetField(ref localItems, value);
        }
        public int LocalItemsCount => localItems.Count;
        
        public int SearchedLocalItemsCount => searchedLocalItems.Count;

        /// <summary>
        /// Picks the count for the current view; any other view mode yields 0.
        /// </summary>
        public int ItemsCount =>
            selectedView switch
            {
                LibraryViewMode.Cloud => CloudItemsCount,
                LibraryViewMode.Device => LocalItemsCount,
                LibraryViewMode.Home => HomeItemsCount,
                _ => 0,
            };

        public SilentObservableCollection<LibraryItem> CloudItems
        {
            get => cloudItems;
            set => SetField(ref cloudItems, value);
        }

        public SilentObservableCollection<LibraryItem> SearchedCloudItems
        {
            get => searchedCloudItems;
            set => SetField(ref searchedCloudItems, value);
        }

        public SilentObservableCollection<LibraryItem> SearchedLocalItems
        {
            get => searchedLocalItems;
            set => SetField(ref searchedLocalItems, value);
        }

        public SilentObservableCollection<LibraryItem> SearchedHomeItems
        {
            get => searchedHomeItems;
            set => SetField(ref searchedHomeItems, value);
        }

        public int CloudItemsCount => cloudItems.Count;

        public int SearchedCloudItemsCount => searchedCloudItems.Count;
               
        public SilentObservableCollection<LibraryItem> HomeItems
        {
            get => homeItems;
            set => SetField(ref homeItems, value);
        }
        public int HomeItemsCount => homeItems.Count;

        public int SearchedHomeItemsCount => searchedHomeItems.Count;

        /// <summary>
        /// Details are loaded only when the value actually changes and the item is neither local
        /// nor home. The posted lambda reads the selectedItem field when it runs, so a newer
        /// selection made before it runs is the one that gets loaded. IsDetailsLoading brackets the
        /// load.
        /// </summary>
        public LibraryItem SelectedItem
        {
            get => selectedItem;
            set
            {
                if (!SetField(ref selectedItem, value)) return;

                if (selectedItem != null && !selectedItem.IsLocalOrHome)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsDetailsLoading = true;
                        await libraryService.LoadItemDetailsAsync(selectedItem).ConfigureAwait(true);
                        IsDetailsLoading = false;
                    });
                }
            }
        }

        /// <summary>
        /// True only while the SelectedItemSearch setter is forwarding a value to a per-view
        /// selection.
        /// </summary>
        public bool SelectedItemFromSearchChanging
        {
            get => selectedItemFromSearchChanging;
            set => SetField(ref selectedItemFromSearchChanging, value);
        }
        
        /// <summary>
        /// A non-null selection is logged as an analytics event. The value is then mirrored into
        /// SelectedItem, and its position is stored in SelectedCloudItemIndex. The index is -1 when
        /// the selection is cleared or the item is not in cloudItems, since IndexOf returns -1 in
        /// that case.
        /// </summary>
        public LibraryItem SelectedCloudItem
        {
            get => selectedCloudItem;
            set
            {
                if (SetField(ref selectedCloudItem, value))
                {
                    if (value != null)
                    {
                        analyticsEventTrackerService.LogCustomEvent(
                            "Library_Cloud_Item_Clicked",
                            new Dictionary<string, object>
                            {
                                ["Recording_ID"] = value.ID
                            });
                    }
                    SelectedItem = selectedCloudItem;
                    SelectedCloudItemIndex = selectedCloudItem != null ? cloudItems.IndexOf(selectedCloudItem) : -1;
                }
            }
        }

        public int SelectedCloudItemIndex
        {
            get => selectedCloudItemIndex;
            set
            {
                SetField(ref selectedCloudItemIndex, value);
            }
        }

        /// <summary>
        /// Device counterpart of SelectedCloudItem: logs analytics for non-null values and mirrors
        /// into SelectedItem, but keeps no index.
        /// </summary>
        public LibraryItem SelectedLibraryItem
        {
            get => selectedLibraryItem;
            set
            {
                if (SetField(ref selectedLibraryItem, value))
                {
                    if (value != null)
                    {
                        analyticsEventTrackerService.LogCustomEvent(
                            "Library_Device_Item_Clicked",
                            new Dictionary<string, object>
                            {
                                ["Recording_ID"] = value.ID
                            });
                    }
                    SelectedItem = selectedLibraryItem;
                }
            }
        }

        /// <summary>
        /// Home counterpart of SelectedCloudItem, with its own analytics event name and no index.
        /// </summary>
        public LibraryItem SelectedHomeItem
        {
            get => selectedHomeItem;
            set
            {
                if (SetField(ref selectedHomeItem, value))
                {
                    if (value != null)
                    {
                        analyticsEventTrackerService.LogCustomEvent(
                            "Library_Home_Item_Clicked",
                            new Dictionary<string, object>
                            {
                                ["Recording_ID"] = value.ID
                            });
                    }
                    SelectedItem = selectedHomeItem;
                }
            }
        }

        /// <summary>
        /// Reads and writes whichever per-view selection matches selectedView; an unknown view
        /// reads as null and ignores writes.
        /// </summary>
        public LibraryItem SelectedItemSearch
        {
            get =>
                selectedView switch
                {
                    LibraryViewMode.Cloud => SelectedCloudItem,
                    LibraryViewMode.Device => SelectedLibraryItem,
                    LibraryViewMode.Home => SelectedHomeItem,
                    _ => null,
                };
            set
            {
                // The flag is cleared in finally, so it is reset even if a per-view setter throws.
                SelectedItemFromSearchChanging = true;
                try
                {
                    if (selectedView == LibraryViewMode.Cloud)
                    {
                        SelectedCloudItem = value;
                    }
                    else if (selectedView == LibraryViewMode.Device)
                    {
                        SelectedLibraryItem = value;
                    }
                    else if (selectedView == LibraryViewMode.Home)
                    {
                        SelectedHomeItem = value;
                    }
                }
                finally
                {
                    SelectedItemFromSearchChanging = false;
                }
            }
        }

        /// <summary>
        /// Switching to Cloud or Home while offline is refused unless the video player is active.
        /// Device is always allowed. On a real change, SelectedItem takes the selection remembered
        /// for the new view, and the view-dependent properties are raised.
        /// </summary>
        public LibraryViewMode SelectedView
        {
            get => selectedView;
            set
            {
                if (CurrentNetworkStatus == NetworkStatus.NotReachable && value != LibraryViewMode.Device && !videoPlayerService.IsActive)
                {
                    // Raising the change without storing the value makes bindings read back the
                    // unchanged view, so the control reverts.
                    OnPropertyChanged(nameof(SelectedView));

                    MessagingCenterManager.ShowPopupAsync(
                        new OfflinePopup
                        {
                            BindingContext = Application.Current.BindingContext
                        });

                    return;
                }

                if (SetField(ref selectedView, value))
                {
                    switch (selectedView)
                    {
                        case LibraryViewMode.Cloud:
                            SelectedItem = selectedCloudItem;
                            break;

                        case LibraryViewMode.Device:
                            // Must run this on main thread because iOS Photo manager will deadlock on background task
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // The ?. lets RequestPermissionsAsync return null without failing;
                                // any exceptions from the task are logged.
                                RequestPermissionsAsync()?.LogExceptions();
                            });
                            SelectedItem = selectedLibraryItem;
                            break;

                        case LibraryViewMode.Home:
                            manageDone();
                            SelectedItem = selectedHomeItem;
                            break;
                    }

                    // Search phrase, search results and item count all depend on the current view,
                    // so bindings must re-read them.
                    OnPropertyChanged(nameof(SearchPhrase));
                    OnPropertyChanged(nameof(RealTimeSearchedItems));
                    OnPropertyChanged(nameof(ItemsCount));

                    try
                    {
                        // Exceptions here are swallowed, so a failure cannot undo the view change,
                        // which is already stored.
                        DownloadChecked.ChangeCanExecute();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Choosing the sort that is already active flips it to its reversed form. For example,
        /// setting Alphabetical while Alphabetical is current stores AlphabeticalReversed, and
        /// setting it again returns to Alphabetical. Choosing a different sort is stored as given.
        /// </summary>
        public LibrarySort LibrarySort
        {
            get => librarySort;
            set
            {
                if (value == LibrarySort)
                {
                    if (value == LibrarySort.Alphabetical)
                    {
                        value = LibrarySort.AlphabeticalReversed;
                    }
                    else if (value == LibrarySort.AlphabeticalReversed)
                    {
                        value = LibrarySort.Alphabetical;
                    }
                    else if (value == LibrarySort.Recent)
                    {
                        value = LibrarySort.RecentReversed;
                    }
                    else if (value == LibrarySort.RecentReversed)
                    {
                        value = LibrarySort.Recent;
                    }
                }
                if (SetField(ref librarySort, value))
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The re-sort is posted to the main thread and its task is not awaited.
                        sortAllItemsAsync();
                    });

                    OnPropertyChanged(nameof(IsAlphabetical));
                    OnPropertyChanged(nameof(IsRecent));
                }
            }
        }

        /// <summary>
        /// True for either direction of the alphabetical sort; IsRecent is the same for date
        /// sorting.
        /// </summary>
        public bool IsAlphabetical => LibrarySort == LibrarySort.Alphabetical || LibrarySort == LibrarySort.AlphabeticalReversed;

        public bool IsRecent => LibrarySort == LibrarySort.Recent || LibrarySort == LibrarySort.RecentReversed;

        public bool Edit
        {
            get => edit;
            set => SetField(ref edit, value);
        }

        /// <summary>
        /// Wi-Fi downloads need AutoDownload, and cellular downloads need both cellular access
        /// flags. With off-peak enabled, the time must also fall inside the window and not within
        /// its last 5 minutes. With OffPeakEnd 06:00, a time of 05:57 gives 3 minutes and returns
        /// false, while 05:50 gives 10 and passes. makeLog only controls logging.
        /// </summary>
        public bool GetActiveAutoDownload(bool makeLog)
        {
            NetworkStatus internetConnectionStatus = reachabilityHelperService.InternetConnectionStatus;
            bool autoDownloadWiFi = AutoDownload &&
                internetConnectionStatus == NetworkStatus.ReachableViaWiFiNetwork;
            bool autoDownloadCellular = HasCellularAccess && HasAutoDownloadCellularAccess &&
                internetConnectionStatus == NetworkStatus.ReachableViaCarrierDataNetwork;

            if (makeLog)
            {
                Logger.Log("INFO: Library.getActiveAutoDownload: autoDownloadWiFi='" + autoDownloadWiFi.ToString()
                    + "', autoDownloadCellular='" + autoDownloadCellular.ToString() + "'");

                Logger.Log("INFO: Library.getActiveAutoDownload Off-Peak: Current local time: "
                    + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                Logger.Log("INFO: Library.getActiveAutoDownload Off-Peak: Enabled='" + OffPeakIsEnabled.ToString()
                    + "', Begin='" + OffPeakBegin.ToString()
                    + "', End='" + OffPeakEnd.ToString() + "'");
            }

            bool activeAutoDownload = autoDownloadWiFi || autoDownloadCellular;

            if (activeAutoDownload && OffPeakIsEnabled)
            {
                // Outside the off-peak window, auto-downloads are off

                if (!IsOffPeakWindowActive)
                {
                    if (makeLog)
                    {
                        Logger.Log("INFO: Library.getActiveAutoDownload Off-Peak: outside of offpeak window - returning false");
                    }
                    return false;
                }

                // A negative remainder is possible, for example 23:00 against an end of 06:00
                // gives -17 hours; the 5-minute check below then does not apply.
                var timeToShutdown = OffPeakEnd.Subtract(DateTime.Now.TimeOfDay);

                // Don't start downloads within the last 5 minutes of the off-peak window
                if (timeToShutdown.TotalMinutes > 0 && timeToShutdown.TotalMinutes <= 5)
                {
                    if (makeLog)
                    {
                        Logger.Log("INFO: Library.getActiveAutoDownload Off-Peak: too close to offpeak end - returning false");
                    }
                    return false;
                }
            }

            return activeAutoDownload;
        }

        #region Loading

        /// <summary>
        /// IsLoading covers the whole load of local and cloud items. Errors are logged and not
        /// rethrown, and IsLoading is reset in every case.
        /// </summary>
        private async Task loadItemsAsync()
        {
            IsLoading = true;
            try
            {
                await getItemsAsync();
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: Library.loadItemsAsync: " + ex.ToString());
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Passing true refreshes local items through updateLocalItemsAsync instead of
        /// getLocalItemsAsync. The cloud list is fetched either way when signed in.
        /// </summary>
        public Task UpdateCloudItemsAsync()
        {
            return getItemsAsync(true);
        }

        /// <summary>
        /// cloudItemsInitialized becomes true only after a fetch returns a collection, so this
        /// keeps fetching until one succeeds.
        /// </summary>
        public Task UpdateCloudItemsAsNeededAsync()
        {
            // Fetch items from service if no items are loaded
            if (!cloudItemsInitialized)
            {
                return UpdateCloudItemsAsync();
            }

            return Task.CompletedTask;
        }

        public Task UpdateLocalItemsAsync()
        {
            return getItemsAsync(false);
        }

        /// <summary>
        /// Once localItemsInitialized is true nothing is loaded; otherwise this is the same full
        /// reload as UpdateLocalItemsAsync, including the cloud fetch.
        /// </summary>
        public Task UpdateLocalItemsAsNeededAsync()
        {
            // Fetch items from service if no items are loaded
            if (!localItemsInitialized)
            {
                return UpdateLocalItemsAsync();
            }

            return Task.CompletedTask;
        }
        /// <summary>
        /// The local items task runs on the main thread while the cloud fetch runs on a background
        /// task, and both are awaited together. The later steps, including linking local and home
        /// items and re-sorting, run even when no cloud result arrives.
        /// </summary>
        private async Task getItemsAsync(bool cloudItemsOnly = false)
        {
            // Nullable so that a null collection can be compared too; any change in count later
            // triggers an account status refresh.
            var cloudItemsCountBeforeUpdate = cloudItems?.Count;
            Task getLocalItemsTask = cloudItemsOnly
                ? Device.InvokeOnMainThreadAsync(updateLocalItemsAsync)
                : Device.InvokeOnMainThreadAsync(getLocalItemsAsync);

            // When not signed in, the result is null, which leaves cloudItems and the download and
            // notification logic untouched.
            Task<IEnumerable<LibraryItem>> libraryItemsTask = accountService.SignedIn
                ? Task.Run<IEnumerable<LibraryItem>>(async () =>
                {
                    var collection = await libraryClient.GetAsync().ConfigureAwait(false);
                    if (collection == null)
                    {
                        return null;
                    }

                    if (collection.Entries != null)
                    {
                        // Only Alphabetical and Recent are ordered here; other sorts keep the
                        // server order until sortCloudItemsAsync runs below.
                        return librarySort switch
                        {
                            LibrarySort.Alphabetical => collection.Entries.OrderBy(x => x.FullTitle).ToList(),
                            LibrarySort.Recent => collection.Entries.OrderByDescending(x => x.Updated).ToList(),
                            _ => collection.Entries,
                        };
                    }

                    // Null Entries count as an empty library rather than a failed fetch, so
                    // cloudItemsInitialized is still set.
                    return new List<LibraryItem>();
                }) : Task.FromResult((IEnumerable<LibraryItem>)null);

            // An exception from either task propagates from here. After WhenAll, reading Result
            // does not block.
            await Task.WhenAll(getLocalItemsTask, libraryItemsTask).ConfigureAwait(true);
            var libraryItems = libraryItemsTask.Result;

            // Update cloud items
            if (libraryItems != null)
            {
                // Items are matched with RecordingItemEqualityComparer.Default; for each match,
                // the updater copies only the home link, local link and expiry onto the existing
                // instance.
                cloudItems.UpdateItems(
                    libraryItems,
                    (n, e) =>
                    {
                        // Cannot just assign e = n here because we need to mutate the LibraryItem (these have references)
                        e.HomeItem = n.HomeItem;
                        e.LocalItem = n.LocalItem;
                        e.Expires = n.Expires;
                    },
                    RecordingItemEqualityComparer.Default
                );

                cloudItemsInitialized = true;

                var downloadItems = await itemDownloaderService.GetDownloadItemsAsync().ConfigureAwait(true);
                // Marks cloud items still in the downloader's queue as Downloading.
                refreshItemsStatus(downloadItems, DownloadStatus.Downloading);

                // Save and create notifications for new items
                if (this.accountService.SignedIn)
                {
                    var email = this.accountService.UserInfo?.Email;
                    if (!string.IsNullOrEmpty(email))
                    {
                        // Items updated more than two days before now are skipped for
                        // auto-download and alerts; an item updated yesterday still counts.
                        var oldestRelevantDateTime = DateTime.UtcNow
                            .Subtract(TimeSpan.FromDays(2));

                        // A snapshot keeps the loops below stable across their awaits.
                        var cloudItemsCopy = cloudItems.ToList();
                        var cloudItemIDs = cloudItemsCopy.Select(item => item.ID).ToList();

                        // Computed once without logging and reused for the download and
                        // notification decisions.
                        bool activeAutoDownload = this.GetActiveAutoDownload(false);
                        if (activeAutoDownload)
                        {
                            // first, resume downloads forced into the off-peak window
                            await downloadForcedOffpeakDownloadsAsync().ConfigureAwait(true);

                            // next, retry failed downloads
                            await retryFailedDownloadsAsync().ConfigureAwait(true);
                        }

                        // On the first run for an email, all current IDs are stored without
                        // downloading them, so only items that appear later count as new.
                        if (!userStoreService.GetAutoDownloadDBCreated(email))
                        {
                            userStoreService.SetAutoDownloadDBCreated(email, true);

                            // Provision the DB to store the cloud ids
                            await Task.Run(() => localLibraryService.CreateCloudItemIds(cloudItemIDs)).ConfigureAwait(true);
                        }
                        else
                        {
                            // Automatically download any new items and load
                            List<string> storedCloudItemIds = await Task.Run(() =>
                                localLibraryService.GetStoredCloudItemIds()).ConfigureAwait(true);

                            // IDs not stored yet
                            List<string> newIds = storedCloudItemIds != null ? cloudItemIDs.Except(storedCloudItemIds).ToList() : cloudItemIDs;
                            // When auto-download is inactive, new IDs are not stored, so they stay
                            // new and are picked up on a later run when it is active.
                            if ((newIds.Count > 0) & activeAutoDownload)
                            {
                                await Task.Run(() => localLibraryService.CreateCloudItemIds(newIds)).ConfigureAwait(true);

                                foreach (var id in newIds)
                                {
                                    var newItem = cloudItemsCopy.FirstOrDefault(item => item.ID == id);
                                    if (newItem != null)
                                    {
                                        // The ID is already stored, so a skipped old item is not
                                        // retried later. Items without an Updated value are always
                                        // downloaded.
                                        if (newItem.Updated.HasValue && newItem.Updated.Value < oldestRelevantDateTime)
                                        {
                                            Logger.Log("WARNING: Library.getItemsAsync: Found new item for download: ID: "
                                                + newItem.ID + ". Ignoring because it is too old. Recorded on: "
                                                + newItem.Updated.Value.ToString(CultureInfo.InvariantCulture));
                                            continue;
                                        }

                                        Logger.Log("INFO: Library.getItemsAsync: Found new item for download: ID: "
                                            + newItem.ID);

                                        // Downloads start one at a time, each awaited before the
                                        // next.
                                        await this.DownloadItemAsync(newItem, false).ConfigureAwait(true);
                                    }
                                }
                            }
                        }

                        // On the first run for an email, every current ID is recorded as already
                        // notified, so the existing library raises no alerts.
                        if (!userStoreService.GetNotificationsDBCreated(email))
                        {
                            userStoreService.SetNotificationsDBCreated(email, true);

                            // Provision the DB to store the cloud ids
                            await Task.Run(() => localLibraryService.AddCloudItemsNotification(
                                cloudItemIDs,
                                NotificationType.NewRecording
                            )).ConfigureAwait(true);
                        }
                        else
                        {
                            // Automatically create notification for any new items
                            List<string> storedCloudItemNotifications = await Task.Run(() =>
                            {
                                var notificationItems = this.localLibraryService.GetStoredCloudItemNotifications(NotificationType.NewRecording);

                                // A null result means no notifications are stored yet, so every
                                // current ID counts as new.
                                var newIds = notificationItems != null ? cloudItemIDs.Except(notificationItems).ToList() : cloudItemIDs;

                                // Add the cloud item notifications, even if auto-downloads are not active.
                                // This preserves the alert the users get once, regardless of their preferences
                                this.localLibraryService.AddCloudItemsNotification(newIds,
                                    NotificationType.NewRecording);

                                // Returns only the IDs recorded in this pass; these are the
                                // candidates for alerts below.
                                return newIds;
                            }).ConfigureAwait(true);

                            // When auto-download is active, the new IDs are still recorded above,
                            // so they never produce an alert on a later run.
                            if (storedCloudItemNotifications != null && !activeAutoDownload)
                            {
                                // But alert only if auto-downloading is disabled
                                foreach (var id in storedCloudItemNotifications)
                                {
                                    var newItem = cloudItemsCopy.FirstOrDefault(item => item.ID == id);
                                    if (newItem != null)
                                    {
                                        if (newItem.Updated.HasValue && newItem.Updated.Value < oldestRelevantDateTime)
                                        {
                                            Logger.Log("WARNING: Library.getItemsAsync: Found new item for download: ID: "
                                                + newItem.ID + ". Ignoring local notification because it is too old. Recorded on: "
                                                + newItem.Updated.Value.ToString(CultureInfo.InvariantCulture));
                                            continue;
                                        }

                                        Logger.Log("INFO: Library.getItemsAsync: Found new item for download: ID: "
                                            + newItem.ID + ". Triggering local notification");
                                        var msg = LocalLibraryUtils.CreateDownloadNotificationMessage(newItem);
                                        await remoteNotificationsService.TriggerLocalNotificationAsync(msg).ConfigureAwait(true);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Load cloud items onto local items if exist on cloud
            foreach (var localItem in localItems)
            {
                // A local item without an ID is first matched to a cloud item to obtain one.
                if (string.IsNullOrWhiteSpace(localItem.ID))
                {
                    setLocalItemIDFromMatchingItem(localItem, cloudItems);
                }

                // Only local items stored as AppLocal are linked to a cloud item with the same ID.
                var matchingCloudItem = cloudItems.FirstOrDefault(item => item.ID == localItem.ID && localItem.Storage == LibraryItemStorage.AppLocal);
                if (matchingCloudItem != null)
                {
                    matchingCloudItem.LocalItem = localItem;
                    // If downloading, don't change the status.
                    if (matchingCloudItem.DownloadStatus != DownloadStatus.Downloading)
                    {
                        // A linked local copy marks the download Completed, unless a download is
                        // still in progress.
                        matchingCloudItem.DownloadStatus = DownloadStatus.Completed;
                    }
                }
            }

            // Load cloud items onto home items
            foreach ((LibraryItem homeItem, LibraryItem cloudItem) in homeItems.Join(cloudItems,
                x => x.ID,
                x => x.ID,
                (homeItem, cloudItem) => (homeItem, cloudItem)))
            {
                // The join pairs each home item with every cloud item that shares its ID, and sets
                // that cloud item's HomeItem.
                cloudItem.HomeItem = homeItem;
            }

            // Sorting runs after linking, so sorts that read linked items see current data.
            await sortCloudItemsAsync().ConfigureAwait(true);

            OnPropertyChanged(nameof(CloudItemsCount));

            // A change in count, including from a null collection before the update, refreshes the
            // account status.
            if (cloudItemsCountBeforeUpdate != CloudItemsCount)
            {
                await accountService.FetchAccountStatusAsync().ConfigureAwait(true);
            }

            if (selectedView == LibraryViewMode.Cloud)
            {
                // ItemsCount mirrors the cloud count only in the Cloud view, so other views need
                // no refresh.
                OnPropertyChanged(nameof(ItemsCount));
            }

            foreach (var i in cloudItems)
            {
                // Every cloud item's expiry date is refreshed after the merge, which may have
                // changed Expires.
                i.RefreshExpiresDate();
            }
        }
        #endregion
    }
}
