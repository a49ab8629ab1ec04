/*
 * Handles the download side of the library view model: it reacts to downloader events (progress,
 * completion, request failures) and to user actions such as resending a download email,
 * downloading checked items and deleting several items at once. Download events are matched to
 * entries in the shared homeItems and cloudItems collections by ID or download URL, and their
 * DownloadStatus, DownloadProgress and the four item commands are kept in step. A successful
 * completion builds an app-local media item, links it to its home and cloud counterparts, and
 * merges it into localItems. While off-peak downloading is enabled and its window is inactive,
 * downloads that are not home items and not manually allowed are cancelled, both on each progress
 * tick and after each completion. Polling on network recovery and an hourly-staleness check for
 * stuck downloads round out the lifecycle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    public partial class Library : ViewModelBase
    {

        #region Properties

        /// <summary>
        /// Number of checked home items, set through SetField; manageDone resets it to zero when a
        /// batch action ends.
        /// </summary>
        public int CheckedHomeItemsCount
        {
            get => checkedHomeItemsCount;
            set => SetField(ref checkedHomeItemsCount, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Command for checking a home item; the protected setter limits assignment to this class
        /// and its subclasses.
        /// </summary>
        public ICommand HomeItemChecked
        {
            get;
            protected set;
        }

        #endregion

        #region Download actions

        /// <summary>
        /// Logs the analytics click before any check, so every tap is counted even when the method
        /// returns early. It then requires a signed-in account, a non-empty email and a confirmed
        /// prompt before asking the server to resend, and maps the response to one of four alerts.
        /// </summary>
        async Task resendEmailAsync(LibraryItem item)
        {
            analyticsEventTrackerService.LogCustomEvent("Library_Cloud_Item_Email_Link_Clicked", new Dictionary<string, object>
                                                        {
                                                            { "Recording_ID", item?.ID }
                                                        });

            // Returns silently when signed out; no alert tells the user why nothing happened.
            if (!accountService.SignedIn)
            {
                return;
            }

            string email = accountService.UserInfo?.Email;
            if (string.IsNullOrEmpty(email))
            {
                return;
            }

            // The prompt shows the account email formatted with the current culture; a false
            // result ends the method without sending any request.
            if (!await alertViewService.ShowAlertAsync(StringResources.ResendDownloadEmailTitle,
                                                       string.Format(CultureInfo.CurrentCulture, StringResources.ResendDownloadEmailMessageFormat, email),
                                                       StringResources.YesAction, StringResources.NoAction)
                .ConfigureAwait(true))
            {
                return;
            }

            // ConfigureAwait(true) resumes on the captured context, so the alerts that follow are
            // shown from the same context as the caller.
            RestRequestResponse response = await notificationClient.ResendEmailAsync(item.ID).ConfigureAwait(true);
            // A null response is reported with the generic resend error rather than the not-found
            // message.
            if (response == null)
            {
                await alertViewService.ShowAlertAsync(StringResources.OopsTitle,
                                                      StringResources.ResendDownloadEmailErrorMessage,
                                                      StringResources.OkAction)
                    .ConfigureAwait(true);
            }
            else if (response.Success)
            {
                await alertViewService.ShowAlertAsync(StringResources.EmailSentTitle,
                                                      StringResources.ResendDownloadEmailSuccessMessage,
                                                      StringResources.OkAction)
                    .ConfigureAwait(true);
            }
            else if (response.ErrorCode == "LIBRARY_ITEM_NO_LONGER_EXISTS")
            {
                await alertViewService.ShowAlertAsync(StringResources.DownloadUnavailableTitle,
                                                      StringResources.ResendDownloadEmailUnavailableErrorMessage,
                                                      StringResources.OkAction)
                    .ConfigureAwait(true);
            }
            else
            {
                await alertViewService.ShowAlertAsync(StringResources.OopsTitle,
                                                      StringResources.ResendDownloadEmailNotFoundErrorMessage,
                                                      StringResources.OkAction)
                    .ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Downloads the checked items of the Cloud or Home view one after another, awaiting each
        /// before starting the next. In any other view nothing is downloaded, but manageDone still
        /// clears the checks. An exception stops the remaining items and is only logged.
        /// </summary>
        async Task downloadCheckedAsync()
        {
            try
            {
                if (selectedView == LibraryViewMode.Cloud)
                {
                    // ToList takes a snapshot, so the loop is not disturbed if cloudItems changes
                    // while a download is awaited.
                    List<LibraryItem> checkedLibraryCloudItems = cloudItems.Where(item => item.Checked).ToList();
                    foreach (LibraryItem libraryCloudItem in checkedLibraryCloudItems)
                    {
                        LibraryItem item = libraryCloudItem;
                        if (item == null)
                        {
                            Logger.Log("WARNING: Library.downloadCheckedAsync: Cloud item is null");
                            continue;
                        }

                        // When the cloud item has a home equivalent, that home item is checked and
                        // downloaded instead of the cloud one.
                        if (item.HomeItem != null)
                        {
                            Logger.Log("INFO: Library.downloadCheckedAsync: Use the home item equivalent for selected item");
                            item = item.HomeItem;
                        }

                        // Items already Downloading or Completed are skipped to avoid a second
                        // download; any other status, such as Failed or Canceled, is downloaded
                        // again.
                        if (item.DownloadStatus == DownloadStatus.Downloading || item.DownloadStatus == DownloadStatus.Completed)
                        {
                            Logger.Log("WARNING: Library.downloadCheckedAsync: Do not download the cloud item with ID = " + item.ID + ", because its download status is '"
                                       + item.DownloadStatus.ToString() + "'");
                            continue;
                        }

                        await doItemDownloadAsync(item, true).ConfigureAwait(true);
                    }
                }
                else if (selectedView == LibraryViewMode.Home)
                {
                    List<LibraryItem> checkedLibraryHomeItems = homeItems.Where(item => item.Checked).ToList();
                    foreach (LibraryItem homeItem in checkedLibraryHomeItems)
                    {
                        if (homeItem == null)
                        {
                            Logger.Log("WARNING: Library.downloadCheckedAsync: Home item is null");
                            continue;
                        }

                        if (homeItem.DownloadStatus == DownloadStatus.Downloading || homeItem.DownloadStatus == DownloadStatus.Completed)
                        {
                            Logger.Log("WARNING: Library.downloadCheckedAsync: Do not download the home item with ID = " + homeItem.ID + ", because its download status is '"
                                       + homeItem.DownloadStatus.ToString() + "'");
                            continue;
                        }

                        await doItemDownloadAsync(homeItem, true).ConfigureAwait(true);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.downloadCheckedAsync: " + e);
            }

            // Runs after the try/catch so manage mode is left even when a download throws.
            manageDone();
        }

        #endregion

        #region Manage mode

        /// <summary>
        /// Leaves manage mode by unchecking every cloud, local and home item, then zeroing
        /// CheckedHomeItemsCount and clearing Edit. If a loop throws, later items may stay checked,
        /// but the count and Edit are still reset.
        /// </summary>
        void manageDone()
        {
            try
            {
                foreach (LibraryItem cloudItem in cloudItems)
                {
                    cloudItem.Checked = false;
                }

                foreach (LibraryItem localItem in localItems)
                {
                    localItem.Checked = false;
                }

                foreach (LibraryItem homeItem in homeItems)
                {
                    homeItem.Checked = false;
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.manageDone: " + e.Message);
            }

            CheckedHomeItemsCount = 0;
            Edit = false;
        }

        #endregion

        #region Delete recordings

        /// <summary>
        /// Deletes a batch of items and reports whether all deletions succeeded. When every item is
        /// cloud-only it sends one server request with all IDs; otherwise each item goes through
        /// DeleteItemAsync and a single failure sets the result to false without stopping the rest.
        /// An empty sequence satisfies All, so it takes the batch path with an empty ID array.
        /// </summary>
        async Task<bool> deleteMultipleItemsAsync(IEnumerable<LibraryItem> items)
        {
            bool success = true;

            // Set outside the try so the finally block always balances it back to false.
            IsLoading = true;

            try
            {
                // For example, three cloud-only items produce one DeleteAsync call with three IDs,
                // while the same three plus one local item send all four through DeleteItemAsync
                // individually.
                if (items.All(i => !i.IsLocal && !i.IsHome))
                {
                    RestRequestResponse response = await libraryClient.DeleteAsync(items.Select(i => i.ID).ToArray()).ConfigureAwait(true);
                    // On a null or unsuccessful response nothing is removed locally and the method
                    // returns false.
                    if (response == null || !response.Success)
                    {
                        success = false;
                    }
                    else
                    {
                        foreach (LibraryItem item in items)
                        {
                            // Local copies are removed only after the server confirms the batch
                            // deletion.
                            await deleteCloudItemLocallyAsync(item).ConfigureAwait(true);
                        }

                        OnPropertyChanged(nameof(CloudItemsCount));

                        // The account status is fetched again once the cloud items are gone.
                        await accountService.FetchAccountStatusAsync().ConfigureAwait(true);

                        if (selectedView == LibraryViewMode.Cloud)
                        {
                            // ItemsCount is raised only while the Cloud view is selected,
                            // following the same pattern used for the Device view elsewhere here.
                            OnPropertyChanged(nameof(ItemsCount));
                        }

                        // The refresh command runs only when it is assigned and currently
                        // executable.
                        if (RefreshCloudItems != null && RefreshCloudItems.CanExecute(null))
                        {
                            RefreshCloudItems.Execute(null);
                        }
                    }
                }
                else
                {
                    foreach (LibraryItem item in items)
                    {
                        if (!(await DeleteItemAsync(item).ConfigureAwait(true)))
                        {
                            success = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.deleteMultipleItemsAsync: " + e);
                success = false;
            }
            finally
            {
                IsLoading = false;
            }

            return success;
        }

        #endregion
        #region Polling

        /// <summary>
        /// Refreshes the cloud items, showing the loading indicator only when requested and no
        /// pull-to-refresh is already in progress. Exceptions are logged and not rethrown.
        /// </summary>
        public override async Task PollAsync(bool showLoading)
        {
            // For example, showLoading true while IsRefreshing is true becomes false, so the
            // refresh indicator is the only one shown and IsLoading is left untouched.
            showLoading = showLoading && !IsRefreshing;

            if (showLoading)
            {
                IsLoading = true;
            }

            try
            {
                await UpdateCloudItemsAsync().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.PollAsync: " + e);
            }
            finally
            {
                // Clears IsLoading only if this call set it, so a loading state owned by another
                // operation is not cut short.
                if (showLoading)
                {
                    IsLoading = false;
                }
            }
        }

        #endregion
        #region Download management

        /// <summary>
        /// Maps a completion result to a final status. Cancelled takes priority over Error, and
        /// Completed is set only when neither applies. The progress is cleared in all three cases;
        /// a null item is only logged.
        /// </summary>
        void updateDownloadedItemStatus(LibraryItem itemBeingDownloaded, AsyncCompletedEventArgs asyncCompletedEventArgs)
        {
            if (itemBeingDownloaded != null)
            {
                if (asyncCompletedEventArgs.Cancelled)
                {
                    itemBeingDownloaded.DownloadStatus = DownloadStatus.Canceled;
                }
                else if (asyncCompletedEventArgs.Error != null)
                {
                    itemBeingDownloaded.DownloadStatus = DownloadStatus.Failed;
                }
                else
                {
                    itemBeingDownloaded.DownloadStatus = DownloadStatus.Completed;
                }

                itemBeingDownloaded.DownloadProgress = null;

                Logger.Log("INFO: Library.updateDownloadedItemStatus: itemBeingDownloaded.DownloadStatus = " + itemBeingDownloaded.DownloadStatus.ToString());
            }
            else
            {
                Logger.Log("WARNING: Library.updateDownloadedItemStatus: itemBeingDownloaded is null");
            }
        }

        /// <summary>
        /// Async void handler for a finished download. It reads the download's details from
        /// UserState, leaves errors that will be retried alone, updates the home item, the cloud
        /// item and the cloud item's home item, handles retry and off-peak bookkeeping, notifies
        /// the user, and on success records and links the local file before applying off-peak
        /// cancellation to the remaining downloads.
        /// </summary>
        async void itemDownloader_DownloadComplete(object sender, AsyncCompletedEventArgs asyncCompletedEventArgs)
        {
            Logger.Log("INFO: Library.itemDownloader_DownloadComplete");
            // UserState is cast directly to DownloadProgress, so the downloader must attach that
            // object to every completion it raises.
            DownloadProgress downloadCompleteProgress = (DownloadProgress)asyncCompletedEventArgs.UserState;
            string id = downloadCompleteProgress.Id;
            string url = downloadCompleteProgress.Url;
            bool willRetryOnError = downloadCompleteProgress.WillRetryOnError;
            string localFilePath = downloadCompleteProgress.LocalFilePath;
            string title = downloadCompleteProgress.Title;
            bool isCustomError = downloadCompleteProgress.IsCustomError;
            bool isHome = downloadCompleteProgress.IsHome;

            Logger.Log("INFO: Library.itemDownloader_DownloadComplete: id='" + id + "', url='" + url + "', title='" + title
                       + "', localFilePath='" + localFilePath + "', isHome='" + isHome + "'");

            // An errored download that the downloader will retry returns here, leaving the status
            // and notifications untouched. A cancellation always continues, even when
            // willRetryOnError is set.
            if (!asyncCompletedEventArgs.Cancelled && asyncCompletedEventArgs.Error != null && willRetryOnError)
            {
                Logger.Log("INFO: Library.itemDownloader_DownloadComplete: Return");
                return;
            }

            // Matching uses ID or download URL, and the first match wins.
            LibraryItem itemBeingDownloadedHome = homeItems.FirstOrDefault(item => item.ID == id || item.DownloadUrl == url);
            updateDownloadedItemStatus(itemBeingDownloadedHome, asyncCompletedEventArgs);

            LibraryItem itemBeingDownloadedCloud = cloudItems.FirstOrDefault(item => item.ID == id || item.DownloadUrl == url);
            updateDownloadedItemStatus(itemBeingDownloadedCloud, asyncCompletedEventArgs);
            // The cloud item's linked home item is also updated; when it is the same object as
            // itemBeingDownloadedHome, the same status is simply set twice.
            updateDownloadedItemStatus(itemBeingDownloadedCloud?.HomeItem, asyncCompletedEventArgs);

            // isHome decides which counterpart drives the retry bookkeeping, the thumbnail and the
            // command refresh below.
            LibraryItem itemBeingDownloaded = isHome ? itemBeingDownloadedHome : itemBeingDownloadedCloud;
            // Removing the progress-notification record for this ID lets
            // CheckForStuckRecordingsAsync notify again if a later download of it stalls.
            localLibraryService.DeleteDownloadProgressNotification(id);

            if (itemBeingDownloaded != null)
            {
                switch (itemBeingDownloaded.DownloadStatus)
                {
                    case DownloadStatus.Completed:
                        // A forced off-peak track reports completion to the server with this
                        // device's ID, and only then is its tracking record removed.
                        if (localLibraryService.IsForcedOffpeakDownloadTrack(id))
                        {
                            Logger.Log("INFO: Library.itemDownloader_DownloadComplete: Item is forced download. calling offpeak/final");
                            await libraryClient.OffpeakFinalAsync(userStoreService.GetUniqueDeviceID(), id, ScheduleDownloadResult.DownloadComplete)
                                                .ConfigureAwait(true);
                            localLibraryService.DeleteForcedOffpeakDownloadTrack(id);
                        }

                        // A successful download clears every retry and off-peak record kept for
                        // this ID.
                        localLibraryService.DeleteDownloadRetry(id);
                        localLibraryService.DeleteForcedOffpeakDownload(id);
                        localLibraryService.DeleteManualDownloadOutsideOffpeak(id);
                        break;
                    case DownloadStatus.Failed:
                        // A failure adds a retry record only once. Canceled and other statuses
                        // leave all records unchanged.
                        if (!localLibraryService.DownloadRetryExist(id))
                        {
                            localLibraryService.AddDownloadRetry(id);
                        }
                        break;
                }
            }

            // A cancelled download is only logged; the user gets no notification.
            if (asyncCompletedEventArgs.Cancelled)
            {
                Logger.Log("WARNING: Library.itemDownloader_DownloadComplete: The download task is cancelled");
            }
            else
            {
                if (asyncCompletedEventArgs.Error != null)
                {
                    // There was an error during the operation
                    string message = string.Format(CultureInfo.InvariantCulture, StringResources.LibraryDownloadErrorMessageFormat, title);
                    // A custom error replaces the formatted title message with the error's own
                    // text.
                    if (isCustomError)
                    {
                        message = asyncCompletedEventArgs.Error.Message;
                    }

                    AppNotificationMessage downloadErrorMessage = new AppNotificationMessage { ID = id, Text = message, Type = AppNotificationType.DownloadFailed };
                    await remoteNotificationsService.TriggerLocalNotificationAsync(downloadErrorMessage).ConfigureAwait(true);
                    Logger.Log("WARNING: Library.itemDownloader_DownloadComplete: Error = " + message);
                }
                else
                {
                    // The operation completed - notify the user
                    string downloadSuccessMessage = string.Format(CultureInfo.InvariantCulture, StringResources.LibraryDownloadSuccessMessageFormat, title);
                    AppNotificationMessage completionMessage =
                        new AppNotificationMessage { ID = id, Text = downloadSuccessMessage, Type = AppNotificationType.DownloadComplete };
                    await remoteNotificationsService.TriggerLocalNotificationAsync(completionMessage).ConfigureAwait(true);
                    Logger.Log("INFO: Library.itemDownloader_DownloadComplete: Recording with ID = '" + id + "' and localFilePath = '" + localFilePath
                               + "' was downloaded successfully");

                    // Describes the downloaded file as an app-local item, reusing the matched
                    // item's thumbnail when there is one.
                    LibraryItem downloadedItem = new LibraryItem
                                                 {
                                                     ID = id,
                                                     Storage = LibraryItemStorage.AppLocal,
                                                     LocalFilePath = localFilePath,
                                                     ThumbnailUrl = itemBeingDownloaded?.ThumbnailUrl
                                                 };

                    // If the media item cannot be created, no linking or list update follows,
                    // although the success notification has already been sent.
                    if (!localLibraryService.CreateMediaItem(downloadedItem, true))
                    {
                        Logger.Log("INFO: Library.itemDownloader_DownloadComplete: Unable to create media item");
                    }
                    else
                    {
                        // Links the new local item both ways. The cloud item's HomeItem is
                        // overwritten with itemBeingDownloadedHome even when that is null.
                        downloadedItem.HomeItem = itemBeingDownloadedHome;
                        if (itemBeingDownloadedHome != null)
                        {
                            itemBeingDownloadedHome.LocalItem = downloadedItem;
                        }

                        if (itemBeingDownloadedCloud != null)
                        {
                            itemBeingDownloadedCloud.LocalItem = downloadedItem;
                            itemBeingDownloadedCloud.HomeItem = itemBeingDownloadedHome;
                        }

                        // Suspends change notifications so the removal, addition and sort reach
                        // the UI as one refresh; the finally block re-enables them even if an
                        // await throws.
                        localItems.DisableNotifications();
                        bool hasChanges = false;
                        try
                        {
                            // Entries with the same path and storage are removed first, so
                            // downloading the same file again replaces its entry instead of
                            // duplicating it.
                            List<LibraryItem> localItemDuplicates =
                                localItems.Where(item => item.LocalFilePath == downloadedItem.LocalFilePath && item.Storage == downloadedItem.Storage).ToList();
                            hasChanges = (await localItems.RemoveExistingItemsAsync(localItemDuplicates).ConfigureAwait(true)) || hasChanges;

                            // The await is placed before "|| hasChanges" so it always runs; with
                            // the operands reversed, a true hasChanges would short-circuit and
                            // skip the add.
                            hasChanges = (await localItems.AddNewItemsAsync(new List<LibraryItem> { downloadedItem }, RecordingItemEqualityComparer.Default)
                                                          .ConfigureAwait(true)) || hasChanges;

                            if (hasChanges)
                            {
                                // Sorting happens only when the list actually changed.
                                await sortLocalItemsAsync().ConfigureAwait(true);
                            }
                        }
                        finally
                        {
                            localItems.EnableNotifications(hasChanges);
                        }

                        OnPropertyChanged(nameof(LocalItemsCount));

                        if (selectedView == LibraryViewMode.Device)
                        {
                            OnPropertyChanged(nameof(ItemsCount));
                        }
                    }
                }
            }

            // The command states are refreshed only when a matching item was found; a failure
            // there is logged and does not stop the off-peak step.
            if (itemBeingDownloaded != null)
            {
                try
                {
                    Download.ChangeCanExecute();
                    CancelDownload.ChangeCanExecute();
                    Delete.ChangeCanExecute();
                    Play.ChangeCanExecute();
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: Library.itemDownloader_DownloadComplete: " + ex.Message);
                }
            }

            // Outside an active off-peak window, the cloud items are refreshed first and then
            // every other cloud download still running is checked.
            if (OffPeakIsEnabled && !IsOffPeakWindowActive)
            {
                await UpdateCloudItemsAsNeededAsync().ConfigureAwait(true);

                // The finished ID is excluded. The query is lazy, so it is evaluated once by Any
                // and again by the foreach.
                IEnumerable<LibraryItem> activeDownloads = cloudItems.Where(i => i.DownloadStatus == DownloadStatus.Downloading && i.ID != id);

                if (activeDownloads.Any())
                {
                    foreach (LibraryItem activeDownload in activeDownloads)
                    {
                        // Home downloads, and cloud items whose home equivalent is downloading,
                        // are never cancelled here.
                        if (activeDownload.IsHome || (activeDownload.HomeItem != null && activeDownload.HomeItem.DownloadStatus == DownloadStatus.Downloading))
                        {
                            Logger.Log("INFO: Library.itemDownloader_DownloadComplete: Do not cancel a 'Home' item downloading, id=" + activeDownload.ID);
                            continue;
                        }

                        // All other downloads are outside the DL window, so cancel
                        if (!localLibraryService.IsManualDownloadOutsideOffpeak(activeDownload.ID))
                        {
                            // The download is cancelled and its cloud ID record removed; a forced
                            // download is remembered so it can run again in a later off-peak
                            // window.
                            Logger.Log("WARNING: Library.itemDownloader_DownloadComplete: Canceling item: " + activeDownload.ID
                                       + " because outside offpeak window");
                            cancelDownload(activeDownload);
                            localLibraryService.DeleteCloudItemId(activeDownload.ID);

                            if (activeDownload.IsForcedDownload)
                            {
                                localLibraryService.AddForcedOffpeakDownload(activeDownload.ID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the off-peak rule to a single download on each progress tick. It cancels only
        /// when off-peak is enabled, the window is inactive, the item exists, is not a home item,
        /// has no home equivalent downloading and was not manually allowed outside off-peak.
        /// Exceptions are logged, not thrown.
        /// </summary>
        void checkActiveDownloadInOffPeakWindow(LibraryItem activeDownload, bool isHomeEquivalentDownloading)
        {
            try
            {
                if (OffPeakIsEnabled &&
                    !IsOffPeakWindowActive &&
                    activeDownload != null &&
                    !isHomeEquivalentDownloading &&
                    !activeDownload.IsHome &&
                    !localLibraryService.IsManualDownloadOutsideOffpeak(activeDownload.ID))
                {
                    Logger.Log("WARNING: Library Offpeak: canceling: " + activeDownload.ID);
                    cancelDownload(activeDownload);
                    localLibraryService.DeleteCloudItemId(activeDownload.ID);
                    if(activeDownload.IsForcedDownload)
                    {
                        localLibraryService.AddForcedOffpeakDownload(activeDownload.ID);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.checkActiveDownloadsInOffPeakWindow: " + e);
            }   
        }

        /// <summary>
        /// Async void handler for a download request that failed. It builds a display name, marks
        /// the matching items Failed, then passes the result on for failure handling with that name
        /// and the home flag.
        /// </summary>
        async void itemDownloader_DownloadRequestFailed(object sender, DownloadRequestFailedEventArgs eventArgs)
        {
            DownloadItem progressFailed = eventArgs.DownloadItem;
            string name = string.Empty;
            try
            {
                // For example, "Show.mp4" becomes "Show". If parsing throws or returns a blank
                // name, the raw FileName is used instead.
                name = Path.GetFileNameWithoutExtension(progressFailed.FileName);
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrWhiteSpace(name))
            {
                name = progressFailed.FileName;
            }

            Logger.Log("INFO: Library.itemDownloader_DownloadRequestFailed: Name=" + name + ", IsHome=" + progressFailed.IsHome + ", Url=" + progressFailed.Url);

            refreshItemsStatus(new List<DownloadItem> { progressFailed }, DownloadStatus.Failed);
            await processFailedDownloadResultAsync(eventArgs.DownloadResult, true, name, progressFailed.IsHome).ConfigureAwait(true);
        }

        /// <summary>
        /// Sets the given status on the home or cloud item matched by ID or URL; for a home item,
        /// the cloud item with the same ID is synced too. Progress is cleared only for Failed. The
        /// four commands refresh only when some status actually changed.
        /// </summary>
        void refreshItemsStatus(List<DownloadItem> downloadItems, DownloadStatus downloadStatus)
        {
            Logger.Log("INFO: Library.refreshItemsStatus");
            bool hasChanges = false;

            foreach (DownloadItem downloadItem in downloadItems)
            {
                // IsHome picks which collection is searched, so a home download never matches a
                // cloud entry at this step.
                LibraryItem item = (downloadItem.IsHome ? homeItems : cloudItems).Where(i => downloadItem.Id == i.ID || downloadItem.Url == i.DownloadUrl).FirstOrDefault();
                if (item != null)
                {
                    if (item.DownloadStatus != downloadStatus)
                    {
                        item.DownloadStatus = downloadStatus;
                        if (downloadStatus == DownloadStatus.Failed)
                        {
                            item.DownloadProgress = null;
                        }

                        hasChanges = true;
                    }

                    if (item.IsHome)
                    {
                        // The cloud counterpart is matched by ID only, not by URL.
                        LibraryItem cloudItem = cloudItems.Where(i => item.ID == i.ID).FirstOrDefault();

                        if (cloudItem != null && cloudItem.DownloadStatus != downloadStatus)
                        {
                            cloudItem.DownloadStatus = downloadStatus;
                            if (downloadStatus == DownloadStatus.Failed)
                            {
                                cloudItem.DownloadProgress = null;
                            }

                            hasChanges = true;
                        }
                    }
                }
                else
                {
                    Logger.Log("WARNING: Library.itemDownloaderOnSessionRestored: Unable to set the download status of the item");
                }
            }

            if (hasChanges)
            {
                Download.ChangeCanExecute();
                CancelDownload.ChangeCanExecute();
                Delete.ChangeCanExecute();
                Play.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Progress for a home download updates both the home and cloud lists; any other progress
        /// updates only the cloud list.
        /// </summary>
        void itemDownloader_DownloadProgress(object sender, DownloadProgress itemDownloaderProgress)
        {
            if (itemDownloaderProgress.IsHome)
            {
                updateProgress(homeItems, itemDownloaderProgress);
            }

            updateProgress(cloudItems, itemDownloaderProgress);
        }

        /// <summary>
        /// On the first tick for an item, its status becomes Downloading and the commands refresh
        /// once. Every tick stores the progress object and stamps it with the current UTC time,
        /// then applies the off-peak check. A home download assigns the same DownloadProgress
        /// instance to its home and cloud entries, so both share the stamp.
        /// </summary>
        void updateProgress<T>(SilentObservableCollection<T> items, DownloadProgress itemDownloaderProgress) where T : LibraryItem
        {
            if (items == null)
            {
                return;
            }

            T item = items.FirstOrDefault(i => i.ID == itemDownloaderProgress.Id || i.DownloadUrl == itemDownloaderProgress.Url);

            if (item != null)
            {
                if (item.DownloadStatus != DownloadStatus.Downloading)
                {
                    item.DownloadStatus = DownloadStatus.Downloading;

                    try
                    {
                        Download.ChangeCanExecute();
                        CancelDownload.ChangeCanExecute();
                        Delete.ChangeCanExecute();
                        Play.ChangeCanExecute();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("ERROR: Library.updateProgress: " + ex.Message);
                    }
                }

                item.DownloadProgress = itemDownloaderProgress;

                // CheckForStuckRecordingsAsync reads this stamp to decide whether a download has
                // stalled.
                item.DownloadProgress.LastTimeProgress = DateTime.UtcNow;
                // The IsHome flag is passed as isHomeEquivalentDownloading, so progress from a
                // home download never triggers a cancellation.
                checkActiveDownloadInOffPeakWindow(item, itemDownloaderProgress.IsHome);
            }
        }

        #endregion
        #region Cloud items management

        /// <summary>
        /// On logout, only the cloud items are cleared. Home and local items remain, and the
        /// storage warning and current selection are reset.
        /// </summary>
        void HandleMessage_AppLogout()
        {
            Logger.Log("INFO: Library.AppLogout");
            cloudItems.Clear();
            OnPropertyChanged(nameof(CloudItemsCount));

            ShowStorageWarning = false;

            if (selectedView == LibraryViewMode.Cloud)
            {
                OnPropertyChanged(nameof(ItemsCount));
            }

            SelectedItem = null;
        }
        #endregion

        #region Life-cycle management

        /// <summary>
        /// Async void handler. Only transitions from NotReachable act here: a connection that comes
        /// back triggers a poll with the loading indicator, and a state that stays unreachable
        /// reloads the local items. Going offline from a reachable state runs only the base
        /// handler.
        /// </summary>
        protected override async void ReachabilityAndConnectivityService_StatusChanged(object sender, NetworkStatusChangedEventArgs e)
        {
            base.ReachabilityAndConnectivityService_StatusChanged(sender, e);
            if (e.OldStatus == NetworkStatus.NotReachable)
            {
                if (e.NewStatus != NetworkStatus.NotReachable)
                {
                    await PollAsync(true).ConfigureAwait(true);
                }
                else
                {
                    await updateLocalItemsAsync().ConfigureAwait(true);
                }
            }
        }

        #endregion

        #region Stuck recordings management

        /// <summary>
        /// Notifies the user, at most once per recording, about cloud downloads that have made no
        /// progress for over an hour. It runs only on Wi-Fi with a signed-in account, and errors
        /// are logged. For example, a last stamp 90 minutes ago gives TotalHours 1.5, which exceeds
        /// 1, so the item is reported.
        /// </summary>
        public async Task CheckForStuckRecordingsAsync()
        {
            try
            {
                if(CurrentNetworkStatus != NetworkStatus.ReachableViaWiFiNetwork)
                {
                    Logger.Log("INFO: Library.CheckForStuckRecordingsAsync: skipping because we are NOT on WiFi");
                    return;
                }

                if (string.IsNullOrEmpty(accountService.UserInfo?.Email))
                {
                    Logger.Log("ERROR: Library.CheckForStuckRecordingsAsync: Account not logged in");
                    return;
                }
                // A snapshot, so notification awaits do not race changes to cloudItems.
                List<LibraryItem> activeDownloads = cloudItems.Where(i => i.DownloadStatus == DownloadStatus.Downloading).ToList();
                foreach (LibraryItem activeDownload in activeDownloads)
                {
                    if (activeDownload.DownloadProgress == null)
                    {
                        Logger.Log("WARNING: Library.CheckForStuckRecordingsAsync: download progress is null: " + activeDownload.ID);
                        continue;
                    }

                    Logger.Log("INFO: Library.CheckForStuckRecordingsAsync: found item downloading: " + activeDownload.ID +". Last time progress: "+ activeDownload.DownloadProgress.LastTimeProgress.ToString());
                    // DateTime.MinValue means no progress tick has stamped the item yet, so
                    // staleness cannot be measured.
                    if (activeDownload.DownloadProgress.LastTimeProgress == DateTime.MinValue)
                        continue;

                    TimeSpan timeSinceLastProgressUpdate = DateTime.UtcNow.Subtract(activeDownload.DownloadProgress.LastTimeProgress);
                    if (timeSinceLastProgressUpdate.TotalHours <= 1)
                        continue;

                    Logger.Log("INFO: Library.CheckForStuckRecordingsAsync: item: " + activeDownload.ID + " is stuck");
                    if (localLibraryService.IsDownloadProgressNotificationAdded(activeDownload.ID))
                    {
                        Logger.Log("INFO: Library.CheckForStuckRecordingsAsync: item: " + activeDownload.ID + " already notified");
                        continue;
                    }

                    Logger.Log("INFO: Library.CheckForStuckRecordingsAsync: triggering local notification for item: " + activeDownload.ID);
                    // The record is added before sending, so later checks skip this item until
                    // DownloadComplete removes it.
                    localLibraryService.AddDownloadProgressNotification(activeDownload.ID);

                    AppNotificationMessage notification = new AppNotificationMessage
                                                          {
                                                              ID = activeDownload.ID,
                                                              Text = String.Format(CultureInfo.InvariantCulture,
                                                                                   StringResources.LibraryStuckRecordingsErrorMessageFormat,
                                                                                   activeDownload.FullTitle),
                                                              Type = AppNotificationType.DownloadFailed
                                                          };

                    await remoteNotificationsService.TriggerLocalNotificationAsync(notification).ConfigureAwait(true);
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.CheckForStuckRecordingsAsync: " + e);
            }
        }
        #endregion
    }
}
