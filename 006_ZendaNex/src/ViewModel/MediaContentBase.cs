/*
 * Drives a browse-and-detail media screen in which selecting an item either loads a folder's
 * children or loads and opens a playable item's details. The commands built in the constructor
 * route into SetSelectedItem, which sends folders, channels and roots through TaskQueue into
 * LoadChildrenAsync. It sends other items through SetSelectedMediaItem into previous/next lookup
 * and detail loading. LoadChildrenAsync replaces the folder's Children and may call
 * AutoNavigateTheNextLevel, which calls SetSelectedItem again, so descent can repeat without user
 * input until a shared counter stops it. Subclasses supply page navigation, going back, searching
 * and channel taps.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZendaNex.Model;
using ZendaNex.Extensions;
using Prism.Commands;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using Command = Xamarin.Forms.Command;

namespace ZendaNex.ViewModel
{
    public abstract class MediaContentBase : ViewModelBase
    {
        /// <summary>
        /// Services are resolved from Host.Services while fields initialize, so constructing any
        /// subclass throws if one of these registrations is missing.
        /// </summary>
        private readonly IContentService contentService = Host.Services.GetRequiredService<IContentService>();
        private readonly IContentImageService contentImageService = Host.Services.GetRequiredService<IContentImageService>();
        private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IChannelManagerService channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();

        private readonly ICommand refreshSelectedFolderCommand;
        /// <summary>
        /// Bound to the pull-to-refresh indicator; the refresh command clears it in a finally block
        /// so the indicator stops even when reloading throws.
        /// </summary>
        private bool selectedFolderIsRefreshing = false;
        private IContentItem selectedItem;
        private ContentItemEx selectedMediaItem;
        private IContentItem selectedFolder;
        private IContentItem previousMediaItem;
        private IContentItem nextMediaItem;
        private SearchSuggestionsViewModel searchSuggestionsViewModel;
        /// <summary>
        /// Counts consecutive automatic folder descents; AutoNavigateTheNextLevel resets it to 0
        /// whenever the chain ends, and stops descending once it reaches autoBrowsedFoldersMax.
        /// </summary>
        private int autoBrowsedFoldersCount = 0;
        private const int autoBrowsedFoldersMax = 8;
        private bool hideMediaItemDetails = false;


        public MediaContentBase()
        {
            SelectItem = new Command<IContentItem>(SelectItemExecute);
            // The details pane is always hidden, but the details page is closed only in portrait,
            // matching OpenContentItemDetails, which opens it only in portrait.
            CloseMediaItemDetails = new Command(() =>
            {
                HideMediaItemDetails = true;

                if (DeviceOrientation == DeviceOrientation.Portrait)
                {
                    CloseDetailsPageAsync();
                }
            });
            // The subclass handler runs inside AwaitTaskWithActivityIndicatorAsync, so the
            // activity indicator is shown for as long as the tap is being handled.
            ChannelTapped = new AsyncCommand<IContentItem>((parameter) =>
            {
                return AwaitTaskWithActivityIndicatorAsync(() =>
                {
                    return ChannelTappedExecuteAsync(parameter);
                });
            });
            Search = new Command<string>(SearchExecute);
            GoBack = new Command(() => GoBackExecuteAsync());
            UpNextSelect = new Command(UpNextSelectExecute);
            PreviousSelect = new Command(PreviousSelectExecute);
            // ObservesProperty makes Prism re-query CanExecute whenever IsDetailsLoading changes;
            // the parameter is cast with as, so anything not a ContentItemEx arrives as null and
            // the command is disabled.
            WatchNow = new DelegateCommand<IContentItem>(p => WatchNowExecute(p as ContentItemEx), p => WatchNowCanExecute(p as ContentItemEx)).ObservesProperty(() => IsDetailsLoading);
            // Reloads whatever folder is currently selected with silent true and autoBrowse true;
            // isRefreshing is false, so LoadChildrenAsync still toggles IsLoading during the
            // reload.
            refreshSelectedFolderCommand = new AsyncCommand(async () =>
            {
                try
                {
                    IContentItem refreshItem = SelectedFolder;
                    if (refreshItem != null)
                    {
                        await LoadChildrenAsync(refreshItem, true, false, true).ConfigureAwait(true);
                    }
                }
                finally
                {
                    SelectedFolderIsRefreshing = false;
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The suggestions view model is released only on explicit disposal, not from a
                // finalizer path.
                searchSuggestionsViewModel?.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Display

        public ICommand SelectItem { get; set; }
        public ICommand CloseMediaItemDetails { get; set; }
        public ICommand UpNextSelect { get; protected set; }
        public ICommand PreviousSelect { get; protected set; }
        public ICommand GoBack { get; set; }
        public ICommand Search { get; protected set; }
        public ICommand ChannelTapped { get; set; }
        public ICommand RecordFolder { get; set; }
        public Prism.Commands.DelegateCommand<IContentItem> WatchNow { get; protected set; }

        public ICommand RefreshSelectedFolderCommand => refreshSelectedFolderCommand;

        public bool SelectedFolderIsRefreshing
        {
            get => selectedFolderIsRefreshing;
            set => SetField(ref selectedFolderIsRefreshing, value);
        }

        public SearchSuggestionsViewModel SearchSuggestions
        {
            get => searchSuggestionsViewModel;
            set => SetField(ref searchSuggestionsViewModel, value);
        }

        public virtual IContentItem SelectedItem
        {
            get => selectedItem;
            set => SetField(ref selectedItem, value);
        }

        public ContentItemEx SelectedMediaItem
        {
            get => selectedMediaItem;
            set => SetField(ref selectedMediaItem, value);
        }

        public IContentItem SelectedFolder
        {
            get => selectedFolder;
            set => SetField(ref selectedFolder, value);
        }

        public IContentItem NextMediaItem
        {
            get => nextMediaItem;
            set => SetField(ref nextMediaItem, value);
        }

        public IContentItem PreviousMediaItem
        {
            get => previousMediaItem;
            set => SetField(ref previousMediaItem, value);
        }

        public bool HideMediaItemDetails
        {
            get => hideMediaItemDetails;
            set => SetField(ref hideMediaItemDetails, value);
        }

        public abstract Task<bool> GoBackAsync();

        protected abstract Task OpenDetailsPageAsync();
        protected abstract Task CloseDetailsPageAsync();
        protected abstract Task ChannelTappedExecuteAsync(IContentItem tappedChannel);
        protected abstract Task SearchAsync(string searchTerms);
        #endregion

        #region Commands
        protected virtual void SelectItemExecute(IContentItem contentItem)
        {
            SetSelectedItem(contentItem, true);
        }

        protected virtual void SearchExecute(string searchTerms)
        {
            // Null terms, empty terms and single-character terms such as "a" are ignored, and the
            // keyboard is left open in that case.
            if (string.IsNullOrEmpty(searchTerms) || searchTerms.Length < 2)
            {
                return;
            }
            keyboardHelperService.Dismiss();
            // Keeps the suggestions list showing the submitted phrase before the subclass search
            // starts.
            if (SearchSuggestions != null) { SearchSuggestions.Phrase = searchTerms; }
            SearchAsync(searchTerms);
        }

        protected virtual Task GoBackExecuteAsync()
        {
            return GoBackAsync();
        }

        protected virtual void UpNextSelectExecute()
        {
            // Stepping to a neighbour passes autoBrowse false, so if the neighbour is a folder its
            // children load without any automatic descent.
            SetSelectedItem(NextMediaItem, false);
        }

        protected virtual void PreviousSelectExecute()
        {
            SetSelectedItem(PreviousMediaItem, false);
        }

        protected virtual async void WatchNowExecute(ContentItemEx contentItemEx)
        {
            // Only items that carry a non-empty WatchNowUrl are opened; a null item or an empty
            // URL does nothing.
            if (!string.IsNullOrEmpty(contentItemEx?.WatchNowUrl))
            {
                Logger.Log($"INFO: {nameof(MediaContentBase)}.{nameof(WatchNowExecute)}: Opening watch now link: " + contentItemEx.WatchNowUrl);
                await deviceInfoService.OpenUrlAsync(contentItemEx.WatchNowUrl).ConfigureAwait(false);
            }
        }

        protected virtual bool WatchNowCanExecute(ContentItemEx contentItemEx)
        {
            return contentItemEx != null && !IsDetailsLoading;
        }
        #endregion

        #region Updates
        /// <summary>
        /// Central entry for every selection. A null item or the same item again (by default
        /// equality) is ignored; otherwise SelectedItem is set first and the item is routed by its
        /// kind.
        /// </summary>
        protected virtual void SetSelectedItem(IContentItem item, bool autoBrowse)
        {
            if (item == null)
            {
                return;
            }

            // Same item, return
            if (EqualityComparer<IContentItem>.Default.Equals(selectedItem, item))
            {
                return;
            }

            SelectedItem = item;

            if (item.IsFolder || item.IsChannel || item.IsRoot)
            {
                SetSelectedMediaFolder(item, autoBrowse);
            }
            else
            {
                // Anything that is not a folder, channel or root counts as a media item; an item
                // that is not a ContentItemEx becomes null here, so SetSelectedMediaItem clears
                // SelectedMediaItem and stops.
                SetSelectedMediaItem(item as ContentItemEx);
            }
        }

        protected virtual void SetSelectedMediaFolder(IContentItem item, bool autoBrowse)
        {
            TaskQueue.Enqueue(async () =>
            {
                // SelectedFolder is assigned inside the queued work, so it changes only when that
                // work runs, not when the selection is made.
                SelectedFolder = item;
                await LoadContentFolderChildrenAsync(item, autoBrowse).ConfigureAwait(true);
            });
        }

        protected virtual void SetSelectedMediaItem(ContentItemEx item)
        {
            // Reset before the same-item check so that reselecting the shown item re-shows details
            // that CloseMediaItemDetails had hidden.
            HideMediaItemDetails = false;

            if (SelectedMediaItem == item)
            {
                return;
            }

            SelectedMediaItem = item;

            if (item == null)
            {
                return;
            }

            if (item.Parent is IContentItem parent)
            {
                // The item takes its parent's IsTopShow flag, overwriting whatever value it had.
                item.IsTopShow = parent.IsTopShow;
            }

            // Must follow the SelectedMediaItem assignment above, because the neighbour lookup
            // matches siblings against SelectedMediaItem.ID.
            UpdatePreviousAndNextMediaItems(item);
            LoadAndOpenContentItemDetails(item);
        }

        protected virtual Task LoadContentFolderChildrenAsync(IContentItem folder, bool autoBrowse)
        {
            return LoadChildrenAsync(folder, true, false, autoBrowse);
        }
        #endregion

        #region Tasks
        /// <summary>
        /// IsDetailsLoading stays true for the whole load, which disables WatchNow through
        /// ObservesProperty; if loading throws, the error is logged and the details are not opened.
        /// </summary>
        private async void LoadAndOpenContentItemDetails(ContentItemEx item)
        {
            IsDetailsLoading = true;

            try
            {
                await LoadContentItemDetailsAsync(item).ConfigureAwait(true);
                OpenContentItemDetails(item);
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {nameof(MediaContentBase)}.{nameof(LoadAndOpenContentItemDetails)}(Exception): " + e.Message);
            }
            finally
            {
                IsDetailsLoading = false;
            }
        }

        protected virtual Task LoadContentItemDetailsAsync(ContentItemEx item)
        {
            return contentService.LoadIContentItemDetailsAsync(item);
        }

        /// <summary>
        /// Always replaces item.Children with a new collection, including an empty one when
        /// fetching fails or returns null. isRefreshing true leaves IsLoading untouched, and
        /// autoBrowse decides whether a non-root folder may descend automatically afterwards.
        /// </summary>
        protected virtual async Task LoadChildrenAsync(IContentItem item, bool silent, bool isRefreshing, bool autoBrowse)
        {
            if (item == null)
            {
                return;
            }
            try
            {
                // Start spinning the activity indicator
                if (!isRefreshing)
                {
                    IsLoading = true;
                }

                // Expired items need to know the item id before call get children
                if (item is ContentItemEx contentItem && contentItem.Expired)
                {
                    // An expired item gets a renewed ID before its children are requested, and the
                    // Expired flag is cleared only after renewal succeeds.
                    await channelManagerService.RenewItemIDAsync(item).ConfigureAwait(true);
                    contentItem.Expired = false;
                }

                // Starts as an empty collection, so a failed fetch still reaches the image service
                // and leaves the folder with empty, non-null Children.
                IEnumerable<IContentItem> children = new ObservableCollection<IContentItem>();
                try
                {
                    children = await contentService.GetItemChildrenAsync(item, silent, false, null)
                    .ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    Logger.Log($"ERROR: {nameof(MediaContentBase)}.loadChildrenAsync(Exception): " + e.Message);
                }

                if (children != null)
                {
                    await contentImageService.SetRatioAndThumbnailWidthAsync(children, item).ConfigureAwait(true);
                    item.Children = new ObservableCollection<IContentItem>(children);
                }
                else
                {
                    Logger.Log($"WARNING: {nameof(MediaContentBase)}.loadChildrenAsync: 'children' is null");
                    item.Children = new ObservableCollection<IContentItem>();
                }

                // Root items never auto-browse, so opening the root always shows its full listing.
                if (!item.IsRoot && autoBrowse)
                {
                    AutoNavigateTheNextLevel(item, "browsing");
                }
            }
            finally
            {
                // Stop spinning the activity indicator
                if (!isRefreshing)
                {
                    IsLoading = false;
                }
            }
        }
        #endregion

        protected virtual void UpdatePreviousAndNextMediaItems(ContentItemEx item)
        {
            // Runs only when the parent's Children is an ObservableCollection, which
            // LoadChildrenAsync always assigns; sub-folders are filtered out before matching.
            if (item.Parent?.Children is ObservableCollection<IContentItem> children)
            {
                var sandwich = children.Where(i => !i.IsFolder).FindSandwichedItem(i => !string.IsNullOrWhiteSpace(i.ID) && i.ID.Equals(SelectedMediaItem.ID, StringComparison.Ordinal)).ToList();
                // Previous and next are updated only when the result holds at least three entries;
                // otherwise the earlier neighbours are kept.
                if (sandwich != null && sandwich.Count > 2)
                {
                    PreviousMediaItem = sandwich[0];
                    NextMediaItem = sandwich[2];
                }
            }
        }

        /// <summary>
        /// Picks one child to open without user input: the only child, or, for a channel or a deep
        /// link into a ChannelEx, the child whose Name equals the preferred profile's name. A
        /// folder child raises the counter and is selected with autoBrowse true, so it loads and
        /// calls back here. Example: in a chain of single-child folders the count rises 1 to 8 over
        /// eight descents, then the next call logs, resets it to 0 and stops.
        /// </summary>
        protected virtual void AutoNavigateTheNextLevel(IContentItem item, string context)
        {
            if (autoBrowsedFoldersCount >= autoBrowsedFoldersMax)
            {
                Logger.Log($"WARNING: MediaContent.autoNavigateTheNextLevel({context}): Max folders reached");
                autoBrowsedFoldersCount = 0;
                return;
            }

            if (item?.Children == null)
            {
                Logger.Log($"WARNING: MediaContent.autoNavigateTheNextLevel({context}): item.Children is null");
                autoBrowsedFoldersCount = 0;
                return;
            }

            IContentItem itemToAuto = null;
            if (item.Children.Count == 1)
            {
                itemToAuto = item.Children[0];
            }
            else if (item.IsChannel)
            {
                var loginInfo = (item as ChannelEx).LoginInfo;
                if (loginInfo != null && loginInfo.PreferredProfile != null)
                {
                    itemToAuto = item.Children.FirstOrDefault(c => c.Name == loginInfo.PreferredProfile.Name);
                }
            }
            else if (item.IsDeepLink && item is ContentItemEx && (item as ContentItemEx).Channel is ChannelEx channelEx)
            {
                var loginInfo = channelEx.LoginInfo;
                if (loginInfo != null && loginInfo.PreferredProfile != null)
                {
                    itemToAuto = item.Children.FirstOrDefault(c => c.Name == loginInfo.PreferredProfile.Name);
                }
            }
			
            // No match ends the chain, so the counter restarts from 0 for the next browse.
            if (itemToAuto == null)
            {
                autoBrowsedFoldersCount = 0;
                return;
            }

            Logger.Log($"INFO: MediaContent.autoNavigateTheNextLevel({context})");

            if (itemToAuto.IsFolder)
            {
                Logger.Log($"INFO: MediaContent.autoNavigateTheNextLevel({context}): Auto navigate the folder with name={itemToAuto.Name}");
                ++autoBrowsedFoldersCount;
                SetSelectedItem(itemToAuto, true);
            }
            else
            {
                // A non-folder child ends the chain; it is opened only when it is a
                // ContentItemDetails, and with autoBrowse false.
                autoBrowsedFoldersCount = 0;
                if (itemToAuto is ContentItemDetails)
                {
                    Logger.Log($"INFO: MediaContent.autoNavigateTheNextLevel({context}): Auto open the video with name={itemToAuto.Name}");
                    SetSelectedItem(itemToAuto, false);
                }
            }
        }

        protected virtual void OpenContentItemDetails(ContentItemEx contentItemEx)
        {
            // Only portrait opens a separate details page; in other orientations nothing is opened
            // here.
            if (DeviceOrientation == DeviceOrientation.Portrait)
            {
                OpenDetailsPageAsync();
            }
        }
    }
}
