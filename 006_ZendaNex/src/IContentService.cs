/*
 * Declares item-level browsing: fetching an item's children, loading a content item's details, and
 * resolving an item from a channel and a browse path. The nullable tokens let callers pass null
 * when they have no cancellation token. RootChannelsLoadComplete carries RootChannelsLoadEventArgs
 * to listeners.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IContentService
    {
        event EventHandler<RootChannelsLoadEventArgs> RootChannelsLoadComplete;

        Task<IEnumerable<Model.IContentItem>> GetItemChildrenAsync(Model.IContentItem item /* the item whose children were requested */, bool silent, bool throwChannelLoginException, CancellationToken? cancellationToken);
        Task LoadIContentItemDetailsAsync(Model.ContentItemEx item);
        Task<Model.IContentItem> GetItemByBrowsePathAsync(Model.ChannelEx channel, string browsePath, CancellationToken? cancellationToken);
    }
}
