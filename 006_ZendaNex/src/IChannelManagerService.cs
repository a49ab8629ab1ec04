/*
 * Declares channel-level operations over the content service. They cover loading channel lists
 * with or without stored login info and optional settings, browsing a channel's personal, root or
 * folder content, searching, resolving links and details, and validating credentials. Several
 * operations come in two forms: a plain one, and one whose name adds exception handling or
 * validation. The optional ValueHolder<bool> arguments let the callee hand a bool back through a
 * holder that is named for manual cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IChannelManagerService
    {
        /// <summary>
        /// IDs for two specific providers, exposed as read-only strings next to the YouTube and
        /// Apple TV filter calls below.
        /// </summary>
        string YouTubeProviderID { get; }
        string AppleTVProviderID { get; }

        Task<IEnumerable<Model.ChannelEx>> GetChannelsAsync();
        /// <summary>
        /// accountEmail defaults to null, so callers may omit it; LoadStoredChannelLoginInfo below
        /// takes the same kind of account email.
        /// </summary>
        Task<IEnumerable<Model.ChannelEx>> GetChannelsAndLoginInfoAsync(string accountEmail = null);
        Task<IEnumerable<Model.ChannelEx>> GetChannelsAndLoginInfoAndOptionalSettingsAsync(string accountEmail = null);

        Task<bool> FilterYouTubeAsync();
        Task<bool> FilterAppleTVAsync();

        ChannelRootBrowseMode GetChannelRootBrowseMode(Model.ChannelEx channel);
        Task<IEnumerable<Model.ContentItemEx>> GetPersonalAsync(Model.ChannelEx channel);
        Task<Model.ContentBrowseWithCredentialsResponseEx> GetChannelContentAsync(Model.ChannelEx channel, ValueHolder<bool> outIsCancelledManually = null);
        /// <summary>
        /// The token is a nullable CancellationToken, so a caller can pass null rather than
        /// CancellationToken.None; outIsCancelledManually stays optional here.
        /// </summary>
        Task<IEnumerable<Model.ContentItemEx>> GetChannelContentAndValidateAsNeededAsync(Model.ChannelEx channel, CancellationToken? cancellationToken, ValueHolder<bool> outIsCancelledManually = null);
        Task<Model.CredentialsValidation> ValidateCredentialsAsync(Model.ChannelEx channel, CancellationToken? cancellationToken);
        Task<IEnumerable<Model.ContentItemEx>> GetFolderContentAsync(Model.ChannelEx channel, Model.IContentItem item);
        Task<IEnumerable<Model.ContentItemEx>> GetFolderContentAndHandleExceptionsAsync(Model.ChannelEx channel, Model.IContentItem item);
        Task<Model.SearchResultsEx> SearchAsync(Model.ChannelEx channel, string searchTerms, bool isDeepLink);
        Task<Model.SearchResultsEx> SearchAndHandleExceptionsAsync(Model.ChannelEx channel, string searchTerms, bool isDeepLink);
        /// <summary>
        /// Link and details lookups are addressed by a content-service URL plus an item id rather
        /// than by a channel object.
        /// </summary>
        Task<string> GetLinkAsync(string cdsUrl, string id);
        Task<Model.ContentItemEx> GetDetailsAsync(string cdsUrl, string id);
        Task<Model.ContentItemEx> GetDetailsAndHandleExceptionsAsync(Model.ContentItemEx item);
        Task<bool> RenewItemIDAsync(Model.IContentItem item);
        Task<List<string>> GetSearchSuggestionsAsync(string url, string query);

        void LoadStoredChannelLoginInfo(Model.ChannelEx channel, string accountEmail);
        Task LoadChannelCableProvidersAsNeededAsync(Model.ChannelEx channel);
        List<Model.ChannelEx> GetChangedChannelsSettings();
    }
}
