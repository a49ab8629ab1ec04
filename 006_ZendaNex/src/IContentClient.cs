/*
 * Declares the raw calls to a content service. Each call takes the service URL as an argument, so
 * one client can serve several URLs. It covers channel lists, children, details, featured and
 * personalized content, search, deep links, suggestions, links and record tokens.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IContentClient
    {
        Task<string> GetRecordTokenAsync(string cdsUrl, string id, Model.VideoQuality quality);
        Task<Model.SearchResultsEx> DeepLinkAsync(string cdsUrl, string id, string terms);
        Task<IEnumerable<Model.ChannelEx>> GetChannelsAsync(string cdsUrl);
        Task<IEnumerable<Model.ContentItemEx>> GetChildrenAsync(string cdsUrl, string id, ValueHolder<bool> outIsCancelledManually = null);
        Task<Model.ContentItemEx> GetDetailsAsync(string cdsUrl, string id);
        Task<IEnumerable<Model.FeaturedContentItemEx>> GetFeaturedContentAsync(string cdsUrl);
        Task<string> GetLinkAsync(string cdsUrl, string id);
        Task<IEnumerable<Model.ContentItemEx>> GetPersonalAsync(string cdsUrl, string id, ValueHolder<bool> outIsCancelledManually = null);
        Task<List<Model.PersonalizedCategory>> GetPersonalizedCategoriesAsync(string cdsUrl);
        /// <summary>
        /// Unlike GetChildrenAsync and GetPersonalAsync, the credentialed calls require
        /// outIsCancelledManually and take a Model.ChannelLoginInfo; this one also takes a profile
        /// ID.
        /// </summary>
        Task<Model.ContentBrowseWithCredentialsResponseEx> GetPersonalWithCredentialsAsync(string cdsUrl, string id, string profileID, Model.ChannelLoginInfo info, ValueHolder<bool> outIsCancelledManually);
        Task<List<string>> GetSearchSuggestionsAsync(string url, string query);
        Task<Model.ContentBrowseWithCredentialsResponseEx> LoginAndGetChildrenAsync(string cdsUrl, string id, Model.ChannelLoginInfo info, ValueHolder<bool> outIsCancelledManually);
        Task<Model.SearchResultsEx> SearchAsync(string cdsUrl, string id, string terms);
    }
}
