/*
 * Merges recordings from home devices into the library's home list, links those entries to local
 * and cloud items, and exposes the search, command and status properties the library screens bind
 * to. Home devices come from two sources: the cast view model's device list and the RenraDex
 * MSearch finder. Device found, device lost and app resume events lead to reloadHomeItemsAsync,
 * either directly or through the public reload methods. That method reloads each device, replaces
 * or removes items in homeItems, sorts the list, refreshes download status and then re-links local
 * and cloud items. InitAsync must complete first, because the reload does nothing until
 * Initialized is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    /// <summary>
    /// Library Viewmodel
    /// </summary>
    public partial class Library : ViewModelBase
    {
        #region Destructor

        /// <summary>
        /// Disposes the client field before handing off to the base class, so the client is
        /// released even though the base only sees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            client.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// ItemDeleted is raised by deleteItemAsync only after DeleteItemAsync reports success,
        /// with the deleted item as the argument.
        /// </summary>
        public event EventHandler<LibraryItem> ItemDeleted;
        public event EventHandler<LibraryItem> PlaybackStarted;
        public event EventHandler<LibraryItem> PlaybackEnded;

        /// <summary>
        /// Reading this property wires up the downloader on first use, so callers never see an
        /// instance without its event handlers attached.
        /// </summary>
        private IItemDownloader ItemDownloader
        {
            get
            {
                initItemDownloaderIfNeeded();
                return itemDownloader;
            }
        }

        internal bool AutoDownload { get; private set; }
        internal bool HasAutoDownloadCellularAccess { get; private set; }
        private bool HasCellularAccess { get; set; }
        private OffPeakSettings OffPeakSettings { get; set; }
        /// <summary>
        /// These shortcuts read through OffPeakSettings, so that settings object has to be assigned
        /// before any of them or IsOffPeakWindowActive is read.
        /// </summary>
        internal bool OffPeakIsEnabled => OffPeakSettings.IsEnabled;
        private TimeSpan OffPeakBegin => OffPeakSettings.Begin;
        private TimeSpan OffPeakEnd => OffPeakSettings.End;
        /// <summary>
        /// Compares the current local time of day with the off-peak window, and both ends are
        /// inclusive. With begin 01:00 and end 05:00, 03:00 is active and 06:00 is not. With begin
        /// 22:00 and end 06:00 the window wraps past midnight: 23:00 and 02:00 are active, 12:00 is
        /// not.
        /// </summary>
        public bool IsOffPeakWindowActive
        {
            get
            {
                TimeSpan now = DateTime.Now.TimeOfDay;
                TimeSpan begin = OffPeakBegin;
                TimeSpan end = OffPeakEnd;

                if (begin < end)
                {
                    return (begin <= now && now <= end);
                }

                // two ranges - split at midnight
                return !(end <= now && now <= begin);
            }
        }

        #region Methods

        /// <summary>
        /// The null check makes the handler subscription happen once, whether the first caller is
        /// InitAsync or the ItemDownloader getter. Subscribing again would deliver each download
        /// event twice.
        /// </summary>
        private void initItemDownloaderIfNeeded()
        {
            if (itemDownloader == null)
            {
                Logger.Log("INFO: Library.initItemDownloaderIfNeeded");

                itemDownloader = itemDownloaderService;
                itemDownloader.DownloadRequestFailed += itemDownloader_DownloadRequestFailed;
                itemDownloader.DownloadProgress += itemDownloader_DownloadProgress;
                itemDownloader.DownloadComplete += itemDownloader_DownloadComplete;
            }
        }

        /// <summary>
        /// Returns true only when DeleteItemAsync succeeds. A null item, a false result and any
        /// exception all return false, and exceptions are logged with the caller's logHelper text.
        /// IsLoading is set for the whole operation and reset in finally, even on failure.
        /// </summary>
        private async Task<bool> deleteItemAsync(LibraryItem p, string logHelper = null)
        {
            // A null item is logged with ID "-1" so the log line can still be built before the
            // null check below.
            string logID = p != null ? p.ID : "-1";
            string logging = logHelper + ", ID = " + logID;

            Logger.Log("INFO: Library.deleteItemAsync: " + logging);
            IsLoading = true;

            try
            {
                if (p == null)
                {
                    // Throwing here sends a null item through the same catch and logging path as
                    // any other failure.
                    throw new NullReferenceException();
                }

                // Any running download of the item is cancelled before deletion, so the downloader
                // does not keep writing an item that is being removed.
                if ((CancelDownload != null) && CancelDownload.CanExecute(p))
                {
                    CancelDownload.Execute(p);
                }

                if (await DeleteItemAsync(p).ConfigureAwait(true))
                {
                    ItemDeleted?.Invoke(this, p);
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: Library.deleteItemAsync: (" + logging + "): " + e);
            }
            finally
            {
                IsLoading = false;
            }

            return false;
        }

        /// <summary>
        /// Local Search will return all, if no search phrase was entered.
        /// </summary>
        private bool searchInText(string text, string searchPhrase)
        {
            // Only the text is lowercased here, so searchPhrase must already be lowercase;
            // RealTimeSearchedItems lowercases and trims it before filtering. Null text never
            // matches.
            text = text?.ToLowerInvariant();
            return (text != null) && text.Contains(searchPhrase);
        }

        /// <summary>
        /// Always returns a new list, which is empty when CastViewModel or its Devices is null.
        /// Devices that do not implement IHomeItemsDevice are skipped.
        /// </summary>
        private List<IHomeItemsDevice> getChromecastDevices()
        {
            List<IHomeItemsDevice> discoveredDevices = new List<IHomeItemsDevice>();

            if (CastViewModel != null)
            {
                if (CastViewModel.Devices != null)
                {
                    var cc = (from d in CastViewModel.Devices where d is IHomeItemsDevice select d).ToList();
                    if (cc.Any())
                    {
                        discoveredDevices.AddRange(from IHomeItemsDevice c in cc select c);
                    }
                }
            }

            return discoveredDevices;
        }

        /// <summary>
        /// Adds the MSearch finder's devices to the list from getChromecastDevices. Each call
        /// therefore builds a fresh combined list that callers may modify.
        /// </summary>
        private List<IHomeItemsDevice> getAllHomeDevices()
        {
            List<IHomeItemsDevice> discoveredDevices = getChromecastDevices();

            if (AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.Devices.Any())
            {
                discoveredDevices.AddRange(from IHomeItemsDevice c in AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.Devices select c);
            }

            return discoveredDevices;
        }

        public async Task ReloadChromecastHomeItemsAsync(bool forceUpdate, bool ignoreLogging)
        {
            List<IHomeItemsDevice> discoveredDevices = getChromecastDevices();

            await reloadHomeItemsAsync(discoveredDevices, null, forceUpdate, ignoreLogging).ConfigureAwait(true);
        }

        public async Task ReloadAllHomeItemsAsync(bool forceUpdate, bool ignoreLogging)
        {
            List<IHomeItemsDevice> discoveredDevices = getAllHomeDevices();

            await reloadHomeItemsAsync(discoveredDevices, null, forceUpdate, ignoreLogging).ConfigureAwait(true);
        }

        /// <summary>
        /// A newly found device is reloaded on its own with forceUpdate set, so only that device's
        /// items are refreshed.
        /// </summary>
        public async Task HomeItemsDeviceAddedAsync(IHomeItemsDevice device)
        {
            await reloadHomeItemsAsync(new List<IHomeItemsDevice> { device }, null, true, false).ConfigureAwait(true);
        }

        public async Task HomeItemsDeviceRemovedAsync(IHomeItemsDevice device)
        {
            // Passing the device only as removed means nothing is reloaded; its items are just
            // dropped from homeItems by DeviceID.
            await reloadHomeItemsAsync(null, new List<IHomeItemsDevice> { device }, true, false).ConfigureAwait(true);
        }

        /// <summary>
        /// Items from availableDevices are reloaded and merged, and items whose DeviceID belongs to
        /// removedDevices are deleted. All changes to homeItems happen with notifications disabled.
        /// The method then updates HomeDeviceStatus, links local and cloud items, and may leave the
        /// Home view when it ends up empty.
        /// </summary>
        private async Task reloadHomeItemsAsync(List<IHomeItemsDevice> availableDevices, List<IHomeItemsDevice> removedDevices, bool forceUpdate, bool ignoreLogging)
        {
            try
            {
                // Before initialisation the call returns silently, so device events that arrive
                // early are ignored rather than queued.
                if (!Initialized)
                {
                    return;
                }

                if (!ignoreLogging)
                {
                    Logger.Log("INFO: Library.reloadHomeItemsAsync: forceUpdate=" + forceUpdate.ToString());
                }

                List<LibraryItem> discoveredItems = new List<LibraryItem>();
                List<string> updateDeviceIds = new List<string>();

                if ((availableDevices != null) && (availableDevices.Count > 0))
                {
                    foreach (IHomeItemsDevice device in availableDevices)
                    {
                        try
                        {
                            // The ID is recorded before the reload awaits, so a device whose
                            // reload throws still takes part in the update step below.
                            updateDeviceIds.Add(device.ID);
                            var items = await device.ReloadItemsAsync(forceUpdate).ConfigureAwait(true);
                            if (items != null)
                            {
                                // A device returning null items adds nothing, but its ID stays in
                                // updateDeviceIds.
                                discoveredItems.AddRange(items);
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log("ERROR: Library.reloadHomeItemsAsync (Reload device Items): " + e.Message);
                        }
                    }
                }

                // The same device can appear more than once in the input, and Distinct removes the
                // repeated IDs.
                updateDeviceIds = updateDeviceIds.Distinct().ToList();

                // Notifications stay off through several removals and additions; the finally below
                // turns them back on even if a step throws.
                homeItems.DisableNotifications();

                try
                {
                    if ((removedDevices != null) && removedDevices.Any())
                    {
                        var removedIds = removedDevices.Select(d => d.ID).Distinct().ToList();
                        if (removedIds.Any())
                        {
                            // Selects every current home item owned by a removed device, matched
                            // by DeviceID.
                            List<LibraryItem> itemsToDelete = homeItems.Where(i => removedIds.Contains(i.DeviceID)).ToList();
                            await homeItems.RemoveExistingItemsAsync(itemsToDelete).ConfigureAwait(true);
                        }
                    }

                    if (updateDeviceIds.Any())
                    {
                        // Takes existing items that belong to a reloaded device, plus any existing
                        // item equal to a discovered item under RecordingItemEqualityComparer even
                        // when it sits under another device ID.
                        var itemsToUpdateList = homeItems.Where(i => updateDeviceIds.Contains(i.DeviceID) || discoveredItems.Contains(i, RecordingItemEqualityComparer.Default)).ToList();
                        SilentObservableCollection<LibraryItem> itemsToUpdate = new SilentObservableCollection<LibraryItem>();
                        // Copies the affected items into a separate collection and removes them
                        // from homeItems, so they can be merged with the new data before being put
                        // back.
                        await itemsToUpdate.AddNewItemsAsync(itemsToUpdateList, RecordingItemEqualityComparer.Default).ConfigureAwait(true);

                        await homeItems.RemoveExistingItemsAsync(itemsToUpdateList).ConfigureAwait(true);

                        // When an existing item e matches a discovered item n, the listed fields
                        // are copied from n onto e. Any property not assigned here, such as
                        // DownloadStatus, keeps the existing item's value.
                        await itemsToUpdate.UpdateItemsAsync(discoveredItems, (n, e) =>
                        {
                            e.LocalItem = n.LocalItem;
                            e.Expires = n.Expires;
                            e.DownloadUrl = n.DownloadUrl;
                            e.ThumbnailUrl = n.ThumbnailUrl;
                            e.DeviceName = n.DeviceName;
                            e.HasSubtitles = n.HasSubtitles;
                            e.Subtitles = n.Subtitles;
                            e.HasChapters = n.HasChapters;
                            e.Chapters = n.Chapters;
                            e.IsRenraDexHomeLicensedItem = n.IsRenraDexHomeLicensedItem;
                            e.IsRenraDexHome = n.IsRenraDexHome;
                            e.RenraDexHomeDetailsUrl = n.RenraDexHomeDetailsUrl;
                            e.DeviceID = n.DeviceID;
                        }, RecordingItemEqualityComparer.Default).ConfigureAwait(true);

                        // The merged items go back into homeItems and the list is re-sorted; this
                        // step and the sort only run when at least one device was reloaded.
                        await homeItems.AddNewItemsAsync(itemsToUpdate, RecordingItemEqualityComparer.Default).ConfigureAwait(true);

                        // Sort home items
                        await sortHomeItemsAsync().ConfigureAwait(true);
                    }

                    // Get all download items
                    List<DownloadItem> downloadingItems = await itemDownloaderService.GetDownloadItemsAsync().ConfigureAwait(true);
                    // Marks items the downloader still reports as in progress as Downloading,
                    // which restores that status on items that were just removed and re-added.
                    refreshItemsStatus(downloadingItems, DownloadStatus.Downloading);
                }
                finally
                {
                    homeItems.EnableNotifications();
                }

                // These property changes are raised after notifications are back on. ItemsCount
                // only changes when the Home view is the one showing.
                OnPropertyChanged("HomeItemsCount");
                if (selectedView == LibraryViewMode.Home)
                {
                    OnPropertyChanged("ItemsCount");
                }

                // Update the couch image
                var allDevices = getAllHomeDevices();
                // Any device reporting HasHomeLibrary sets NoRecordingsDownloaded. Otherwise the
                // status is set to HomeDeviceNotDetected, and only when it differs, which avoids a
                // redundant store write.
                if ((allDevices != null) && (allDevices.Any(d => d.HasHomeLibrary)))
                {
                    HomeDeviceStatus = HomeDeviceStatus.NoRecordingsDownloaded;
                }
                else if (HomeDeviceStatus != HomeDeviceStatus.HomeDeviceNotDetected)
                {
                    HomeDeviceStatus = HomeDeviceStatus.HomeDeviceNotDetected;
                }

                // For each local item, a blank ID is filled in first from a matching home item. A
                // home item is then linked by ID, but only when the local item is stored AppLocal.
                foreach (LibraryItem localItem in localItems)
                {
                    if (string.IsNullOrWhiteSpace(localItem.ID))
                    {
                        setLocalItemIDFromMatchingItem(localItem, homeItems);
                    }

                    var homeItem = homeItems.FirstOrDefault(item => ((item.ID == localItem.ID) && (localItem.Storage == LibraryItemStorage.AppLocal)));
                    if (homeItem != null)
                    {
                        homeItem.LocalItem = localItem;

                        // A linked home item counts as Completed unless a download is still
                        // running for it.
                        if (homeItem.DownloadStatus != DownloadStatus.Downloading)
                        {
                            homeItem.DownloadStatus = DownloadStatus.Completed;
                        }
                    }

                    // Assigned even when no match was found, so a local item loses a stale link
                    // when its home item disappears.
                    localItem.HomeItem = homeItem;
                }

                foreach (LibraryItem cloudItem in cloudItems)
                {
                    // Cloud items are linked by ID alone and receive null when no home item
                    // matches.
                    cloudItem.HomeItem = homeItems.FirstOrDefault(item => (item.ID == cloudItem.ID));
                }

                // An empty Home view is left: on Android TV the view switches to Device first,
                // then the current page is popped without animation.
                if ((HomeItemsCount == 0) && (SelectedView == LibraryViewMode.Home))
                {
                    if (IsAndroidTV)
                    {
                        SelectedView = LibraryViewMode.Device;
                    }

                    await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so callers awaiting this method never see them.
                Logger.Log("ERROR: Library.reloadHomeItemsAsync: " + e);
            }
        }

        /// <summary>
        /// Commands are assigned outside this file. The ones typed as Command expose
        /// ChangeCanExecute, which OnCanCastChanged uses for CastVideoContent.
        /// </summary>
        public ICommand Sort { get; protected set; }
        public ICommand Manage { get; protected set; }
        public Command Download { get; protected set; }
        public Command CancelDownload { get; protected set; }
        public Command Play { get; protected set; }
        public Command Delete { get; protected set; }
        public ICommand ResendEmail { get; protected set; }
        public Command CastVideoContent { get; protected set; }
        public ICommand ResumeCast { get; protected set; }
        public Command DownloadChecked { get; protected set; }
        public ICommand ManageDone { get; protected set; }
        public ICommand DeleteChecked { get; protected set; }
        public ICommand RefreshCloudItems { get; protected set; }
        public ICommand RefreshLocalItems { get; protected set; }
        public ICommand RefreshHomeItems { get; protected set; }
        public ICommand Search { get; protected set; }
        public ICommand RefreshItems { get; protected set; }
        public ICommand CloseStorageWarning { get; protected set; }
        public ICommand OpenDetailsPage { get; protected set; }
        public bool ShowStorageWarning
        {
            get { return (showStorageWarning); }

            set
            {
                SetField(ref showStorageWarning, value, "ShowStorageWarning");
            }
        }
        public CastViewModel CastViewModel
        {
            get { return castViewModel; }

            set
            {
                SetField(ref castViewModel, value, "CastViewModel");
            }
        }

        /// <summary>
        /// The store is written only when SetField reports an actual change, so setting the same
        /// status again neither logs nor persists.
        /// </summary>
        public HomeDeviceStatus HomeDeviceStatus
        {
            get => homeDeviceStatus;

            set
            {
                if (SetField(ref homeDeviceStatus, value, "HomeDeviceStatus"))
                {
                    Logger.Log("INFO: Library.HomeDeviceStatus: Set to " + homeDeviceStatus.ToString());
                    userStoreService.SetHomeDeviceStatus(value);
                }
            }
        }

        /// <summary>
        /// Casting requires Wi-Fi and then either a pending dialog animation or a cast manager that
        /// reports it can cast.
        /// </summary>
        public bool CanCast
        {
            get
            {
                return (reachabilityHelperService.InternetConnectionStatus == NetworkStatus.ReachableViaWiFiNetwork) &&
                       (castViewModel.DialogAnimationRequested || castManagerService.CanCast);
            }
        }

        /// <summary>
        /// Call this whenever network or cast state changes, so bindings re-read CanCast and the
        /// cast command re-evaluates whether it can run.
        /// </summary>
        public void OnCanCastChanged()
        {
            OnPropertyChanged("CanCast");
            CastVideoContent.ChangeCanExecute();
        }

        public string SearchCloudPhrase
        {
            get { return (searchCloudPhrase); }
            set
            {
                SetField(ref searchCloudPhrase, value, "SearchCloudPhrase");
            }
        }

        /// <summary>
        /// Each view keeps its own phrase. For a view outside the three handled, the getter returns
        /// an empty string and the setter stores nothing but still raises its notifications.
        /// </summary>
        public string SearchPhrase
        {
            get
            {
                switch (selectedView)
                {
                    case LibraryViewMode.Cloud: return (searchCloudPhrase);
                    case LibraryViewMode.Device: return (searchLocalPhrase);
                    case LibraryViewMode.Home: return (searchHomePhrase);
                }

                return string.Empty;
            }

            set
            {
                if (selectedView == LibraryViewMode.Cloud)
                {
                    SearchCloudPhrase = value;
                }
                else if (selectedView == LibraryViewMode.Device)
                {
                    SearchLocalPhrase = value;
                }
                else if (selectedView == LibraryViewMode.Home)
                {
                    SearchHomePhrase = value;
                }

                OnPropertyChanged("SearchPhrase");
                // The search results are derived from the phrase, so both result properties are
                // announced as changed whenever it is set.
                OnPropertyChanged("RealTimeSearchedItems");
                OnPropertyChanged("HasRealTimeSearchedItems");
            }
        }

        /// <summary>
        /// The phrase is lowercased and trimmed, and must be at least two characters. For example,
        /// "a" yields null, while " Ne " becomes "ne" and matches a FullTitle of "News". Null is
        /// returned for short phrases or an unhandled view; a search with no hits gives an empty
        /// list.
        /// </summary>
        public List<LibraryItem> RealTimeSearchedItems
        {
            get
            {
                string searchPhrase = SearchPhrase?.ToLowerInvariant()?.Trim();
                if (!string.IsNullOrWhiteSpace(searchPhrase) && (searchPhrase.Length > 1))
                {
                    List<LibraryItem> items = null;

                    switch (selectedView)
                    {
                        case LibraryViewMode.Cloud:
                            // ToList takes a snapshot, so the filter does not enumerate the live
                            // collection while it might change.
                            items = cloudItems.ToList();
                            break;

                        case LibraryViewMode.Device:
                            items = localItems.ToList();
                            break;

                        case LibraryViewMode.Home:
                            items = homeItems.ToList();
                            break;
                    }

                    if (items == null)
                    {
                        return null;
                    }
                    var lst = items.Where(item => searchInText(item.FullTitle, searchPhrase));
                    if (lst == null)
                    {
                        return null;
                    }
                    return lst.ToList();
                }

                return null;
            }
        }

        /// <summary>
        /// Reruns the whole search on every read, because nothing caches RealTimeSearchedItems.
        /// </summary>
        public bool HasRealTimeSearchedItems
        {
            get
            {
                List<LibraryItem> items = RealTimeSearchedItems;
                return (items != null) && (items.Count > 0);
            }
        }

        public string SearchLocalPhrase
        {
            get { return searchLocalPhrase; }

            set
            {
                SetField(ref searchLocalPhrase, value, "SearchLocalPhrase");
            }
        }

        public string SearchHomePhrase
        {
            get { return (searchHomePhrase); }

            set
            {
                SetField(ref searchHomePhrase, value, "SearchHomePhrase");
            }
        }

        public bool IsSearchLoading
        {
            get
            {
                return (isSearchLoading);
            }

            set
            {
                SetField(ref isSearchLoading, value, "IsSearchLoading");
            }
        }

        /// <summary>
        /// Keeps a count of outstanding load requests rather than a single flag. Two starts
        /// followed by one end leave the count at 1, so the property stays true. An end at count 0
        /// is ignored and leaves the value false.
        /// </summary>
        public bool IsHomeItemsLoading
        {
            get
            {
                return (isHomeItemsLoading);
            }

            set
            {
                // Maintain a count of how many times we've been told to load items and we havent returned yet
                int count = homeItemsLoadingCount;
                if (value)
                {
                    count = Interlocked.Increment(ref homeItemsLoadingCount);
                }
                else if (homeItemsLoadingCount > 0)
                {
                    count = Interlocked.Decrement(ref homeItemsLoadingCount);
                }

                // Decrements only happen when the count is positive, so a negative value points to
                // increments and decrements racing outside this guard.
                if (count < 0)
                {
                    Logger.Log("ERROR: Library.IsHomeItemsLoading: CRITICAL FAILURE - homeItemsLoadingCount is negative - REPORT ME!");
                }

                // The property is true exactly while the count is not zero.
                SetField(ref isHomeItemsLoading, count != 0, "IsHomeItemsLoading");
            }
        }

        /// <summary>
        /// Leaving search mode clears the cached cloud search results, and this happens only on an
        /// actual change to false. The local and home variants below follow the same rule.
        /// </summary>
        public bool IsFromCloudSearch
        {
            get { return (isFromCloudSearch); }

            set
            {
                if (SetField(ref isFromCloudSearch, value, "IsFromCloudSearch")==true)
                {
                    if (!isFromCloudSearch == true)
                    {
                        searchedCloudItems.Clear();

                        OnPropertyChanged("SearchedCloudItemsCount");
                    }
                }
            }
        }

        public bool IsFromLocalSearch
        {
            get { return (isFromLocalSearch); }

            set
            {
                if (SetField(ref isFromLocalSearch, value, "IsFromLocalSearch") == true)
                {
                    if (!isFromLocalSearch == true)
                    {
                        searchedLocalItems.Clear();

                        OnPropertyChanged("SearchedLocalItemsCount");
                    }
                }
            }
        }

        public bool IsFromHomeSearch
        {
            get { return (isFromHomeSearch); }
            set
            {
                if (SetField(ref isFromHomeSearch, value, "IsFromHomeSearch") == true)
                {
                    if (!isFromHomeSearch == true)
                    {
                        searchedHomeItems.Clear();

                        OnPropertyChanged("SearchedHomeItemsCount");
                    }
                }
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Runs only while not Initialized. Errors while wiring the downloader or reading the saved
        /// sort are logged, and initialisation continues. When there is no network, only local
        /// items load and the method returns early. The finally block still runs on that path, so
        /// cast devices, session state and CanCast are refreshed in every case.
        /// </summary>
        public override async Task InitAsync()
        {
            if (!Initialized)
            {
                try
                {
                    initItemDownloaderIfNeeded();

                    string sortSetting = userStoreService.GetLibrarySort();
                    if (!string.IsNullOrEmpty(sortSetting))
                    {
                        // A saved sort that does not parse as a LibrarySort leaves librarySort
                        // unchanged.
                        LibrarySort sortValue = LibrarySort.Recent;
                        if (Enum.TryParse(sortSetting, out sortValue))
                        {
                            librarySort = sortValue;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: Library.InitAsync: exception - " + e);
                }

                SelectedView = LibraryViewMode.Device;

                try
                {
                    if (CurrentNetworkStatus == NetworkStatus.NotReachable)
                    {
                        await getLocalItemsAsync().ConfigureAwait(true);
                        return;
                    }

                    await base.InitAsync().ConfigureAwait(true);
                    await loadItemsAsync().ConfigureAwait(true);
                }
                finally
                {
                    updateCastDevices();

                    if (CurrentNetworkStatus == NetworkStatus.ReachableViaWiFiNetwork)
                    {
                        // Device discovery over MSearch only starts on Wi-Fi; on cellular, home
                        // devices are never searched for here.
                        AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.StartSearch(false);
                    }

                    OnIsSessionConnectedChanged();
                    OnCanCastChanged();
                }
            }
        }

        /// <summary>
        /// Finder events may arrive off the UI thread, so the loading counter is changed on the
        /// main thread; each start is paired with an end below.
        /// </summary>
        private void MSearchInstance_SearchStarted(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                IsHomeItemsLoading = true;
            });
        }

        private void MSearchInstance_SearchEnded(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                IsHomeItemsLoading = false;
            });
        }

        /// <summary>
        /// Only home-item devices are handled. homeDevices gains the device here and loses it in
        /// the DeviceFound handler, and then the lost device's items are removed from the home
        /// list.
        /// </summary>
        private async void renraDexHomeDeviceFinder_DeviceLost(object sender, IDevice device)
        {
            Logger.Log("INFO: Library.renraDexHomeDeviceFinder_DeviceLost: FriendlyName=" + device.FriendlyName);

            if (device is IHomeItemsDevice)
            {
                if (!homeDevices.Contains(device))
                {
                    homeDevices.Add(device);
                }
                await HomeItemsDeviceRemovedAsync(device as IHomeItemsDevice).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Removes the device from homeDevices if present, then reloads just that device's items
        /// with a forced update.
        /// </summary>
        private async void renraDexHomeDeviceFinder_DeviceFound(object sender, IDevice device)
        {
            Logger.Log("INFO: Library.renraDexHomeDeviceFinder_DeviceFound: FriendlyName=" + device.FriendlyName);

            if (homeDevices.Contains(device))
            {
                homeDevices.Remove(device);
            }
            await HomeItemsDeviceAddedAsync(device as IHomeItemsDevice).ConfigureAwait(true);
        }

        /// <summary>
        /// On resume the home list is cleared and rebuilt, but only after initialisation and when
        /// the finder is not already busy, so a running search is not interrupted. Devices are
        /// re-queried only on Wi-Fi.
        /// </summary>
        private void AppLifecycleService_Resumed(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (!AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.IsBusy)
                {
                    HomeItems.Clear();
                    if (CurrentNetworkStatus == NetworkStatus.ReachableViaWiFiNetwork)
                    {
                        AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>.Instance.UpdateDevices();
                    }
                    updateCastDevices();
                }
            }
        }

        /// <summary>
        /// Persists a bookmark to every stored copy of the item. For a non-local item, the local
        /// copy is found by an ordinal ID match. Then item.LocalItem, the home record when IsHome
        /// is set, and the bookmark time keyed by ID are each updated. Errors are logged and not
        /// rethrown.
        /// </summary>
        private void updateVideoBookmark(LibraryItem item)
        {
            if (item != null)
            {
                Logger.Log("INFO: Library.updateVideoBookmark: BookmarkTime='" + item.BookmarkTime.ToString() + "', IsLocal='" + item.IsLocal.ToString() + "', ID='" + item.ID + "'");

                try
                {
                    LibraryItem localItem = item;
                    if (!localItem.IsLocal)
                    {
                        localItem = localItems.FirstOrDefault(i => (i.ID != null) && i.ID.Equals(localItem.ID, StringComparison.Ordinal));
                    }

                    if (localItem != null)
                    {
                        localLibraryService.UpdateMediaItem(localItem, true);
                    }

                    if (item.LocalItem != null)
                    {
                        localLibraryService.UpdateMediaItem(item.LocalItem, true);
                    }

                    if (item.IsHome)
                    {
                        localLibraryService.UpdateHomeItem(item, true);
                    }

                    localLibraryService.SetBookMarkTimeForCloudId(item.ID, item.BookmarkTime, false);
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: Library.updateVideoBookmark:" + e.Message);
                }
            }
        }

        #endregion
    }
}
