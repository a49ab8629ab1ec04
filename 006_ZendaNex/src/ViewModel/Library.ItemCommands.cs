/*
 * Runs the library's per-item commands for downloading, deleting and casting recordings that may
 * exist as cloud, home or device copies of the same ID. DownloadItemAsync screens a request
 * through counterpart substitution, status checks, licensing and an off-peak prompt, then hands it
 * to doItemDownloadAsync. That method marks the item and its counterpart as downloading, calls the
 * downloader and routes failures through processFailedDownloadResultAsync. The delete helpers each
 * remove an item from its collection, clear matching selections and raise count notifications,
 * while the device-deletion event handler unlinks the cloud and home counterparts.
 * castVideoContentAsync picks the most suitable copy, builds a CastItem from home, local-server or
 * cloud data, and passes it to the cast manager, keeping the linked items' DownloadStatus values
 * in step along the way.
 */
namespace ZendaNex.ViewModel
{
    using global::ZendaNex.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public partial class Library : ViewModelBase
    {
        /// <summary>
        /// The selected library view/item ('RenraDex' => cloud items, 'Home' => home items, 'Device' => local items)
        /// </summary>
        private LibraryViewMode selectedView = LibraryViewMode.Cloud;

        #region Private Fields

        /// <summary>
        /// The item downloader
        /// </summary>
        private IItemDownloader itemDownloader;

        /// <summary>
        /// The cast view model
        /// </summary>
        private CastViewModel castViewModel;

        /// <summary>
        /// The HTTP client
        /// </summary>
        private HttpClient client = new HttpClient();

        #endregion Private Fields

        #region Commands

        #region Download

        /// <summary>
        /// Downloads the item asynchronous.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="interactive">if set to <c>true</c> [interactive].</param>
        public async Task DownloadItemAsync(LibraryItem item, bool interactive)
        {
            // The whole body sits in a try, so any exception is logged rather than thrown, and
            // callers awaiting this task see it complete normally even when something fails.
            try
            {
                Logger.Log("INFO: Library.DownloadItemAsync: called with interactive set to: " + interactive);

                // A null item is logged and ignored, so callers may pass a selection that could be
                // empty.
                if (item == null)
                {
                    Logger.Log("WARNING: Library.DownloadItemAsync: item is null");
                    return;
                }

                // A cloud item that already has a home counterpart is swapped for that home item,
                // so the status checks and the download itself all work on the home copy.
                if (item.IsHome == false)
                {
                    if (item.HomeItem != null)
                    {
                        Logger.Log("INFO: Library.DownloadItemAsync: Use the home item equivalent for selected item");
                        item = item.HomeItem;
                    }
                }

                // Items that are already downloaded or downloading are skipped.
                // doItemDownloadAsync sets Downloading before it awaits, so a second request for
                // the same item stops here.
                if (item.DownloadStatus == DownloadStatus.Completed || item.DownloadStatus == DownloadStatus.Downloading)
                {
                    Logger.Log(string.Format("WARNING: Library.DownloadItemAsync: Do not download the item with ID = {0}, because its download status is '{1}'", item.ID, item.DownloadStatus));
                    return;
                }
                // An unlicensed RenraDexHome item gets one chance to be licensed by the helper.
                // The license flag is read again afterwards, and the download continues only if it
                // is now set.
                if (item.IsRenraDexHome && !item.IsRenraDexHomeLicensedItem)
                {
                    await RenraDexHomeHelper.HandleUnlicensedItemAsync(item, homeItems).ConfigureAwait(true);
                    // if item is still not licensed then return.
                    if (!item.IsRenraDexHomeLicensedItem) return;
                }

                // The counterpart is looked up by kind. A home item is matched to a cloud item by
                // ID, and a cloud item is matched to its HomeItem. If either copy is completed or
                // downloading, the request is dropped, so one recording is not fetched twice
                // through different entries.
                LibraryItem similarItem = null;

                if (item.IsHome)
                    similarItem = cloudItems.FirstOrDefault(cloudItem => item.ID == cloudItem.ID);
                else if (item.HomeItem != null)
                    similarItem = item.HomeItem;
                if (similarItem != null)
                {
                    if (similarItem.DownloadStatus == DownloadStatus.Completed || similarItem.DownloadStatus == DownloadStatus.Downloading)
                    {
                        Logger.Log(string.Format("WARNING: Library.DownloadItemAsync: Do not download the item with ID = {0}, because there is a similar item with download status = '{1}'", item.ID, similarItem.DownloadStatus));
                        return;
                    }
                }

                // Prompts and warnings are shown only for interactive downloads of non-home items.
                // Non-interactive calls and home items go straight to doItemDownloadAsync.
                if (interactive == true)
                {
                    if (item.IsHome == false)
                    {
                        // Outside the off-peak window, the choice is deferred to an action sheet
                        // on the main thread and the method returns at once. The task therefore
                        // finishes before the user answers, and any download starts from inside
                        // the callback.
                        if (OffPeakIsEnabled && !IsOffPeakWindowActive)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                string cancel = StringResources.CancelAction;
                                string now = StringResources.NowAction;
                                string offPeak = StringResources.OffPeakAction;

                                // A result matching neither Now nor off-peak, such as the cancel
                                // choice, reaches neither branch below and leaves the item as it
                                // was.
                                var result = await Application.Current.MainPage.DisplayActionSheet(StringResources.LibraryDownloadTimingMessage, cancel, now, offPeak).ConfigureAwait(true);
                                if (result == now)
                                {
                                    // Choosing Now closes the details page, records the ID as a
                                    // manual download outside off-peak, and starts the download
                                    // with the same interactive flag.
                                    await DetailsPage.CloseAsync().ConfigureAwait(true);

                                    localLibraryService.AddManualDownloadOutsideOffpeak(item.ID);

                                    await doItemDownloadAsync(item, interactive).ConfigureAwait(true);
                                }
                                else if (result == offPeak)
                                {
                                    // Choosing off-peak first records the ID locally as a forced
                                    // off-peak download, then registers it with the library
                                    // service. The ID is added to the tracked set only when that
                                    // call completes; if the call throws, it is logged and the
                                    // local forced entry stays.
                                    Logger.Log("INFO: Library.DownloadItemAsync: adding item to forced downloads: ID = " + item.ID);

                                    // Add item to pending ISO count property
                                    localLibraryService.AddForcedOffpeakDownload(item.ID);

                                    // need to call ZendaNex service to add item to forced off-peak downloads.
                                    string deviceID = userStoreService.GetUniqueDeviceID();
                                    // The server call is skipped when either the device ID or the
                                    // item ID is null or empty.
                                    if (!string.IsNullOrEmpty(deviceID) && !string.IsNullOrEmpty(item.ID))
                                    {
                                        try
                                        {
                                            Logger.Log("INFO: Library.DownloadItemAsync: AddToOffpeak: " + item.ID);
                                            await libraryClient.AddToOffpeakAsync(deviceID, item.ID).ConfigureAwait(true);

                                            localLibraryService.AddForcedOffpeakDownloadToTrack(item.ID);
                                        }
                                        catch (Exception exception)
                                        {
                                            Logger.Log("ERROR: Library.DownloadItemAsync: AddToOffpeak: " + exception);
                                        }
                                    }
                                }
                            });

                            return;
                        }

                        // Without cellular access, the downloader is asked whether downloads can
                        // run. If they cannot, and it supplied both a title and a message, an
                        // alert is queued on the main thread without being awaited, and the
                        // download below still proceeds.
                        if (!HasCellularAccess)
                        {
                            string title;
                            string warningMessage;

                            if (!ItemDownloader.CanDownloadItems(out warningMessage, out title) && !string.IsNullOrWhiteSpace(warningMessage) && !string.IsNullOrEmpty(title))
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    // Start alert
                                    alertViewService.ShowAlertAsync(title, warningMessage, StringResources.OkAction);
                                });
                            }
                        }
                    }
                }

                // Reached by non-interactive calls, home items, and cloud items when off-peak is
                // disabled or its window is active.
                await doItemDownloadAsync(item, interactive).ConfigureAwait(false);
            }
            catch (Exception exception) { Logger.Log("ERROR: Library.DownloadItemAsync: " + exception); }
        }

        /// <summary>
        /// Turns a failed download result into user feedback, doing nothing when
        /// ItemDownloaderUtils yields no error text. While the app is awake, an alert is awaited;
        /// then a missing file on a home item pops the current page and reloads all home items, or
        /// else a storage-permission failure opens the app settings. The reload wins when both
        /// flags are set. While the app sleeps, a local notification with the error text is raised
        /// instead.
        /// </summary>
        private async Task processFailedDownloadResultAsync((DownloadResult DownloadResult, string RenraDexHomeDownloadUrl, long LocalItemSizeInBytes, long GoogleDriveContentSizeInBytes) downloadResult, bool interactive, string itemTitle, bool isHome)
        {
            Logger.Log("INFO: Library.processFailedDownloadResultAsync");

            ItemDownloaderUtils.DownloadResultToError(downloadResult, interactive, itemTitle, out string title, out string error);
            // The flags are tested with HasFlag, so a result can carry several of them at once
            // alongside Failed.
            bool displayAppSettings = downloadResult.DownloadResult.HasFlag(DownloadResult.StoragePermissionDenied);
            bool reloadHomeItemsIfErrorOccured = downloadResult.DownloadResult.HasFlag(DownloadResult.FileNotAvailable) && isHome;

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Log("ERROR: Library.processFailedDownloadResultAsync: " + error);
                if (AppState.Sleeping == false)
                {
                    await alertViewService.ShowAlertAsync(title, error, StringResources.OkAction).ConfigureAwait(true);

                    if (reloadHomeItemsIfErrorOccured)
                    {
                        await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
                        await ReloadAllHomeItemsAsync(true, false).ConfigureAwait(true);
                    }
                    else if (displayAppSettings)
                    {
                        remoteNotificationsService.OpenGeneralAppSettings();
                    }
                }
                else
                {
                    await remoteNotificationsService.TriggerLocalNotificationAsync(error).ConfigureAwait(true);
                }
            }
        }

        /// <summary>
        /// Does the item download asynchronous.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="interactive">if set to <c>true</c> [interactive].</param>
        private async Task doItemDownloadAsync(LibraryItem item, bool interactive)
        {
            // Declared outside the try so that the catch can reset the counterpart's status as
            // well as the item's.
            LibraryItem similarItem = null;

            try
            {
                // Both the item and its counterpart are marked Downloading before the downloader
                // is awaited. This is what makes the status guards in DownloadItemAsync reject a
                // second request for either copy.
                item.DownloadStatus = DownloadStatus.Downloading;

                if (item.IsHome)
                {
                    // A home item's counterpart is the cloud item with the same ID; for a cloud
                    // item it is the linked HomeItem, as in DownloadItemAsync.
                    var cloudItem = cloudItems.Where(i => item.ID == i.ID).FirstOrDefault();
                    if (cloudItem != null)
                    {
                        cloudItem.DownloadStatus = DownloadStatus.Downloading;
                        similarItem = cloudItem;
                    }
                }
                else
                {
                    var homeItem = item.HomeItem;
                    if (homeItem != null)
                    {
                        homeItem.DownloadStatus = DownloadStatus.Downloading;
                        similarItem = homeItem;
                    }
                }

                (DownloadResult DownloadResult, string RenraDexHomeDownloadUrl, long LocalItemSizeInBytes, long GoogleDriveContentSizeInBytes) downloadResult = await ItemDownloader.DownloadAsync(
                    new DownloadItem()
                    {
                        Id = item.ID,
                        FileName = item.FullTitle + ".mp4",
                        IsHome = item.IsHome,
                        Url = item.DownloadUrl,
                        ExpectedFileLength = item.ExpectedFileLength
                    }).ConfigureAwait(true);

                // On failure, the user is told first. Then the item is marked Failed with no
                // progress, its counterpart goes back to Unknown, and the downloader is asked to
                // cancel.
                if (downloadResult.DownloadResult.HasFlag(DownloadResult.Failed))
                {
                    await processFailedDownloadResultAsync(downloadResult, interactive, item.FullTitle, item.IsHome).ConfigureAwait(true);

                    // The URL returned by the downloader replaces the item's download URL before
                    // cancelDownload reads it for the cancel call.
                    item.DownloadUrl = downloadResult.RenraDexHomeDownloadUrl;
                    item.DownloadStatus = DownloadStatus.Failed;
                    item.DownloadProgress = null;

                    if (similarItem != null)
                        similarItem.DownloadStatus = DownloadStatus.Unknown;
                    cancelDownload(item);
                }

                // These two assignments run after success and failure alike. IsManualDownload
                // records whether the user started this download.
                item.DownloadUrl = downloadResult.RenraDexHomeDownloadUrl;
                item.IsManualDownload = interactive;

                // Command availability is refreshed only while the item still belongs to the
                // collection for its kind, and on the main thread. Each refresh has its own try,
                // so a failure in the first group still lets Play be refreshed after a failed
                // download. Download is not refreshed on Android TV.
                if ((item.IsHome == false && cloudItems.Contains(item)) || (item.IsHome == true && homeItems.Contains(item)))
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            if (!IsAndroidTV) Download.ChangeCanExecute();
                            CancelDownload.ChangeCanExecute();
                            Delete.ChangeCanExecute();
                        }
                        catch (Exception exception) { Logger.Log("ERROR: Library.doItemDownloadAsync: " + exception.Message); }

                        try
                        {
                            if (downloadResult.DownloadResult.HasFlag(DownloadResult.Failed))
                                Play.ChangeCanExecute();
                        }
                        catch
                        { }
                    });
                }
            }
            catch (Exception exception)
            {
                // An exception around the download call resets both copies to Unknown rather than
                // Failed, so either can be requested again.
                if (item != null)
                    item.DownloadStatus = DownloadStatus.Unknown;
                if (similarItem != null)
                    similarItem.DownloadStatus = DownloadStatus.Unknown;

                Logger.Log("ERROR: Library.doItemDownloadAsync: Failed to start downloading of item: Exception: " + exception);
            }
        }

        /// <summary>
        /// Asks the itemDownloader field to cancel the transfer identified by ID and URL. It does
        /// nothing when the item or that field is null.
        /// </summary>
        private void cancelDownload(LibraryItem item)
        {
            if (item == null || itemDownloader == null)
            {
                return;
            }

            itemDownloader.Cancel(item.ID, item.DownloadUrl);
        }

        #endregion Download

        #region CancelDownload

        /// <summary>
        /// Returns an item to the not-downloaded state and drops its link to a device copy. A null
        /// argument is accepted and ignored.
        /// </summary>
        private void resetDownloadItem(LibraryItem deletedItem)
        {
            if (deletedItem != null)
            {
                deletedItem.DownloadStatus = DownloadStatus.Unknown;
                deletedItem.LocalItem = null;
            }
        }

        #endregion CancelDownload

        #region Delete

        /// <summary>
        /// Handles a device item deleted by the local library service. The deleted item is matched
        /// to localItems by ID, and an unknown ID is ignored. Its home counterpart and any cloud
        /// item with the same ID are reset to Unknown with no LocalItem, and the home link is
        /// cleared. Selections pointing at this ID are cleared before removal, then the local count
        /// is announced, plus the shown count when the Device view is active. As an async void
        /// handler, it gives the event raiser nothing to await.
        /// </summary>
        private async void LocalLibraryService_Instance_ItemDeleted(object sender, LibraryItem localLibraryItem)
        {
            var item = localItems.FirstOrDefault(x => x.ID == localLibraryItem.ID);
            if (item == null) return;

            resetDownloadItem(item.HomeItem);
            item.HomeItem = null;

            var similarCloudItem = cloudItems.FirstOrDefault(cloudItem => item.ID == cloudItem.ID);
            resetDownloadItem(similarCloudItem);

            string id = item.ID;
            if (id != null)
            {
                // A null selection yields a null ID through the null-conditional operator, and
                // Equals then returns false, so no selection is cleared.
                if (id.Equals(SelectedItem?.ID, StringComparison.Ordinal))
                    SelectedItem = null;
                if (id.Equals(SelectedLibraryItem?.ID, StringComparison.Ordinal))
                    SelectedLibraryItem = null;
            }

            await localItems.RemoveExistingItemsAsync(new List<LibraryItem> { item }).ConfigureAwait(true);

            OnPropertyChanged("LocalItemsCount");
            if (selectedView == LibraryViewMode.Device) OnPropertyChanged("ItemsCount");
        }

        /// <summary>
        /// Deletes a device item only when it is in app-local storage; any other storage returns
        /// false without an analytics event. The deletion is synchronous, and its boolean result is
        /// wrapped in a completed task.
        /// </summary>
        private Task<bool> deleteLocalItemAsync(LibraryItem item)
        {
            if (item.Storage != LibraryItemStorage.AppLocal)
            {
                Logger.Log("ERROR: Library.DeleteItemAsync: item storage is not AppLocal");
                return Task.FromResult(false);
            }

            analyticsEventTrackerService.LogCustomEvent("Library_Device_Item_Deleted", new Dictionary<string, object> { { "Recording_ID", item.ID } });

            return Task.FromResult(localLibraryService.DeleteMediaItem(item, true));
        }

        /// <summary>
        /// Deletes a cloud item on the server first. Only a non-null successful response leads to
        /// local removal, a cloud library refresh when that command can run, an account status
        /// fetch, and a true result. Any other response returns false with nothing changed locally.
        /// The count notifications are raised before the item leaves cloudItems.
        /// </summary>
        private async Task<bool> deleteCloudItemAsync(LibraryItem item)
        {
            RestRequestResponse result = await libraryClient.DeleteAsync(item.ID).ConfigureAwait(true);
            if (result != null && result.Success)
            {
                OnPropertyChanged("CloudItemsCount");
                if (this.selectedView == LibraryViewMode.Cloud) OnPropertyChanged("ItemsCount");

                await deleteCloudItemLocallyAsync(item).ConfigureAwait(true);

                // Reload cloud library
                if (RefreshCloudItems.CanExecute(null))
                {
                    RefreshCloudItems.Execute(null);
                }

                // Refresh account status
                await accountService.FetchAccountStatusAsync().ConfigureAwait(true);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes a home item, returning false only when the item is not deletable. RenraDexHome
        /// items are deleted with a GET to their DeleteUrl through the shared HttpClient; the
        /// response is disposed unread and its status is not checked. Other home items are deleted
        /// through AndroidTVHelper using their download URL. Afterwards the item is reset, matching
        /// selections are cleared, the item leaves homeItems and the counts are announced. Only
        /// non-RenraDexHome home libraries are then refreshed.
        /// </summary>
        private async Task<bool> deleteHomeItemAsync(LibraryItem item)
        {
            if (!item.Deletable) return false;
            if (item.IsRenraDexHome)
            {
                using (var response = await client.GetAsync(item.DeleteUrl).ConfigureAwait(true))
                {
                }
            }
            else
            {
                await AndroidTVHelper.DeleteAsync(item.DownloadUrl).ConfigureAwait(true);
            }

            resetDownloadItem(item);

            string id = item.ID;
            if (id != null)
            {
                if (id.Equals(SelectedItem?.ID, StringComparison.Ordinal))
                    SelectedItem = null;
                if (id.Equals(SelectedHomeItem?.ID, StringComparison.Ordinal))
                    SelectedHomeItem = null;
            }

            await homeItems.RemoveExistingItemsAsync(new List<LibraryItem> { item }).ConfigureAwait(true);

            OnPropertyChanged("HomeItemsCount");
            if (selectedView == LibraryViewMode.Home) OnPropertyChanged("ItemsCount");

            if (!item.IsRenraDexHome)
            {
                // Reload home library
                if (RefreshHomeItems.CanExecute(null))
                {
                    RefreshHomeItems.Execute(null);
                }
            }

            return true;
        }

        /// <summary>
        /// Removes a cloud item from the app's state once it is gone on the server. The stored
        /// cloud ID is dropped only when the user is signed in. The home and local links are cut
        /// before the item leaves cloudItems, matching selections are cleared, and the result is
        /// always true.
        /// </summary>
        private async Task<bool> deleteCloudItemLocallyAsync(LibraryItem item)
        {
            analyticsEventTrackerService.LogCustomEvent("Library_Cloud_Item_Deleted", new Dictionary<string, object> { { "Recording_ID", item.ID } });

            if (accountService.SignedIn) localLibraryService.DeleteCloudItemId(item.ID);

            item.HomeItem = null;
            item.LocalItem = null;

            await cloudItems.RemoveExistingItemsAsync(new List<LibraryItem> { item }).ConfigureAwait(true);

            string id = item.ID;
            if (id != null)
            {
                if (id.Equals(SelectedItem?.ID, StringComparison.Ordinal))
                    SelectedItem = null;
                if (id.Equals(SelectedCloudItem?.ID, StringComparison.Ordinal))
                    SelectedCloudItem = null;
            }

            return true;
        }

        #endregion Delete

        #region Cast

        /// <summary>
        /// Casts the item.
        /// </summary>
        /// <param name="item">The item to cast.</param>
        private async Task castVideoContentAsync(LibraryItem item)
        {
            // Casting begins with three guards: a null item, a cast that is already loading or
            // animating, and no available cast target. Only the last one tells the user.
            if (item == null)
            {
                Logger.Log("WARNING: Library.castVideoContentAsync: item is null");
                return;
            }

            if (castViewModel.IsLoading || castViewModel.DialogAnimationRequested)
            {
                Logger.Log("WARNING: Library.castVideoContentAsync: Cannot call the cast method");
                return;
            }

            if (!this.CanCast)
            {
                await alertViewService.ShowAlertAsync(
                    StringResources.WarningTitle,
                    StringResources.LibraryCastingNoDevicesErrorMessage,
                    StringResources.OkAction).ConfigureAwait(true);
                return;
            }

            // A RenraDexHome item must be licensed, with one attempt through the helper, and its
            // details are loaded before casting.
            if (item.IsRenraDexHome)
            {
                if (!item.IsRenraDexHomeLicensedItem)
                {
                    await RenraDexHomeHelper.HandleUnlicensedItemAsync(item, homeItems).ConfigureAwait(true);
                    // if item is still not licensed then return.
                    if (!item.IsRenraDexHomeLicensedItem)
                        return;
                }

                // Load item details
                await loadRenraDexHomeDetailsAsync(item).ConfigureAwait(true);
            }

            bool localServerAvailable = simpleHttpServerService.IsAvailable;
            // A cloud item is swapped for its home copy when it has one. Otherwise it is swapped
            // for its device copy, but only while the local HTTP server is available to serve the
            // file.
            if (item.IsHome == false)
            {
                if (item.HomeItem != null)
                {
                    Logger.Log("INFO: Library.castVideoContentAsync: Use the home item equivalent for selected item");
                    item = item.HomeItem;
                }
                else if (item.IsLocal == false && item.LocalItem != null)
                {
                    if (localServerAvailable)
                    {
                        Logger.Log("INFO: Library.castVideoContentAsync: Use the local item equivalent for selected item");
                        item = item.LocalItem;
                    }
                    else
                    {
                        // Never happens, otherwise the cast/play option will be hidden in the library list and details page
                        Logger.Log("WARNING: Library.castVideoContentAsync: Do not use the local item equivalent for selected item");
                    }
                }
            }

            Logger.Log($"INFO: Library.castVideoContentAsync: item.ID='{item.ID}', item.IsLocal={item.IsLocal}, item.IsHome={item.IsHome}, isLocalServerAvailable={localServerAvailable}");

            // Device items need the local HTTP server. Without it, the user is told casting is not
            // supported and nothing is cast.
            if (item.IsLocal == true && !localServerAvailable)
            {
                // Start alert
                await alertViewService.ShowAlertAsync(
                        StringResources.GenericErrorTitle,
                        StringResources.LibraryCastingToDeviceNotSupportedErrorMessage,
                        StringResources.OkAction).ConfigureAwait(true);
                return;
            }

            // Streaming a cloud item outside the off-peak window asks the user first. Cancel
            // returns. The off-peak choice queues a forced off-peak download the same way
            // DownloadItemAsync does and returns without casting. Cast anyway, or any other
            // result, falls through.
            if ((item.IsLocal == false && item.IsHome == false) && OffPeakIsEnabled && !IsOffPeakWindowActive)
            {
                string cancel = StringResources.CancelAction;
                string castAnyway = StringResources.CastAnywayAction;
                string downloadOffPeak = StringResources.DownloadOffPeakAction;

                // Display prompt
                var result = await Application.Current.MainPage.DisplayActionSheet(StringResources.LibraryCastingFromCloudUsesDataMessage, cancel, castAnyway, downloadOffPeak).ConfigureAwait(true);
                if (result == cancel)
                {
                    return;
                }
                else if (result == downloadOffPeak)
                {
                    Logger.Log("INFO: Library.castVideoContentAsync: adding item to forced downloads: ID = " + item.ID);

                    // Add item to pending ISO count property
                    localLibraryService.AddForcedOffpeakDownload(item.ID);

                    // need to call ZendaNex service to add item to forced off-peak downloads.
                    string deviceID = userStoreService.GetUniqueDeviceID();
                    if (!string.IsNullOrEmpty(deviceID) && !string.IsNullOrEmpty(item.ID))
                    {
                        try
                        {
                            Logger.Log("INFO: Library.castVideoContentAsync: AddToOffpeak: " + item.ID);
                            await libraryClient.AddToOffpeakAsync(deviceID, item.ID).ConfigureAwait(true);

                            localLibraryService.AddForcedOffpeakDownloadToTrack(item.ID);
                        }
                        catch (Exception exception)
                        {
                            Logger.Log("ERROR: Library.castVideoContentAsync: AddToOffpeak: " + exception);
                        }
                    }

                    return;
                }
            }

            CastItem castItem = null;

            bool useLocelItem = false;
            bool useHomeItem = false;

            // The dialog animation starts before the cast item is built, and the busy check near
            // the top reads DialogAnimationRequested.
            castViewModel.StartDialogAnimation();

            // Home items are cast from their own download and thumbnail URLs. When subtitles
            // exist, Off and Auto entries come first, followed by the item's subtitles.
            // RenraDexHome items also carry their chapters URL.
            if (item.IsHome == true)
            {
                useHomeItem = true;

                castItem = new CastItem();
                castItem.IsLocal = item.IsLocal;
                castItem.IsHome = item.IsHome;
                castItem.BookmarkTime = item.BookmarkTime;

                castItem.url = item.DownloadUrl;
                castItem.thumbnail_url = item.ThumbnailUrl;

                if (item.HasSubtitles && item.Subtitles.Any())
                {
                    castItem.HasSubtitles = item.HasSubtitles;
                    castItem.Subtitles = new List<Subtitle>() {
                        new Subtitle { Lang = Subtitle.SubtitleLangOff },
                        new Subtitle { Lang = Subtitle.SubtitleLangAuto },
                    };
                    castItem.Subtitles.AddRange(item.Subtitles);
                }

                castItem.ChaptersData = item.BuildChaptersData();

                if (item.IsRenraDexHome)
                {
                    castItem.chapters_url = item.ChaptersUrl;
                }
            }
            else if (item.IsLocal == true)
            {
                // Device items are served by the local HTTP server. An item without an ID first
                // takes one from a matching cloud item. Failing that, it gets a new GUID, which is
                // saved back to the local library.
                useLocelItem = true;

                try
                {
                    if (string.IsNullOrEmpty(item.ID))
                    {
                        this.setLocalItemIDFromMatchingItem(item, cloudItems);

                        if (string.IsNullOrEmpty(item.ID))
                        {
                            item.ID = Guid.NewGuid().ToString();
                            localLibraryService.UpdateMediaItem(item, true);
                        }
                    }

                    // The local server is started before any URL pointing at it is built.
                    await simpleHttpServerService.StartAsync().ConfigureAwait(true);

                    string linkForMediaItemPath = localLibraryService.GetLinkForMediaItem(item);

                    // If a link file exists for the item, the path becomes links/ plus the link's
                    // file name. Otherwise it is the escaped file name of the media file itself.
                    if (File.Exists(linkForMediaItemPath))
                    {
                        linkForMediaItemPath = Path.Combine("links", Path.GetFileName(linkForMediaItemPath));
                    }
                    else
                    {
                        linkForMediaItemPath = Uri.EscapeDataString(Path.GetFileName(item.LocalFilePath));
                    }

                    castItem = new CastItem();
                    castItem.IsLocal = item.IsLocal;
                    castItem.BookmarkTime = item.BookmarkTime;

                    // On Android, the URL path is /v1/files followed by the escaped folder of the
                    // media file; on other platforms both parts are empty. For a link named a.mp4
                    // on Android, the URL is ServerURL + /v1/files + folder + /links/a.mp4.
                    var videosOrImagesFolderPath = Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android ? new FileInfo(item.LocalFilePath).Directory?.FullName : string.Empty;
                    var serverPath = (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android ? "/v1/files" : string.Empty) + Uri.EscapeUriString(videosOrImagesFolderPath);

                    var localItemFileNameWithoutExtension = Path.GetFileNameWithoutExtension(item.LocalFilePath);
                    var localItemFileNameWithoutExtensionEncoded = Uri.EscapeDataString(localItemFileNameWithoutExtension);

                    castItem.url = simpleHttpServerService.ServerURL + serverPath + "/" + linkForMediaItemPath;

                    // The large thumbnail, or the small one when there is no large one, is saved
                    // next to the media as the base name plus .png. The URL ends in ?size= so that
                    // large can be appended further down.
                    if (localLibraryService.SaveThumbnail(item.LargeThumbnailData ?? item.SmallThumbnailData, localItemFileNameWithoutExtension + ".png", videosOrImagesFolderPath))
                    {
                        castItem.thumbnail_url = simpleHttpServerService.ServerURL + serverPath + "/" + localItemFileNameWithoutExtensionEncoded + ".png?size=";
                    }

                    if (item.HasSubtitles && item.Subtitles.Any())
                    {
                        castItem.Subtitles = new List<Subtitle>() {
                            new Subtitle { Lang = Subtitle.SubtitleLangOff },
                            new Subtitle { Lang = Subtitle.SubtitleLangAuto },
                        };
                        // Each subtitle is written as base name, underscore, language and .vtt,
                        // and gets Id i + 1, its one-based position in the item's list; Off and
                        // Auto carry no Id. A subtitle that fails to save or throws is skipped, so
                        // the Ids can have gaps, and HasSubtitles is set only once a subtitle has
                        // been added.
                        for (var i = 0; i < item.Subtitles.Count; i++)
                        {
                            try
                            {
                                var subtitle = item.Subtitles[i];
                                var subTitleFileNameWithoutPath = localItemFileNameWithoutExtension + $"_{subtitle.Lang}.vtt";
                                if (localLibraryService.SaveSubtitle(subtitle.Data, subTitleFileNameWithoutPath, videosOrImagesFolderPath))
                                {
                                    var subtitleItem = new Subtitle()
                                    {
                                        Lang = subtitle.Lang,
                                        Url = simpleHttpServerService.ServerURL + serverPath + "/" + Uri.EscapeDataString(subTitleFileNameWithoutPath),
                                        Id = i + 1,
                                    };
                                    castItem.HasSubtitles = true;
                                    castItem.Subtitles.Add(subtitleItem);
                                }
                            }
                            catch(Exception e) { Logger.Log($"ERROR: Library.castVideoContentAsync: {e.Message}"); }
                        }
                    }

                    castItem.ChaptersData = item.BuildChaptersData();
                }
                catch (Exception exception)
                {
                    // Any failure while preparing the device copy clears useLocelItem, so the code
                    // below asks the library service for cast data under the same ID instead.
                    Logger.Log("ERROR: library.castVideoContentAsync: " + exception.Message);
                    useLocelItem = false;
                }
            }

            // Cloud items, and device items whose preparation failed, get their cast data from the
            // library service. Server subtitles are numbered 1 to n, then Auto and Off are each
            // inserted at the front: two subtitles become Off, Auto, 1, 2.
            if (!useLocelItem && !useHomeItem)
            {
                castItem = await libraryClient.GetCastingAsync(item.ID).ConfigureAwait(true);

                if (castItem?.Subtitles != null && castItem.Subtitles.Count > 0)
                {
                    for (int i = 0; i < castItem.Subtitles.Count; i++)
                    {
                        castItem.Subtitles[i].Id = i + 1;
                    }
                    // Insert "Auto" as the first value
                    castItem.Subtitles.Insert(0, new Subtitle { Lang = Subtitle.SubtitleLangAuto });
                    // Insert "Off" as the first value
                    castItem.Subtitles.Insert(0, new Subtitle { Lang = Subtitle.SubtitleLangOff });
                    castItem.HasSubtitles = true;
                }
            }

            // If no path produced cast data, a generic error alert is shown and nothing is cast.
            if (castItem == null)
            {
                // Start alert
                await alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, StringResources.CastGenericErrorMessage, StringResources.OkAction).ConfigureAwait(false);
                return;
            }

            // Set the ID
            castItem.Id = item.ID ?? Guid.NewGuid().ToString();

            // Set the titles
            castItem.Title = item.Title;
            // These values are copied from whichever item was chosen after the home or device
            // substitution above.
            castItem.Description = item.Description;
            castItem.Duration = item.Duration;
            castItem.Series = item.Series;

            castItem.ChannelID = item.ProviderID;
            castItem.ChannelName = item.ProviderName;
            castItem.BrowsePath = item.BrowsePath;
            castItem.Quality = item.Quality;

            // Remove the series text from the title
            try
            {
                // A title that starts with the series name loses that prefix and any leading or
                // trailing dashes and spaces: title "Show - Part 2" with series "Show" becomes
                // "Part 2". An exception here is logged and the title is kept.
                if (castItem.Title != null && castItem.Series != null && castItem.Title.StartsWith(castItem.Series, StringComparison.Ordinal))
                {
                    Logger.Log("WARNING: Library.castVideoContentAsync: Trying to remove the series text from the title: title='" + castItem.Title + "', series='" + castItem.Series + "'");
                    castItem.Title = castItem.Title.Remove(0, castItem.Series.Length).Trim(new char[] { '-', ' ' });
                }
            }
            catch (Exception exception) { Logger.Log("ERROR: Library.castVideoContentAsync: Exception while removing the series text from the title - " + exception.Message); }

            // Set the thumbnail size
            if (useHomeItem == false && !string.IsNullOrWhiteSpace(castItem.thumbnail_url))
            {
                // Every non-empty thumbnail URL not from a home item gets large appended, which
                // completes the ?size= query built for device thumbnails.
                castItem.thumbnail_url += "large";
            }

            //Modify the restarting bookmark position based on the saved position and the setting value.
            castItem.BookmarkTime = getModifiedBookmarkTime(getBookmarkTime(item), -5);

            Logger.Log("INFO: Library.castVideoContentAsync: Cast item url = '" + castItem.url + "'");
            Logger.Log("INFO: Library.castVideoContentAsync: Cast item thumbnail url = '" + castItem.thumbnail_url + "'");

            // The first time a local or home item is cast, a popup is shown and the stored flag is
            // set, so the popup is not shown again.
            if (castItem.IsLocalOrHome && !userStoreService.GetFirstCastingOrHomePlaying())
            {
                userStoreService.SetFirstCastingOrHomePlaying(true);
                await MessagingCenterManager.ShowPopupAsync(new FirstPlayingOrCastingPopup { BindingContext = Application.Current.BindingContext }).ConfigureAwait(true);
            }

            // The analytics event name follows the kind of item cast: device, home or cloud.
            if (castItem.IsLocal == true)
            {
                analyticsEventTrackerService.LogCustomEvent("Library_Device_Item_Cast_Clicked", new Dictionary<string, object> { { "Recording_ID", castItem.Id } });
            }
            else if (castItem.IsHome == true)
            {
                analyticsEventTrackerService.LogCustomEvent("Library_Home_Item_Cast_Clicked", new Dictionary<string, object> { { "Recording_ID", castItem.Id } });
            }
            else
            {
                analyticsEventTrackerService.LogCustomEvent("Library_Cloud_Item_Cast_Clicked", new Dictionary<string, object> { { "Recording_ID", castItem.Id } });
            }

            // Set the flag to false.
            castViewModel.IsFromGlobalCast = false;

            // When the cast manager reports failure, a device list update is requested; no alert
            // is shown here.
            if (!await castManagerService.CastMediaItemAsync(castItem).ConfigureAwait(false))
            {
                castManagerService.RequestUpdateDevices(true);
            }
        }

        /// <summary>
        /// Shifts a bookmark by the given seconds and clamps it at zero. With the default of -5,
        /// 120 becomes 115 and 3 becomes 0. A positive value moves the bookmark forward with no
        /// upper bound.
        /// </summary>
        private double getModifiedBookmarkTime(double bookmarkTime, int seconds = -5)
        {
            bookmarkTime += seconds;
            if (bookmarkTime < 0)
            {
                bookmarkTime = 0;
            }

            return bookmarkTime;
        }

        #endregion Cast

        #endregion Commands
    }
}
