/*
 * Loads personalized categories and channels for a browsing view, and fills each category with
 * content fetched from every usable channel. RefreshAsync runs one call at a time under a
 * semaphore. It cancels the previous round of work (queued channel tasks, category loading and
 * browse wrappers), replaces the cancellation source and fetches the category list. It then
 * fetches the root item's children, keeps only personalized channels, groups them with
 * sortChannels and, if any are active, calls startLoadingChannels. That method enqueues one task
 * per channel; each task gets the channel's personal folders and hands every folder to the
 * category whose Name matches its Category. A shared counter marks when the last task ends so that
 * categories with no work can be set idle. SearchAsync builds a separate search group fed by the
 * same per-channel browse wrappers, which are cached by channel ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Channel view model for Dorlevik.
    /// </summary>
    public class DorlevikChannelViewModel : DorlevikContent
    {
        #region Private variables

        /// <summary>
        /// Every service is resolved from the Host.Services container when the instance is created;
        /// GetRequiredService throws if a service is not registered.
        /// </summary>
        private readonly ILogger logger = Host.Services.GetRequiredService<ILogger<DorlevikChannelViewModel>>();
        private readonly IContentService contentService = Host.Services.GetRequiredService<IContentService>();
        private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IRestSettingsService restSettingsService = Host.Services.GetRequiredService<IRestSettingsService>();
        private readonly IContentClient contentClient = Host.Services.GetRequiredService<IContentClient>();

        /// <summary>
        /// Holds the per-channel loading tasks; RefreshAsync waits for all of them before it starts
        /// a new round.
        /// </summary>
        private readonly TaskQueue queue = new TaskQueue(5);
        /// <summary>
        /// Cache used by getOrCreateChannelBrowseWrapper; it is cleared on every refresh, so
        /// wrappers from an earlier round are not reused.
        /// </summary>
        private readonly List<ChannelBrowseWrapper> browseWrappers = new List<ChannelBrowseWrapper>();
        private VisibleItemsIndexes visibleItemsIndexes;
        /// <summary>
        /// Its token is checked inside the queued channel tasks; RefreshAsync replaces it after
        /// each cancel because a cancelled source cannot be reset.
        /// </summary>
        private CancellationTokenSource categoriesCts = new CancellationTokenSource();
        private DorlevikSearchViewModel searchViewModel;
        /// <summary>
        /// Counts channel tasks that have not finished. It is incremented before each enqueue and
        /// decremented in each task's finally block, with Interlocked because tasks end on
        /// background threads.
        /// </summary>
        private volatile int personalizedTasksTrackCounter;
        /// <summary>
        /// A single permit, so a second RefreshAsync waits until the running one releases it.
        /// </summary>
        private SemaphoreSlim refreshSemaphore = new SemaphoreSlim(1, 1);
        private bool disposedValue;

        #endregion

        /// <summary>
        /// Public constructor.
        /// </summary>
        public DorlevikChannelViewModel()
        {
            // Channel states may have changed when this message arrives, so the channels are
            // regrouped. The sender is cast to IContentItem only for the log, so any other sender
            // logs a null name.
            MessagingCenter.Subscribe<object>(this, "ZendaNex.ChannelBrowsingLoginException", (c) =>
            {
                logger.LogWarning("MediaBrowsingLoginException: {Channel}.", (c as IContentItem)?.Name);
                sortChannels();
            });
        }

        #region Public properties

        private bool isChannelsLoading;
        /// <summary>
        /// Is Channels loading.
        /// </summary>
        public bool IsChannelsLoading
        {
            get => isChannelsLoading;
            set => SetField(ref isChannelsLoading, value);
        }

        /// <summary>
        /// This stores the visible indexes (observable) of the category row.
        /// </summary>
        public VisibleItemsIndexes VisibleItemsIndexes
        {
            get => visibleItemsIndexes;
            set => SetField(ref visibleItemsIndexes, value);
        }

        /// <summary>
        /// A plain auto-property that raises no change notification.
        /// </summary>
        public bool CanRecord { get; set; }

        #endregion

        #region Public Async methods

        /// <summary>
        /// Refreshes the entire content of this view model.
        /// </summary>
        /// <returns>A task.</returns>
        public override async Task RefreshAsync()
        {
            // ConfigureAwait(true) keeps the continuations on the captured context, where the
            // bound collections below are changed.
            await refreshSemaphore.WaitAsync().ConfigureAwait(true);
            try
            {
                IsChannelsLoading = true;

                // Cancelling before waiting on the queue lets running tasks stop at their next
                // token check instead of running to completion.
                categoriesCts.Cancel();

                await queue.WaitAllAsync().ConfigureAwait(true);

                // Each category's pending loading is cancelled, and all of those cancellations are
                // awaited together further down.
                var cancelTasks = new List<Task>();
                foreach (var cat in Categories)
                {
                    cancelTasks.Add(cat.CancelAsync());
                }

                foreach (var wrapper in browseWrappers)
                {
                    wrapper.CancelAsync();
                }

                if (cancelTasks.Count > 0)
                {
                    await Task.WhenAll(cancelTasks).ConfigureAwait(true);
                }

                // The old source is disposed only after every task that used it has been waited
                // out, and a fresh one serves the new round.
                categoriesCts.Dispose();
                categoriesCts = new CancellationTokenSource();

                List<PersonalizedCategory> loadedCategories = null;

                try
                {
                    // A failed request is logged and treated the same as an empty category list.
                    loadedCategories = await contentClient.GetPersonalizedCategoriesAsync(restSettingsService.GBLRestUrl).ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    logger.LogError(ex, $"{nameof(this.RefreshAsync)}");
                }

                // Both collections are cleared even when loading failed, so a failed refresh
                // returns an empty view and leaves the channel lists untouched.
                Categories.Clear();
                browseWrappers.Clear();
                if (loadedCategories == null || loadedCategories.Count == 0)
                {
                    return;
                }

                foreach (var pc in loadedCategories)
                {
                    Categories.Add(new DorlevikCategoryViewModel(pc) { ContentTypeFilter = this.ContentTypeFilter });
                }

                // Set visibility of the search box
                SearchBoxVisible = false;

                var availableChannels = await contentService.GetItemChildrenAsync(new RootContentItemEx(), false, false, categoriesCts.Token).ConfigureAwait(true);
                if (availableChannels != null)
                {
                    // Only personalized channels are kept, and the Dorlevik root channel is
                    // excluded so it does not list itself.
                    var personalizedChannels = availableChannels.Cast<ChannelEx>().Where(c => c.IsPersonalized && !c.IsDorlevikRoot);

                    // Log channel IDs
                    var ids = string.Join(",", personalizedChannels.Select(c => c.ID));
                    logger.LogInformation("RefreshAsync: Channels loaded: {ChannelIDs}", ids);

                    // Both lists receive the same channels in the same order; sortChannels groups
                    // from ChannelsUnsorted.
                    Channels.Clear();
                    ChannelsUnsorted.Clear();
                    foreach (var channel in personalizedChannels)
                    {
                        Channels.Add(channel);
                        ChannelsUnsorted.Add(channel);
                    }

                    sortChannels();
                }

                // HasActiveChannels reflects the last sortChannels call; when no channels came
                // back, the grouping from the previous round decides this check.
                if (HasActiveChannels)
                {
                    startLoadingChannels();
                }
            }
            finally
            {
                // Runs on the early return and on exceptions too, so the loading flag is always
                // cleared and the permit released.
                IsChannelsLoading = false;
                refreshSemaphore.Release();
            }
        }

        #endregion

        #region Protected methods and properties

        /// <summary>
        /// Respect dispose pattern.
        /// </summary>
        /// <param name="disposing">If disposing equals true, managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // A second call returns here, so the fields below are not disposed twice.
            if (disposedValue)
            {
                return;
            }

            if (disposing)
            {
                // Managed members are disposed and their fields set to null only when called with
                // disposing true.
                queue.Dispose();

                if (categoriesCts != null)
                {
                    categoriesCts.Dispose();
                    categoriesCts = null;
                }

                if (searchViewModel != null)
                {
                    searchViewModel.Dispose();
                    searchViewModel = null;
                }

                if (refreshSemaphore != null)
                {
                    refreshSemaphore.Dispose();
                    refreshSemaphore = null;
                }
            }

            // The flag is set before the base class disposes its own state.
            disposedValue = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Search in given channels for given search terms.
        /// </summary>
        /// <param name="searchTerms">The terms to search for.</param>
        /// <returns>A Task.</returns>
        protected override async Task SearchAsync(string searchTerms)
        {
            IsLoading = true;

            try
            {
                keyboardHelperService.Dismiss();

                // Clear folder
                SelectedFolder = null;

                // Set visibility of the search box
                SearchBoxVisible = false;

                // The previous search is cancelled first so its results do not mix into the new
                // group.
                if (searchViewModel != null)
                {
                    await searchViewModel.CancelAsync().ConfigureAwait(true);
                }

                // Create and init search view model for active channels
                searchViewModel = new DorlevikSearchViewModel(searchTerms) { ContentTypeFilter = DorlevikContentTypeFilter.All };

                // Channels are searched only when they are searchable, have validated login info
                // and have credentials. A channel with null LoginInfo is skipped here, even though
                // startLoadingChannels loads such channels.
                var searchableChannels = Channels.Where(c => c.IsSearchable);
                foreach (ChannelEx channel in searchableChannels)
                {
                    // Only search for active channels
                    if (channel.LoginInfo != null && channel.LoginInfo.ValidationSuccessful
                        && channel.HasCredentials)
                    {
                        // The same wrapper object is shared with channel loading for that channel
                        // ID.
                        var browseWrapper = getOrCreateChannelBrowseWrapper(channel);
                        searchViewModel.EnqueueContentLoadingTask(() => browseWrapper.SearchAsync(searchTerms));
                    }
                }

                // The search group is selected before its loading finishes, so the view switches
                // to it at once.
                this.SelectedGroup = searchViewModel;

                await searchViewModel.WaitForLoadingToCompleteAsync().ConfigureAwait(true);

                // The logged count is read after all search tasks have completed.
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Searched", new Dictionary<string, object> { { "Terms", searchTerms }, { "Count", searchViewModel.ContentItemsAll.Count } }, null, false);
            }
            finally
            {
                // The loading flag is cleared even when cancelling the previous search or a search
                // task throws.
                IsLoading = false;
            }
        }

        /// <summary>
        /// Updates the previous and next media items for content item navigation.
        /// </summary>
        /// <param name="item">The content item.</param>
        protected override void UpdatePreviousAndNextMediaItems(ContentItemEx item)
        {
            // If SelectedGroup is a search group and not a folder
            if (SelectedGroup is DorlevikSearchViewModel && SelectedFolder == null
                && SelectedGroup.ContentItemsAll != null)
            {
                // Folders are dropped so that previous and next step only through media items.
                var validItems = SelectedGroup.ContentItemsAll.Select(i => i.ContentItem).Where(i => !i.IsFolder);
                // The result is read as previous, match, next. With at least three entries, index
                // 0 becomes the previous item and index 2 the next. With fewer entries, both links
                // keep their old values.
                var sandwichedItems = validItems.FindSandwichedItem(i => !string.IsNullOrWhiteSpace(i.ID)
                    && i.ID.Equals(this.SelectedMediaItem.ID, StringComparison.Ordinal)).ToList();
                if (sandwichedItems != null && sandwichedItems.Count > 2)
                {
                    this.PreviousMediaItem = sandwichedItems[0];
                    this.NextMediaItem = sandwichedItems[2];
                }
            }
            else
            {
                // Categories and folders use the base class navigation.
                base.UpdatePreviousAndNextMediaItems(item);
            }
        }
         #endregion

        #region Private methods

        /// <summary>
        /// Start loading active channels.
        /// </summary>
        private void startLoadingChannels()
        {
            // A channel is loaded when it has no login info or its validation succeeded; a channel
            // whose validation failed gets no task.
            foreach (var channel in Channels)
            {
                if (channel.LoginInfo == null || channel.LoginInfo.ValidationSuccessful)
                {
                    var browseWrapper = getOrCreateChannelBrowseWrapper(channel);

                    // Incremented before enqueuing so it pairs with the decrement in the task's
                    // finally block.
                    Interlocked.Increment(ref personalizedTasksTrackCounter);
                    queue.Enqueue(async () =>
                    {
                        logger.LogInformation("startLoadingChannels: Start loading {Channel}.", channel.Name);

                        try
                        {
                            // A round cancelled before this task starts skips the network call
                            // entirely.
                            categoriesCts.Token.ThrowIfCancellationRequested();

                            IEnumerable<ContentItemEx> items = null;
                            try
                            {
                                // An error here is logged and then handled like a null result
                                // below.
                                items = await browseWrapper.GetPersonalAsync().ConfigureAwait(false);
                            }
                            catch (Exception ex)
                            {
                                logger.LogError(ex, $"{nameof(startLoadingChannels)}");
                            }

                            if (items == null)
                            {
                                // Unless the channel is classed as broken, the container is told
                                // on the main thread to refresh. The exception thrown next sends
                                // control to the general catch and then to the finally block.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    if (!ChannelStateManager.IsBrokenChannel(channel))
                                    {
                                        // Tells the Dorlevik container to refresh categories
                                        this.RootNeedsToRefresh = true;
                                    }
                                });
                                throw new Exception("Items are null.");
                            }

                            // Checked again after the fetch so a cancelled round does not touch
                            // bound collections.
                            categoriesCts.Token.ThrowIfCancellationRequested();

                            // Children is replaced on the main thread because the UI binds to it.
                            await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() => channel.Children = new ObservableCollection<IContentItem>(items)).ConfigureAwait(false);

                            foreach (var personalFolder in items)
                            {
                                // Folders are matched to categories by exact name. A folder whose
                                // Category matches no loaded category is dropped, and when names
                                // repeat the first category wins.
                                var validCategory = Categories.FirstOrDefault(c => c.Name == personalFolder.Category);
                                if (validCategory != null)
                                {
                                    // Browsing the folder is deferred to the category's own
                                    // loading queue and is not awaited here.
                                    validCategory.EnqueueContentLoadingTask(() => browseWrapper.BrowseAsync(personalFolder));
                                }
                            }
                        }
                        catch (OperationCanceledException)
                        {
                            logger.LogInformation("startLoadingChannels: Cancel loading {Channel}.", channel.Name);
                        }
                        catch (Exception ex)
                        {
                            logger.LogError(ex, "startLoadingChannels: Error loading {Channel}.", channel.Name);
                        }
                        finally
                        {
                            logger.LogInformation("startLoadingChannels: End loading {Channel}.", channel.Name);

                            // Only the task that brings the counter to zero triggers the idle
                            // update, which runs on the main thread.
                            if (Interlocked.Decrement(ref personalizedTasksTrackCounter) <= 0)
                            {
                                Device.BeginInvokeOnMainThread(() => updateCategoriesWithNoDataState());
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Update the state of the all categories that don't have any valid tasks.
        /// </summary>
        private void updateCategoriesWithNoDataState()
        {
            foreach (var cat in Categories)
            {
                // Categories whose HasTasks is false are set to Idle; a category that received no
                // folder from any channel is one example.
                if (!cat.HasTasks)
                {
                    cat.State = DorlevikGroupState.Idle;
                }
            }
        }

        /// <summary>
        /// Groups and sorts the channels.
        /// </summary>
        private void sortChannels()
        {
            // Channel grouping and sorting
            var channelGroups = ChannelStateManager.GroupChannels(ChannelsUnsorted);
            // The three groups are replaced together, and change notifications for the Has*
            // properties are then raised explicitly so bindings read them again.
            BrokenChannels = channelGroups[ChannelStateManager.ChannelState.Broken];
            ActiveChannels = channelGroups[ChannelStateManager.ChannelState.Active];
            InActiveChannels = channelGroups[ChannelStateManager.ChannelState.Inactive];
            OnPropertyChanged(nameof(this.HasActiveChannels));
            OnPropertyChanged(nameof(this.HasBrokenChannels));
            OnPropertyChanged(nameof(this.HasActiveOrBrokenChannels));
        }

        /// <summary>
        /// Find an existing ChannelBrowseWrapper with the given channel, or create a new one.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <returns>The ChannelBrowseWrapper.</returns>
        private ChannelBrowseWrapper getOrCreateChannelBrowseWrapper(ChannelEx channel)
        {
            // Lookup is by channel ID, so loading and search for the same channel reuse one
            // wrapper; a new wrapper is created and cached only when none matches.
            var browseWrapper = browseWrappers.FirstOrDefault(br => br.Channel.ID == channel.ID);
            if (browseWrapper == null)
            {
                browseWrapper = new ChannelBrowseWrapper(channel);
                browseWrappers.Add(browseWrapper);
            }

            return browseWrapper;
        }

        #endregion
    }
}
