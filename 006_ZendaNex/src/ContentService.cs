using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using Xamarin.Essentials;

namespace ZendaNex
{
    /// <summary>Service for loading content for channels.</summary>
    public sealed class ContentService : IContentService
    {
        private readonly ILogger logger;
        private readonly IAccountService accountService;
        private readonly IChannelService channelService;
        private readonly IChannelManagerService channelManagerService;
        private readonly IAlertView alertViewService;
        private readonly IConnectivityService connectivityService;

        public ContentService(ILogger<ContentService> logger, IAccountService accountService, IChannelService channelService,
            IChannelManagerService channelManagerService, IAlertView alertViewService, IConnectivityService connectivityService)
        {
            this.logger = logger;
            this.accountService = accountService;
            this.channelService = channelService;
            this.channelManagerService = channelManagerService;
            this.alertViewService = alertViewService;
            this.connectivityService = connectivityService;
        }

        public event EventHandler<RootChannelsLoadEventArgs> RootChannelsLoadComplete;

        public Task<IEnumerable<IContentItem>> GetItemChildrenAsync(IContentItem item, bool silent, bool throwChannelLoginException, CancellationToken? cancellationToken)
            => getItemChildrenAsync(item, silent, throwChannelLoginException, cancellationToken);

        /// <summary>
        /// Returns null, not an empty list, when no channels load; callers must handle null.
        /// </summary>
        async Task<IEnumerable<IContentItem>> getRootChildrenAsync(bool silent)
        {
            logger.LogInformation("getRootChildrenAsync: Loading channels list");

            var userEmail = accountService.UserInfo?.Email;
            var channels = await channelManagerService.GetChannelsAndLoginInfoAndOptionalSettingsAsync(userEmail).ConfigureAwait(true);
             if (channels == null || !channels.Any())
             {
                 var connected = await connectivityService.GetIsConnectedAsync().ConfigureAwait(true);
                 // The alert is shown only when online, so an offline failure is not reported as a
                 // server error.
                 if (!silent && connected)
                 {
                     // The alert is raised on the main thread and not awaited, so this method does
                     // not wait for the user to dismiss it.
                     MainThread.BeginInvokeOnMainThread(() =>
                     {
                         alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, StringResources.GetChannelListErrorMessage, StringResources.OkAction);
                     });
                 }

                logger.LogWarning("getRootChildrenAsync: Unable to get channels list");
                return null;
             }

            logger.LogInformation("getRootChildrenAsync: Channels info downloaded: Channels count: {Count}",
                channels.Count());

            // Raised only on a successful, non-empty load.
            RootChannelsLoadComplete?.Invoke(this, new RootChannelsLoadEventArgs(channels));
            return channels;
        }

        async Task<IEnumerable<ContentItemEx>> getFolderItemChildrenAsync(ChannelEx channel, IContentItem item)
        {
            return await channelManagerService.GetFolderContentAndHandleExceptionsAsync(channel, item).ConfigureAwait(true);
        }

        /// <summary>
        /// Dispatch order matters: root and channel checks come before the folder path, which needs
        /// the item's owning channel.
        /// </summary>
        async Task<IEnumerable<IContentItem>> getItemChildrenAsync(IContentItem item, bool silent, bool throwChannelLoginException, CancellationToken? cancellationToken)
        {
            if (item.IsRoot)
                return await getRootChildrenAsync(silent).ConfigureAwait(true);

            if (item.IsChannel)
                return await channelService.GetChannelChildrenAsync(item as ChannelEx, throwChannelLoginException, cancellationToken).ConfigureAwait(true);

            // Channel stays null for items that are not ContentItemEx or have no channel; the
            // folder call receives null.
            ChannelEx channel = null;
            if (item is ContentItemEx itemEx)
            {
                var c = itemEx.Channel;
                if (c != null)
                    channel = c;
            }

            return await getFolderItemChildrenAsync(channel, item).ConfigureAwait(true);
        }

        public async Task LoadIContentItemDetailsAsync(ContentItemEx item)
        {
            await loadIContentItemDetailsAsync(item).ConfigureAwait(true);
        }

