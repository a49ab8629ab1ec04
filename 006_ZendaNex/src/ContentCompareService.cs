namespace ZendaNex
{
    using Microsoft.Extensions.Logging;
    using ZendaNex.Model;
    using System;
    using System.Threading.Tasks;

    public sealed class ContentCompareService : IContentCompareService
    {
        private readonly ILogger logger;
        private readonly IContentService contentService;
        private readonly IQueueService queueService;
        private readonly ILibraryService libraryService;

        public ContentCompareService(
            ILogger<ContentCompareService> logger,
            IContentService contentService,
            IQueueService queueService,
            ILibraryService libraryService)
        {
            this.logger = logger;
            this.contentService = contentService;
            this.queueService = queueService;
            this.libraryService = libraryService;
        }

        /// <summary>
        /// Check if a list media item is the same as a content item. This does not validate Season, Episode numbers because they change from roku -> cds change rapidly (updated upon each refresh).
        /// </summary>
        public async Task<bool> UpdateItemsIfNeededAndCheckEqualityAsync(RecordingItem mediaItem, ContentItemEx item, string itemBrowsePath = null)
        {
            try 
            {
                if (item == null || mediaItem == null)
                {
                    return false;
                }

                if (mediaItem.Title != null &&
                    mediaItem.Title == item.Name)
                {
                    // A non-blank caller path takes precedence over the item's own browse path.
                    var itemBrowsePathToUse = !string.IsNullOrWhiteSpace(itemBrowsePath) ? itemBrowsePath : item.BrowsePath;

                    // Exact match on item title and browse paths
                    if (mediaItem.BrowsePath != null &&
                    mediaItem.BrowsePath == itemBrowsePathToUse)
                    {
                        return true;
                    }

                    // Title matches, update items with more details if necessary then check for series, season and provider name match
                    if (!mediaItem.IsUpdated)
                    {
                        // we need the item's Episode, Season, Series, ProviderName in order to effectively compare
                        if (mediaItem is RecordQueueItem)
                        {
                            await queueService.LoadItemDetailsAsync(mediaItem as RecordQueueItem).ConfigureAwait(true);
                        }
                        else if (mediaItem is LibraryItem)
                        {
                            await libraryService.LoadItemDetailsAsync(mediaItem as LibraryItem).ConfigureAwait(true);
                        }
                    }

                    if (!item.IsUpdated)
                    {
                        // we need the current Content Item's Episode, Season, Series, ProviderName in order to effectively compare
                        await contentService.LoadIContentItemDetailsAsync(item).ConfigureAwait(true);
                    }
                    
                    // If any of the four fields is still null after loading, the items count as
                    // different.
                    if (mediaItem.Episode != null &&
                    mediaItem.Season != null &&
                    mediaItem.Series != null &&
                    mediaItem.ProviderName != null)
                    {
                        return mediaItem.Episode == item.Episode &&
                               mediaItem.Season == item.Season &&
                               mediaItem.Series == item.Series &&
                               mediaItem.ProviderName == item.ProviderName;
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogError(e, "UpdateItemsIfNeededAndCheckEqualityAsync: Exception.");
            }

            return false;
        }
    }
}
