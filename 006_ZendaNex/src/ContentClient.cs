/*
 * Builds content-directory request URLs by appending paths to a caller-supplied base cdsUrl and
 * hands every call to the injected IRestService, which performs the request and turns the response
 * into the requested type. Most methods are GETs. The two credential variants serialize
 * ChannelLoginInfo to JSON, encrypt it and POST it as raw bytes. cdsUrl is joined by plain
 * concatenation, so it must end with '/' for paths such as "content/..." to land in the right
 * place.
 */
using WelsaRio;
using Newtonsoft.Json;
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class ContentClient : IContentClient
    {
        /// <summary>
        /// The single transport shared by every method. The constructor stores it without checks.
        /// </summary>
        private readonly IRestService restService;

        public ContentClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// Fetches a record token for one item at a given quality.
        /// </summary>
        public Task<string> GetRecordTokenAsync(string cdsUrl, string id, VideoQuality quality)
        {
            // The enum member's name is lowercased into the last path segment, so a member named
            // Hd becomes "content/{id}/recordtoken/hd".
            string apiUrl = cdsUrl + $"content/{id}/recordtoken/{quality.ToString().ToLowerInvariant()}";
            // The null fills the slot that GetChildrenAsync uses for outIsCancelledManually.
            return restService.GetContentDirectoryJsonDataAsync<string>(apiUrl, null, requiresDeviceID: false, requiresLocalhost: true);
        }

        public Task<IEnumerable<ChannelEx>> GetChannelsAsync(string cdsUrl)
        {
            return restService.GetContentDirectoryJsonDataAsync<IEnumerable<ChannelEx>>(cdsUrl + "content",
                null, requiresDeviceID: false, requiresLocalhost: true);
        }

        public Task<IEnumerable<FeaturedContentItemEx>> GetFeaturedContentAsync(string cdsUrl)
        {
            return restService.GetContentDirectoryJsonDataAsync<IEnumerable<FeaturedContentItemEx>>(cdsUrl + "content/featured",
                null, requiresDeviceID: false, requiresLocalhost: true);
        }

        /// <summary>
        /// Lists the children of id. Unlike the plain catalogue reads, it asks the rest service for
        /// the device ID, and it passes the optional outIsCancelledManually holder through.
        /// </summary>
        public Task<IEnumerable<ContentItemEx>> GetChildrenAsync(string cdsUrl, string id,
            ValueHolder<bool> outIsCancelledManually = null)
        {
            return restService.GetContentDirectoryJsonDataAsync<IEnumerable<ContentItemEx>>(cdsUrl + "content/" + id,
                outIsCancelledManually, requiresDeviceID: true, requiresLocalhost: true);
        }

        /// <summary>
        /// Uses the same "content/{id}" path as GetChildrenAsync, but POSTs encrypted credentials
        /// so the children can be browsed with a channel login.
        /// </summary>
        public Task<ContentBrowseWithCredentialsResponseEx> LoginAndGetChildrenAsync(string cdsUrl, string id,
            ChannelLoginInfo info, ValueHolder<bool> outIsCancelledManually)
        {
            // Credentials are mapped, serialized to JSON, encrypted by AccessInfoEncryptor, and
            // sent as the unformatted byte body.
            Credentials credentials = ChannelLoginInfo.ToCredentials(info);
            ByteArrayContent content = new ByteArrayContent(AccessInfoEncryptor.Encrypt(JsonConvert.SerializeObject(credentials)));

            return restService.PostContentDirectoryDataAsync<ContentBrowseWithCredentialsResponseEx>(cdsUrl + "content/" + id,
                content, outIsCancelledManually, requiresDeviceID: true, requiresLocalhost: true);
        }

        /// <summary>
        /// Searches within item id.
        /// </summary>
        public Task<SearchResultsEx> SearchAsync(string cdsUrl, string id, string terms)
        {
            // The terms are escaped so spaces and slashes stay inside one path segment, e.g. "a
            // b/c" becomes "a%20b%2Fc".
            return restService.GetContentDirectoryJsonDataAsync<SearchResultsEx>(cdsUrl + $"content/{id}/search/{Uri.EscapeDataString(terms)}",
                null, requiresDeviceID: false, requiresLocalhost: true);
        }

        /// <summary>
        /// url is used as given and the escaped query is appended directly, so url must already end
        /// with whatever prefix the suggestion endpoint expects.
        /// </summary>
        public Task<List<string>> GetSearchSuggestionsAsync(string url, string query)
        {
            //The server will expect chars like '#' which would otherwise need encoding
            string encoded = Uri.EscapeDataString(query);

            // This is the only call in this class that passes requiresLocalhost as false.
            return restService.GetContentDirectoryJsonDataAsync<List<string>>(url + encoded,
                null, requiresDeviceID: false, requiresLocalhost: false);
        }

        public Task<SearchResultsEx> DeepLinkAsync(string cdsUrl, string id, string terms)
        {
            // Same shape as SearchAsync, but it targets the "link" path and inserts terms as
            // given.
            return restService.GetContentDirectoryJsonDataAsync<SearchResultsEx>(cdsUrl + $"content/{id}/link/{terms}",
                null, requiresDeviceID: false, requiresLocalhost: true);
        }

        public Task<ContentItemEx> GetDetailsAsync(string cdsUrl, string id)
        {
            var apiUrl = $"content/{id}/details";

            // The positional false and true match requiresDeviceID: false and requiresLocalhost:
            // true in the named calls.
            return restService.GetContentDirectoryJsonDataAsync<ContentItemEx>(cdsUrl + apiUrl, null, false, true);
        }

        public Task<string> GetLinkAsync(string cdsUrl, string id)
        {
            var apiUrl = $"content/{id}/link";

            return restService.GetContentDirectoryJsonDataAsync<string>(cdsUrl + apiUrl, null, false, true);
        }

        public Task<List<PersonalizedCategory>> GetPersonalizedCategoriesAsync(string cdsUrl)
        {
            var apiUrl = $"content/personal/category";

            return restService.GetContentDirectoryJsonDataAsync<List<PersonalizedCategory>>(cdsUrl + apiUrl,
                null, requiresDeviceID: false, requiresLocalhost: true);
        }

        public Task<IEnumerable<ContentItemEx>> GetPersonalAsync(string cdsUrl, string id,
            ValueHolder<bool> outIsCancelledManually = null)
        {
            // Personal listing for id. Like GetChildrenAsync, it requires the device ID and
            // forwards the cancel holder.
            return restService.GetContentDirectoryJsonDataAsync<IEnumerable<ContentItemEx>>(cdsUrl + "content/" + id + "/personal",
                outIsCancelledManually, requiresDeviceID: true, requiresLocalhost: true);
        }

        public Task<ContentBrowseWithCredentialsResponseEx> GetPersonalWithCredentialsAsync(string cdsUrl, string id, string profileID,
            ChannelLoginInfo info, ValueHolder<bool> outIsCancelledManually)
        {
            Credentials credentials = ChannelLoginInfo.ToCredentials(info);
            ByteArrayContent content = new ByteArrayContent(AccessInfoEncryptor.Encrypt(JsonConvert.SerializeObject(credentials)));
            // profileID is appended after "/personal/", so a null profileID leaves the path ending
            // in "/personal/".
            return restService.PostContentDirectoryDataAsync<ContentBrowseWithCredentialsResponseEx>(cdsUrl + "content/" + id + "/personal/" + profileID,
                content, outIsCancelledManually, requiresDeviceID: true, requiresLocalhost: true);
        }
    }
}
