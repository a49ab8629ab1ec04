/*
 * Builds the library view model that presents recordings from three places: the device (local),
 * the cloud and home devices. Field initializers resolve every collaborator from Host.Services.
 * The constructor then subscribes to lifecycle, settings, player, cast and device-finder events,
 * seeds the settings from the user store, and creates the commands the view binds to. Most
 * commands choose their working collection from selectedView (Cloud, Device or Home), so one
 * command acts on cloudItems, localItems or homeItems depending on the current tab. Delete,
 * DeleteChecked and Search route into deleteItemAsync, deleteMultipleItemsAsync and the searched
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FFImageLoading;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    public partial class Library : ViewModelBase
    {
        /// <summary>
        /// Each service is resolved during field initialization, which runs before the constructor
        /// body, so the subscriptions below can use these fields. GetRequiredService throws if a
        /// service is not registered, so constructing Library fails at that point rather than
        /// leaving a null field behind.
        /// </summary>
        readonly IAppLifecycleService appLifecycleService = ServiceProviderServiceExtensions.GetRequiredService<IAppLifecycleService>(Host.Services);
        readonly IAccountService accountService = ServiceProviderServiceExtensions.GetRequiredService<IAccountService>(Host.Services);
        readonly ILibraryService libraryService = ServiceProviderServiceExtensions.GetRequiredService<ILibraryService>(Host.Services);
        readonly IVideoPlayer videoPlayerService = ServiceProviderServiceExtensions.GetRequiredService<IVideoPlayer>(Host.Services);
        readonly IKeyboardHelper keyboardHelperService = ServiceProviderServiceExtensions.GetRequiredService<IKeyboardHelper>(Host.Services);
        readonly IReachabilityHelper reachabilityHelperService = ServiceProviderServiceExtensions.GetRequiredService<IReachabilityHelper>(Host.Services);
        readonly IAlertView alertViewService = ServiceProviderServiceExtensions.GetRequiredService<IAlertView>(Host.Services);
        readonly IDeviceInfo deviceInfoService = ServiceProviderServiceExtensions.GetRequiredService<IDeviceInfo>(Host.Services);
        readonly IUserAgent userAgentService = ServiceProviderServiceExtensions.GetRequiredService<IUserAgent>(Host.Services);
        readonly IThreadingHelper threadingHelperService = ServiceProviderServiceExtensions.GetRequiredService<IThreadingHelper>(Host.Services);
        readonly IRemoteNotifications remoteNotificationsService = ServiceProviderServiceExtensions.GetRequiredService<IRemoteNotifications>(Host.Services);
        readonly IItemDownloader itemDownloaderService = ServiceProviderServiceExtensions.GetRequiredService<IItemDownloader>(Host.Services);
        readonly ILocalLibrary localLibraryService = ServiceProviderServiceExtensions.GetRequiredService<ILocalLibrary>(Host.Services);
        readonly ISimpleHttpServer simpleHttpServerService = ServiceProviderServiceExtensions.GetRequiredService<ISimpleHttpServer>(Host.Services);
        readonly IAnalyticsEventTracker analyticsEventTrackerService = ServiceProviderServiceExtensions.GetRequiredService<IAnalyticsEventTracker>(Host.Services);
        readonly ILibraryClient libraryClient = ServiceProviderServiceExtensions.GetRequiredService<ILibraryClient>(Host.Services);
        readonly INotificationClient notificationClient = ServiceProviderServiceExtensions.GetRequiredService<INotificationClient>(Host.Services);
        readonly IUserStoreService userStoreService = ServiceProviderServiceExtensions.GetRequiredService<IUserStoreService>(Host.Services);
        readonly ICastManagerService castManagerService = ServiceProviderServiceExtensions.GetRequiredService<ICastManagerService>(Host.Services);

        /// <summary>
        /// Takes the shared CastViewModel. Handlers are attached first, then the commands are
        /// created. Binding the device finders and the cast manager's events comes last.
        /// </summary>
        public Library(CastViewModel castViewModel)
        {
            appLifecycleService.Resumed += AppLifecycleService_Resumed;
            // The subscription is typed on object, so a logout message from any sender type
            // reaches HandleMessage_AppLogout.
            MessagingCenter.Subscribe<object>(this, "ZendaNex.AppLogOut", (x) =>
            {
                HandleMessage_AppLogout();
            });
            localLibraryService.ItemDeleted += LocalLibraryService_Instance_ItemDeleted;
            // Each setting follows the same pattern: subscribe to its change message, then read
            // the stored value. The property therefore holds the saved value immediately and later
            // follows values pushed by the messages.
            MessagingCenter.Subscribe<object, bool>(this, "Settings.CellularAccessChanged", (s, e) =>
            {
                HasCellularAccess = e;
            });
            HasCellularAccess = userStoreService.HasCellularAccess();
            MessagingCenter.Subscribe<object, OffPeakSettings>(this, "Settings.OffPeakSettingsChanged", (s, e) =>
            {
                OffPeakSettings = e;
            });
            OffPeakSettings = userStoreService.GetOffPeakSettings();
            MessagingCenter.Subscribe<object, bool>(this, "Settings.AutoDownloadChanged", (s, e) =>
            {
                AutoDownload = e;
            });
            AutoDownload = userStoreService.GetAutoDownload();
            MessagingCenter.Subscribe<object, bool>(this, "Settings.AutoDownloadCellularAccessChanged", (s, e) =>
            {
                HasAutoDownloadCellularAccess = e;
            });
            HasAutoDownloadCellularAccess = userStoreService.HasAutoDownloadCellularAccess();

            // Bookmark positions reported by the local video player are forwarded to
            // updateVideoBookmark; only the event argument is used.
            videoPlayerService.VideoBookmarkUpdated += (s, e) =>
            {
                updateVideoBookmark(e);
            };

            reachabilityHelperService.NetworkStatusChanged += ReachabilityHelperService_NetworkStatusChanged;

            // A changed cast item, a created session and an ended session all do the same thing:
            // they re-raise the session-connected notification. Their payloads are ignored.
            castManagerService.CastItemChanged += (object s, CastItem e) => {
                OnIsSessionConnectedChanged();
            };
            castManagerService.CastSessionCreated += (object s, CastSessionCreatedEventArgs e) => {
                OnIsSessionConnectedChanged();
            };
            castManagerService.CastSessionEnded += (object s, EndSessionType e) => {
                OnIsSessionConnectedChanged();
            };
            // A change in the set of available cast devices re-raises the can-cast notification
            // without looking at the event data.
            castManagerService.AvailableCastDevicesChanged += (object s, EventArgs e) => {
                OnCanCastChanged();
            };
            // Bookmark times from the cast session and found or lost cast devices are each passed
            // to a dedicated helper with the event argument.
            castManagerService.CastItemBookmarkChanged += (s, e) =>
            {
                setCastItemBookmarkTime(e);
            };
            castManagerService.DeviceFound += (s, e) => {
                castDeviceFound(e);
            };
            castManagerService.DeviceLost += (s, e) =>
            {
                castDeviceLost(e);
            };

            // The HttpClient gives up after 8 seconds and sends the platform user agent on every
            // request made through it.
            client = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(8)
            };
            client.DefaultRequestHeaders.Add("User-Agent", userAgentService.GetUserAgent());

            this.castViewModel = castViewModel;
            // The can-cast notification also fires when the cast dialog reports that its animation
            // has ended.
            this.castViewModel.DialogAnimationEnded += (object sender, EventArgs e) => {
                OnCanCastChanged();
            };

            // The chosen sort is stored as the enum's name, so LibrarySort.Recent is saved as the
            // text "Recent".
            Sort = new Command<LibrarySort>((p) => {
                LibrarySort = p;
                userStoreService.SetLibrarySort(LibrarySort.ToString());
            });

            Manage = new Command(() =>
            {
                manage();
            });

            // Download logs a home or cloud analytics event with the item's ID before starting.
            // Its can-execute rejects null items, items already on the device, and items with a
            // download in progress. For non-local items it is therefore the exact complement of
            // CancelDownload.
            Download = new Command<LibraryItem>(async (p) =>
            {
                analyticsEventTrackerService.LogCustomEvent(p.IsHome ? "Library_Home_Item_Download_Clicked" : "Library_Cloud_Item_Download_Clicked", new Dictionary<string, object>() { { "Recording_ID", p.ID } });
                // ConfigureAwait(false) lets the rest of the lambda resume off the UI context;
                // nothing follows the await here.
                await DownloadItemAsync(p, true).ConfigureAwait(false);
            }, (p) =>
            {
                return p != null && !p.IsLocal && p.DownloadStatus != DownloadStatus.Downloading;
            });

            CancelDownload = new Command<LibraryItem>((p) =>
            {
                cancelDownload(p);
            }, (p) =>
            {
                return p != null && !p.IsLocal && p.DownloadStatus == DownloadStatus.Downloading;
            });

            // Play is allowed for items stored on the device or linked to a LocalItem. Any other
            // item can be played only when the connection status is ReachableViaWiFiNetwork, so
            // every other network status disables it.
            Play = new Command<LibraryItem>((p) =>
            {
                playAsync(p);
            }, (p) =>
            {
                return p != null && (p.IsLocal || p.LocalItem != null || reachabilityHelperService.InternetConnectionStatus == NetworkStatus.ReachableViaWiFiNetwork);
            });

            // Delete has two flows. On Android TV, a single yes/no alert removes only the selected
            // copy. Elsewhere, a DeleteItemPopup lets the user tick which of the device, home and
            // cloud copies to remove.
            Delete = new Command<LibraryItem>(async (p) =>
            {
                if (p == null)
                {
                    return;
                }
                if (IsAndroidTV)
                {
                    var typeOfOperation = string.Empty;
                    var message = string.Empty;

                    // When deleting a device copy, the message depends on the cloud item with the
                    // same ID: whether it exists and when it expires.
                    if (p.IsLocal)
                    {
                        typeOfOperation = StringResources.LibraryItemLocationDevice;
                        message = StringResources.LibraryDeleteRecordingFromDeviceMessage + Environment.NewLine
                             + Environment.NewLine;

                        var item = cloudItems.Where(c => c.ID == p.ID).FirstOrDefault();
                        if (item != null)
                        {
                            if (item.Expires != null && item.Expires.HasValue)
                            {
                                if (item.Expires.HasValue)
                                {
                                    // Days left are rounded to the nearest whole day. An expiry
                                    // 1.6 days away gives 2 and the far-expiration text with 2. An
                                    // expiry 1.4 days away gives 1 and the near-expiration text,
                                    // as does any expiry already in the past, since that yields
                                    // negative days.
                                    TimeSpan timeLeft = item.Expires.Value.Subtract(DateTime.UtcNow);
                                    double days = Math.Round(timeLeft.TotalDays);

                                    if (days >= 2)
                                    {
                                        message += string.Format(CultureInfo.InvariantCulture, StringResources.LibraryDeleteRecordingFromDeviceCloudFarExpirationMessageFormat, days);
                                    }
                                    else
                                    {
                                        message += StringResources.LibraryDeleteRecordingFromDeviceCloudNearExpirationMessage;
                                    }
                                }
                            }
                            else
                            {
                                // A cloud copy whose Expires is null gets the no-expiration text
                                // instead of a day count.
                                message += StringResources.LibraryDeleteRecordingFromDeviceCloudNoExpirationMessage;
                            }
                        }
                        else
                        {
                            // When no cloud item shares the ID, the missing-cloud text is appended
                            // instead.
                            message += StringResources.LibraryDeleteRecordingFromDeviceCloudMissingMessage;
                        }
                    }
                    else if (p.IsHome)
                    {

                        // An unlicensed item on a RenraDexHome server must pass the licensing step
                        // first; if it is still unlicensed afterwards the delete is abandoned with
                        // no prompt.
                        if (p.IsRenraDexHome && !p.IsRenraDexHomeLicensedItem)
                        {
                            await RenraDexHomeHelper.HandleUnlicensedItemAsync(p, homeItems).ConfigureAwait(true);
                            if (!p.IsRenraDexHomeLicensedItem)
                            {
                                return;
                            }
                        }
                        typeOfOperation = StringResources.LibraryItemLocationHome;

                        // The prompt uses the item's own DeviceName when it is not blank.
                        // Otherwise it falls back to the generic home device name from the string
                        // resources.
                        var deviceName = StringResources.LibraryHomeDeviceName;
                        var pDeviceName = p?.DeviceName;
                        if (!string.IsNullOrWhiteSpace(pDeviceName))
                        {
                            deviceName = pDeviceName;
                        }

                        message = string.Format(CultureInfo.InvariantCulture, StringResources.LibraryDeleteRecordingFromHomeMessageFormat, deviceName);
                    }
                    else
                    {

                        // Deleting a cloud copy starts from the cloud message plus a blank line,
                        // then adds text about the device copy with the same ID.
                        message = StringResources.LibraryDeleteRecordingFromCloudMessage + Environment.NewLine
                            + Environment.NewLine;

                        typeOfOperation = StringResources.LibraryItemLocationCloud;

                        var item = localItems.Where(l => l.ID == p.ID).FirstOrDefault();
                        if (item != null)
                        {
                            // When a device copy exists, the appended text differs between Android
                            // TV and other devices, read from deviceInfoService.
                            if (deviceInfoService.IsAndroidTV)
                            {
                                message += StringResources.LibraryDeleteRecordingFromCloudDeviceAndroidTVMessage;
                            }
                            else
                            {
                                message += StringResources.LibraryDeleteRecordingFromCloudDeviceOtherMessage;
                            }
                        }
                        else
                        {
                            message += StringResources.LibraryDeleteRecordingFromCloudLocalMissingMessage;
                        }
                    }

                    // The location word chosen above fills the title. A Yes answer deletes only p,
                    // and a false result from deleteItemAsync shows the generic delete error
                    // alert.
                    var title = string.Format(CultureInfo.InvariantCulture, StringResources.LibraryDeleteRecordingFromLocationTitleFormat, typeOfOperation);

                    if (await alertViewService.ShowAlertAsync(title, message, StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true))
                    {
                        if (!await deleteItemAsync(p).ConfigureAwait(true))
                        {
                            await alertViewService.ShowAlertAsync(StringResources.ErrorDeletingTitle, StringResources.LibraryDeleteRecordingErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                        }
                    }
                }
                else
                {
                    // Same licensing gate as in the Android TV branch: an item still unlicensed
                    // afterwards ends the command before any popup is shown.
                    if (p.IsRenraDexHome && !p.IsRenraDexHomeLicensedItem)
                    {
                        await RenraDexHomeHelper.HandleUnlicensedItemAsync(p, homeItems).ConfigureAwait(true);
                        if (!p.IsRenraDexHomeLicensedItem)
                        {
                            return;
                        }
                    }
                    // Finds the three copies of the recording by ID. The tapped item is one of
                    // them. The others are looked up in localItems and cloudItems or taken from
                    // its HomeItem. The tapped location is pre-checked and recorded in
                    // DeleteItemFrom, and the popup view model is disposed when the block ends.
                    using (var divm = new DeleteItemViewModel())
                    {
                        LibraryItem homeItem = null;
                        List<LibraryItem> homeItemsForDeleting = new List<LibraryItem>();
                        LibraryItem localItem;
                        LibraryItem cloudItem;
                        if (p.IsLocal)
                        {
                            localItem = p;
                            homeItem = p.HomeItem;
                            cloudItem = cloudItems.Where(i => p.ID == i.ID).FirstOrDefault();
                            divm.LocalChecked = true;
                            divm.DeleteItemFrom = LibraryViewMode.Device;
                        }
                        else if (p.IsHome)
                        {
                            localItem = localItems.Where(i => p.ID == i.ID).FirstOrDefault();
                            homeItem = p;
                            cloudItem = cloudItems.Where(i => p.ID == i.ID).FirstOrDefault();
                            divm.HomeChecked = true;
                            divm.DeleteItemFrom = LibraryViewMode.Home;
                            divm.IsRenraDexHomeItem = p.IsRenraDexHome;
                        }
                        else
                        {
                            localItem = localItems.Where(i => p.ID == i.ID).FirstOrDefault();
                            cloudItem = p;
                            homeItem = p.HomeItem;
                            divm.CloudChecked = true;
                            divm.DeleteItemFrom = LibraryViewMode.Cloud;
                        }

                        // Every homeItems entry sharing the ID is collected, so a home delete
                        // removes each of them. If none of them has the selected item's
                        // DownloadUrl, a warning is logged and the selected item is added so it is
                        // still deleted.
                        if (homeItem != null)
                        {
                            homeItemsForDeleting.AddRange(homeItems.Where(i => homeItem.ID == i.ID));

                            var itemInCollection = homeItemsForDeleting.Where(i => homeItem.DownloadUrl == i.DownloadUrl).FirstOrDefault();
                            if (itemInCollection == null)
                            {
                                Logger.Log($"WARNING: Library.Delete: Selected home item for deleting is not in the deleting collection");
                                homeItemsForDeleting.Add(homeItem);
                            }
                        }

                        // The availability flags tell the popup which locations hold a copy.
                        // HomeItemAvailable is true exactly when homeItem was non-null, because
                        // that item is always in the list by this point.
                        divm.LocalItemAvailable = localItem != null;
                        divm.HomeItemAvailable = homeItemsForDeleting.Count > 0;
                        divm.CloudItemAvailable = cloudItem != null;
                        divm.CloudItem = cloudItem;

                        var deleteItemPopup = new DeleteItemPopup { BindingContext = divm };
                        await MessagingCenterManager.ShowPopupAsync(deleteItemPopup).ConfigureAwait(true);

                        // Result is read after the popup closes. Each ticked location is deleted
                        // in turn, cloud then device then home, and the localized name of each
                        // location that failed is collected.
                        if (deleteItemPopup.Result)
                        {
                            List<string> failedFrom = new List<string>();
                            if (divm.CloudChecked)
                            {
                                if (!await deleteItemAsync(cloudItem, "cloud").ConfigureAwait(true))
                                {
                                    failedFrom.Add(StringResources.LibraryItemLocationCloud);
                                }
                            }
                            if (divm.LocalChecked)
                            {
                                if (!await deleteItemAsync(localItem, "local").ConfigureAwait(true))
                                {
                                    failedFrom.Add(StringResources.LibraryItemLocationDevice);
                                }
                            }
                            if (divm.HomeChecked)
                            {
                                // Every collected home entry is attempted even after one fails,
                                // but the home location is added to the failures only once.
                                foreach (var itemForDeleting in homeItemsForDeleting)
                                {
                                    if (!await deleteItemAsync(itemForDeleting, "home").ConfigureAwait(true))
                                    {
                                        if (!failedFrom.Contains(StringResources.LibraryItemLocationHome))
                                        {
                                            failedFrom.Add(StringResources.LibraryItemLocationHome);
                                        }
                                    }
                                }
                            }

                            // failedFrom holds at most three names, one per location, so the last
                            // branch covers exactly three failures. The names fill the chosen
                            // format in order: if cloud and home failed, the two-location format
                            // receives the cloud name and then the home name.
                            if (failedFrom.Count > 0)
                            {
                                string message;
                                if (failedFrom.Count == 1)
                                {
                                    message = StringResources.LibraryDeleteRecordingLocations1ErrorMessageFormat;
                                }
                                else if (failedFrom.Count == 2)
                                {
                                    message = StringResources.LibraryDeleteRecordingLocations2ErrorMessageFormat;
                                }
                                else
                                {
                                    message = StringResources.LibraryDeleteRecordingLocations3ErrorMessageFormat;
                                }

                                message = string.Format(CultureInfo.InvariantCulture, message, failedFrom.ToArray());
                                await alertViewService.ShowAlertAsync(StringResources.ErrorDeletingTitle, message, StringResources.OkAction).ConfigureAwait(true);
                            }
                        }
                    }
                }
            }, (p) =>
            {
                // Delete is disabled for null items, items whose Storage is
                // LibraryItemStorage.iTunes, and home items not marked Deletable. Cloud and device
                // items need no flag.
                return p != null && p.Storage != LibraryItemStorage.iTunes && (!p.IsHome || p.Deletable);
            });

            // ResendEmail and CastVideoContent only require a non-null item. The helper calls are
            // not awaited, so each command returns as soon as its helper yields.
            ResendEmail = new Command<LibraryItem>((p) => {
                resendEmailAsync(p);
            }, (p) =>
            {
                return p != null;
            });

            CastVideoContent = new Command<LibraryItem>((p) =>
            {
                castVideoContentAsync(p);
            },
            (p) =>
            {
                return p != null;
            });

            ResumeCast = new Command(async (p) =>
            {
                // Logs the two cast view model flags that decide whether the resume goes ahead.
                Logger.Log("INFO: Library.ResumeCast: IsLoading=" + castViewModel.IsLoading + ", DialogAnimationRequested=" + castViewModel.DialogAnimationRequested);
                // Resuming is refused while the cast view model is loading or a dialog animation
                // is requested. Otherwise it starts the animation, marks the cast as coming from
                // the global control, and sends the current cast item again.
                if (!castViewModel.IsLoading && !castViewModel.DialogAnimationRequested)
                {
                    castViewModel.StartDialogAnimation();
                    castViewModel.IsFromGlobalCast = true;

                    // If casting the current item reports failure, the cast manager is asked to
                    // update its device list.
                    if (!await castManagerService.CastMediaItemAsync(castManagerService.CurrentCastItem).ConfigureAwait(true))
                    {
                        castManagerService.RequestUpdateDevices(true);
                    }
                }
                else
                {
                    Logger.Log("WARNING: Library.ResumeCast: Cannot call the resume cast method");
                }
            }, (p) =>
            {
                return true;
            });

            // Bulk download is offered only on the Cloud and Home tabs; on the Device tab its
            // can-execute is false.
            DownloadChecked = new Command(() => {
                downloadCheckedAsync();
            }, () => {
                return selectedView == LibraryViewMode.Cloud || selectedView == LibraryViewMode.Home;
            });

            ManageDone = new Command(() =>
            {
                manageDone();
            });


            // Bulk delete takes the ticked items of the current tab, and on Home only those marked
            // Deletable, as in the Delete can-execute rule. With nothing ticked it shows a prompt
            // and returns while still in edit mode. Otherwise Edit is switched off after the
            // confirmation, whether the answer was yes or no.
            DeleteChecked = new Command(async () =>
            {
                IEnumerable<LibraryItem> items;

                if (selectedView == LibraryViewMode.Cloud)
                {
                    items = cloudItems.Where(l => l.Checked);
                }
                else if (selectedView == LibraryViewMode.Home)
                {
                    items = HomeItems?.Where(l => l.Checked && l.Deletable);
                }
                else
                {
                    items = localItems.Where(l => l.Checked);
                }

                if (!items.Any())
                {
                    await alertViewService.ShowAlertAsync(StringResources.LibraryDeleteRecordingsTitle, StringResources.LibraryDeleteRecordingsPromptMessage, StringResources.OkAction).ConfigureAwait(false);
                    return;
                }

                var typeOfOperation = StringResources.LibraryItemLocationDevice;
                if (selectedView == LibraryViewMode.Cloud)
                {
                    typeOfOperation = StringResources.LibraryItemLocationCloud;
                }
                else if (selectedView == LibraryViewMode.Home)
                {
                    typeOfOperation = StringResources.LibraryItemLocationHome;
                }

                var message = string.Format(CultureInfo.InvariantCulture, StringResources.LibraryDeleteRecordingsMessageFormat, typeOfOperation);

                if (await alertViewService.ShowAlertAsync(StringResources.LibraryDeleteRecordingsTitle, message, StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true))
                {
                    // items is a deferred LINQ query, so ToList fixes the set before the deletion
                    // changes the collections the query reads.
                    if (!await deleteMultipleItemsAsync(items.ToList()).ConfigureAwait(true))
                    {
                        await alertViewService.ShowAlertAsync(StringResources.LibraryDeleteRecordingsTitle, StringResources.LibraryDeleteRecordingsErrorMessage, StringResources.OkAction).ConfigureAwait(true);
                    }
                }

                Edit = false;
            });

            HomeItemChecked = new Command((homeItem) =>
            {
                // Counts the same selection DeleteChecked would use on Home; a null HomeItems
                // gives 0.
                CheckedHomeItemsCount = HomeItems?.Where(l => l.Checked && l.Deletable)?.Count() ?? 0;
            });

            RefreshCloudItems = new Command(async () =>
            {
                // Refreshing the cloud tab leaves search mode and clears the phrase before
                // reloading.
                IsRefreshing = true;
                IsFromCloudSearch = false;
                SearchPhrase = string.Empty;
                try
                {
                    await UpdateCloudItemsAsync().ConfigureAwait(true);

                    // After the reload, every non-empty small and large thumbnail URI is evicted
                    // from all FFImageLoading cache types in parallel. Each item then reloads its
                    // images, so new pictures behind unchanged URIs are fetched again.
                    var smalTasks = cloudItems.Where(x => !string.IsNullOrEmpty(x.SmallThumbnailUri)).Select(x => ImageService.Instance.InvalidateCacheEntryAsync(x.SmallThumbnailUri, FFImageLoading.Cache.CacheType.All, false));
                    var largeTasks = cloudItems.Where(x => !string.IsNullOrEmpty(x.LargeThumbnailUri)).Select(x => ImageService.Instance.InvalidateCacheEntryAsync(x.LargeThumbnailUri, FFImageLoading.Cache.CacheType.All, false));

                    await Task.WhenAll(smalTasks.Concat(largeTasks)).ConfigureAwait(true);

                    foreach (var item in cloudItems)
                    {
                        item.RefreshImages();
                    }
                }
                catch (Exception e)
                {
                    // Failures are only logged. The finally block clears IsRefreshing on success
                    // and failure alike.
                    Logger.Log("ERROR: Library.RefreshCloudItems: " + e);
                }
                finally
                {
                    IsRefreshing = false;
                }
            });

            RefreshLocalItems = new Command(async () =>
            {
                IsRefreshing = true;
                IsFromLocalSearch = false;
                SearchPhrase = string.Empty;
                try
                {
                    // Storage write permission is requested before the device items are reloaded;
                    // the reload runs whatever the answer is.
                    await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.StorageWrite>().ConfigureAwait(true);
                    await updateLocalItemsAsync().ConfigureAwait(true);

                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: Library.RefreshLocalItems: " + e.Message);
                }
                finally
                {
                    IsRefreshing = false;
                }
            });

            // The home refresh does nothing while the home device finder is busy. Otherwise it
            // empties HomeItems, starts a device search only on Wi-Fi, and updates the cast
            // devices on any network status.
            RefreshHomeItems = new Command(() =>
            {
                IsRefreshing = true;
                IsFromHomeSearch = false;
                SearchPhrase = string.Empty;
                try
                {
                    if (!RenraDexHomeDeviceFinder.Instance.IsBusy)
                    {
                        HomeItems.Clear();
                        if (CurrentNetworkStatus == NetworkStatus.ReachableViaWiFiNetwork)
                        {
                            RenraDexHomeDeviceFinder.Instance.UpdateDevices();
                        }
                        updateCastDevices();
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: Library.RefreshHomeItems: " + e.Message);
                }
                finally
                {
                    IsRefreshing = false;
                }
            });

            Search = new Command(async () =>
            {
                // Calls are ignored while a search, refresh or load is running, or before
                // initialization.
                if (isSearchLoading || IsRefreshing || IsLoading || !Initialized)
                {
                    return;
                }

                IsSearchLoading = true;
                try
                {
                    SilentObservableCollection<LibraryItem> searchInCollection;
                    SilentObservableCollection<LibraryItem> searchResults;
                    string countPropertyName;
                    string eventName;
                    // Each tab maps to its source collection, its result collection, the count
                    // property to raise and an analytics event name. An unknown view throws into
                    // the catch below.
                    if (selectedView == LibraryViewMode.Cloud)
                    {
                        IsFromCloudSearch = true;
                        searchInCollection = cloudItems;
                        searchResults = SearchedCloudItems;
                        countPropertyName = nameof(SearchedCloudItemsCount);
                        eventName = "Library_Cloud_Searched";
                    }
                    else if (selectedView == LibraryViewMode.Device)
                    {
                        IsFromLocalSearch = true;
                        searchInCollection = localItems;
                        searchResults = SearchedLocalItems;
                        countPropertyName = nameof(SearchedLocalItemsCount);
                        eventName = "Library_Device_Searched";
                    }
                    else if (selectedView == LibraryViewMode.Home)
                    {
                        IsFromHomeSearch = true;
                        searchInCollection = homeItems;
                        searchResults = SearchedHomeItems;
                        countPropertyName = nameof(SearchedHomeItemsCount);
                        eventName = "Library_Home_Searched";
                    }
                    else
                    {
                        throw new ApplicationException("Unknown view");
                    }

                    // Results are cleared before the phrase is checked, so a blank phrase still
                    // empties the previous results.
                    searchResults.Clear();
                    // The phrase is lower-cased with the invariant culture and trimmed, so "  News
                    // " becomes "news". A null or blank phrase throws, and the catch turns that
                    // into leaving search mode.
                    string searchPhrase = SearchPhrase?.ToLowerInvariant()?.Trim();
                    if (string.IsNullOrWhiteSpace(searchPhrase))
                    {
                        throw new ApplicationException("Empty search phrase");
                    }
                    if (searchInCollection == null)
                    {
                        throw new NullReferenceException("items is null");
                    }
                    // Items are matched by searchInText on FullTitle. The search terms and result
                    // count are logged before the results are added with
                    // RecordingItemEqualityComparer.Default. All lists are then re-sorted and the
                    // tab's count property is raised.
                    List<LibraryItem> results = searchInCollection.Where(item => searchInText(item.FullTitle, searchPhrase)).ToList();

                    analyticsEventTrackerService.LogCustomEvent(eventName, new Dictionary<string, object>() { { "Terms", searchPhrase }, { "Count", results.Count } });

                    await searchResults.AddNewItemsAsync(results, RecordingItemEqualityComparer.Default).ConfigureAwait(true);
                    await sortAllItemsAsync().ConfigureAwait(true);
                    OnPropertyChanged(countPropertyName);
                }
                catch
                {
                    // Any failure, including the empty-phrase exception thrown above, turns off
                    // search mode for the current tab only; the exception itself is not logged.
                    if (selectedView == LibraryViewMode.Cloud)
                    {
                        IsFromCloudSearch = false;
                    }
                    else if (selectedView == LibraryViewMode.Device)
                    {
                        IsFromLocalSearch = false;
                    }
                    else if (selectedView == LibraryViewMode.Home)
                    {
                        IsFromHomeSearch = false;
                    }
                }
                finally
                {
                    // Clearing the flag in every case keeps the guard at the top from blocking
                    // later searches.
                    IsSearchLoading = false;
                }
            });

            // Refreshes only the tab currently selected; any other view value does nothing.
            RefreshItems = new Command(() =>
            {
                if (selectedView == LibraryViewMode.Cloud)
                {
                    RefreshCloudItems.Execute(null);
                }
                else if (selectedView == LibraryViewMode.Device)
                {
                    RefreshLocalItems.Execute(null);
                }
                else if (selectedView == LibraryViewMode.Home)
                {
                    RefreshHomeItems.Execute(null);
                }
            });

            CloseStorageWarning = new Command(() =>
            {
                ShowStorageWarning = false;
            });

            OpenDetailsPage = new Command(async () =>
            {
                // The details page opens only in portrait or on Android TV, and only if it is not
                // already open. The keyboard is dismissed after opening. Any exception from
                // opening is swallowed, and IsLoading is reset either way.
                if (deviceInfoService.GetScreenOrientation() == DeviceOrientation.Portrait || deviceInfoService.IsAndroidTV)
                {
                    if (!DetailsPage.IsOpen)
                    {
                        IsLoading = true;
                        try
                        {
                            await DetailsPage.OpenAsync(new LibraryItemDetails()).ConfigureAwait(true);
                            keyboardHelperService.Dismiss();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            IsLoading = false;
                        }
                    }
                }
            });

            // The home device status starts from the value saved in the user store.
            this.HomeDeviceStatus = userStoreService.GetHomeDeviceStatus();

            // Both finders share the search start and end handlers. Only the home finder also
            // reports found and lost devices to this class.
            AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.SearchEnded += MSearchInstance_SearchEnded;
            AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.SearchStarted += MSearchInstance_SearchStarted;
            AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.DeviceLost += renraDexHomeDeviceFinder_DeviceLost;
            AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.DeviceFound += renraDexHomeDeviceFinder_DeviceFound;
            AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.SearchEnded += MSearchInstance_SearchEnded;
            AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.SearchStarted += MSearchInstance_SearchStarted;

            // Binding the cast and video status events is the final step, after every handler
            // above has been attached.
            castManagerService.BindCastEvents();
            castManagerService.BindVideoStatusEvents();
        }

        #region Properties

        /// <summary>
        /// Each tab has a collection and a search-result collection. Search fills the searched one,
        /// and each Refresh command clears the search flag for its tab.
        /// </summary>
        SilentObservableCollection<LibraryItem> localItems = new SilentObservableCollection<LibraryItem>();
        SilentObservableCollection<LibraryItem> searchedLocalItems = new SilentObservableCollection<LibraryItem>();
        SilentObservableCollection<LibraryItem> cloudItems = new SilentObservableCollection<LibraryItem>();
        SilentObservableCollection<LibraryItem> searchedCloudItems = new SilentObservableCollection<LibraryItem>();
        SilentObservableCollection<LibraryItem> homeItems = new SilentObservableCollection<LibraryItem>();
        SilentObservableCollection<LibraryItem> searchedHomeItems = new SilentObservableCollection<LibraryItem>();
        /// <summary>
        /// Starts at -1, which is not a valid index into cloudItems.
        /// </summary>
        private int selectedCloudItemIndex = -1;
        /// <summary>
        /// Items are sorted by Recent until the Sort command stores another choice.
        /// </summary>
        LibrarySort librarySort = LibrarySort.Recent;
        /// <summary>
        /// The storage warning starts visible until CloseStorageWarning hides it.
        /// </summary>
        private bool showStorageWarning = true;
        List<IDevice> homeDevices = new List<IDevice>();
        #endregion
    }
}
