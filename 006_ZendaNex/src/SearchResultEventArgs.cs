using System;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A channel search (or deep link, IsDeepLink) finished. SearchResult is the folder holding the
    /// results, null when the search failed.
    /// </summary>
    public class SearchResultEventArgs : EventArgs
    {
        public SearchResultEventArgs(ChannelEx channel, string searchTerms, bool isDeepLink, ContentItemEx searchResult)
        {
            Channel = channel;
            SearchTerms = searchTerms;
            IsDeepLink = isDeepLink;
            SearchResult = searchResult;
        }

        public ChannelEx Channel { get; }

        public string SearchTerms { get; }

        public bool IsDeepLink { get; }

        public ContentItemEx SearchResult { get; }
    }
}