        /// <summary>
        /// Best effort: any failure is logged and the item keeps its current values.
        /// </summary>
        [SuppressMessage("Reliability", "CA1031:Do not catch general exception types", Justification = "best effort method")]
        private async Task loadIContentItemDetailsAsync(ContentItemEx item)
        {
            if (item == null)
                return;

            try
            {
                var details = await channelManagerService.GetDetailsAndHandleExceptionsAsync(item).ConfigureAwait(true);
                if (details != null)
                    item.UpdateFromDetails(details);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "LoadIContentItemDetailsAsync: Exception.");
            }
        }

        #region Browsing

        /// <summary>
        /// Walks a saved browse path by matching names level by level and returns the deepest item
        /// reached.
        /// </summary>
        [SuppressMessage("Globalization", "CA1309:Use ordinal StringComparison", Justification = "maintain original behavior")]
        public async Task<IContentItem> GetItemByBrowsePathAsync(ChannelEx channel, string browsePath, CancellationToken? cancellationToken)
        {
            IEnumerable<IContentItem> items;

            try
            {
                // Login failures propagate to the caller; a null listing ends the walk with null.
                items = await channelService.LoginIfNeededAndGetChannelChildrenAsync(channel, cancellationToken).ConfigureAwait(true);
                if (items == null) return null;
            }
            catch (MediaBrowsingLoginException)
            {
                throw;
            }

            int loopOffset = 0;

            // The channel's children are replaced with the fresh listing before walking.
            channel.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>(items);

            var currentItem = channel as IContentItem;
            // Split path and strip root;
            var path = browsePath.Split(new[] { ContentItemEx.BrowsePathSeparator }, StringSplitOptions.RemoveEmptyEntries);

            // Check for a search item
            if (path.Length > 1 && path[1].StartsWith("Search results for \"", StringComparison.Ordinal) && path[1].EndsWith("\"", StringComparison.InvariantCulture) &&
                channel.IsSearchable)
            {
                var firstQuote = path[1].IndexOf('"');
                // firstQuote is advanced past the opening quote; e.g. in Search results for "cats"
                // the terms are the text between the two quotes.
                if (firstQuote++ > -1)
                {
                    var lastQuote = path[1].LastIndexOf('"');
                    if (lastQuote > -1 && lastQuote > firstQuote)
                    {
                        // The search element is consumed, so the walk continues from index 2.
                        loopOffset++; // Skip this path index
                        var terms = path[1].Substring(firstQuote, lastQuote - firstQuote);

                        var searchResults = await channelManagerService.SearchAsync(channel, terms, isDeepLink:false).ConfigureAwait(true);
                        items = searchResults?.Results;

                        var item = new ContentItemEx
                        {
                            Type = ContentType.Folder,
                            IsFromSearch = true,
                            ID = string.IsNullOrWhiteSpace(searchResults?.ID) ? terms : searchResults.ID,
                            Name = terms,
                            Parent = currentItem,
                            Channel = channel
                        };

                        if (items != null)
                            item.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>(items);

                        currentItem = item;
                    }
                }
            }

            // A failed search returns the synthetic search folder with no children.
            if (items == null)
                return currentItem;

            for (var i = 1 + loopOffset; i < path.Length; i++)
            {
                var token = path[i];
                // Match is by exact name, first hit wins; duplicate names always resolve to the
                // first.
                var item = items?.FirstOrDefault(c => c.Name == token);
                // An unmatched element stops the walk and returns the last item found, not null.
                if (item == null) break;

                item.Parent = currentItem;
                currentItem = item;

                // If we're at a new folder, preload the children
                if (currentItem.IsFolder)
                {
                    // Preload failure is ignored; the walk keeps the previous level's items, so
                    // later names are matched against the wrong listing.
                    try
                    {
                        items = await channelManagerService.GetFolderContentAsync(channel, currentItem).ConfigureAwait(true);
                        if (items != null)
                            currentItem.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>(items);
                    }
                    catch { }
                }
            }

            return currentItem;
        }
        #endregion
    }
}
