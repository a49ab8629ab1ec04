/*
 * Contract for the central HTTP gateway. Requests go to recorder, e-commerce, content-directory or
 * hybrid endpoints. Generic overloads return T, and the non-generic ones return
 * RestRequestResponse. It holds the current RestUser and raises events for an invalid token, user
 * updates, server errors and server-requested actions. The server action queue can be paused and
 * resumed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Net.Http;
using ZendaNex.Model;
using System.Threading;

namespace ZendaNex
{
    /// <summary>
    /// IRestService interface.
    /// </summary>
    public interface IRestService
    {
        event EventHandler InvalidToken;
        event EventHandler<RestUserUpdatedEventArgs> UserUpdated;
        event EventHandler<RestErrorEventArgs> ServerError;
        event EventHandler<RestErrorEventArgs> ServerUIError;
        /// <summary>
        /// Uses the EventHandlerAsync delegate type, unlike the plain EventHandler events above it.
        /// </summary>
        event EventHandlerAsync<ServerActionRequestedEventArgs> ServerActionRequestedAsync;

        ExtendedHttpClient Client { get; }

        RestUser User { get; set; }

        /// <summary>
        /// Async implementations cannot take out parameters, so outIsCancelledManually passes a
        /// result back through a ValueHolder&lt;bool&gt; that the caller supplies. cancelable and
        /// includeAuthorization default to false, and renewTokenIfNeeded defaults to true.
        /// </summary>
        Task<T> GetJsonDataAsync<T>(Uri uri, ValueHolder<bool> outIsCancelledManually, bool cancelable, bool includeAuthorization = false, bool renewTokenIfNeeded = true);

        void ResetSessionIfNeeded(string cdsUrl);

        Task<byte[]> GetDataAsync(Uri uri);
        /// <summary>
        /// Takes an absolute URL, while PostContentDirectoryDataAsync takes a relative one; every
        /// other parameter is optional.
        /// </summary>
        Task<T> GetContentDirectoryJsonDataAsync<T>(string absoluteUrl, ValueHolder<bool> outIsCancelledManually = null, bool cancelable = false, bool includeAuthorization = false);
        Task<byte[]> GetContentDirectoryDataAsync(string absoluteUrl);
        Task<T> PostContentDirectoryDataAsync<T>(string relativeUrl, HttpContent content, ValueHolder<bool> outIsCancelledManually = null, bool cancelable = false, bool includeAuthorization = false, CancellationToken? cancellationToken = null);
        /// <summary>
        /// The parameter order differs from PostContentDirectoryDataAsync because cancellationToken
        /// comes before the ValueHolder, so pass optional arguments by name to avoid mismatches.
        /// </summary>
        Task<byte[]> PostContentDirectoryDataBytesAsync(string absoluteUrl, HttpContent content, CancellationToken? cancellationToken = null, ValueHolder<bool> outIsCancelledManually = null, bool cancelable = false, bool includeAuthorization = false);

        /// <summary>
        /// The two overloads differ only in being generic: this one returns T, and the next one
        /// returns RestRequestResponse.
        /// </summary>
        Task<T> MakeRecorderAPIPostRestRequestAsync<T>(
            string relativeUrl,
            List<KeyValuePair<string, string>> postData);

        Task<RestRequestResponse> MakeRecorderAPIPostRestRequestAsync(string relativeUrl,
            List<KeyValuePair<string, string>> postData);

        Task<T> MakeRecorderAPIRestRequestAsync<T>(
            string relativeUrl,
            RequestMethod requestMethod, HttpContent httpContent);

        /// <summary>
        /// renewTokenIfNeeded and retry both default to true, and the e-commerce twin below uses
        /// the same defaults.
        /// </summary>
        Task<RestRequestResponse> MakeRecorderAPIRestRequestAsync(
            string relativeUrl,
            RequestMethod requestMethod,
            HttpContent httpContent,
            bool renewTokenIfNeeded = true,
            bool retry = true);

        Task<T> MakeEcommAPIPostRestRequestAsync<T>(
            string relativeUrl,
            List<KeyValuePair<string, string>> postData);

        Task<RestRequestResponse> MakeEcommAPIPostRestRequestAsync(string relativeUrl,
            List<KeyValuePair<string, string>> postData);

        Task<T> MakeEcommAPIRestRequestAsync<T>(
            string relativeUrl,
            RequestMethod requestMethod, HttpContent httpContent);

        Task<RestRequestResponse> MakeEcommAPIRestRequestAsync(
            string relativeUrl,
            RequestMethod requestMethod,
            HttpContent httpContent,
            bool renewTokenIfNeeded = true,
            bool retry = true);

        /// <summary>
        /// Turns a list of key-value pairs into a multipart form body.
        /// </summary>
        MultipartFormDataContent GetPostHttpContentFromKVPList(List<KeyValuePair<string, string>> postData);
        /// <summary>
        /// Takes an absolute URL and, unlike the recorder and e-commerce calls, requires an
        /// includeAuthorization flag with no default.
        /// </summary>
        Task<RestRequestResponse> MakeHybridAPIRequestAsync(
            string absoluteUrl,
            RequestMethod requestMethod,
            HttpContent httpContent,
            bool includeAuthorization,
            bool renewTokenIfNeeded = true);

        void PauseServerActionQueue();
        void ResumeServerActionQueue();

        /// <summary>
        /// Takes the token together with its expiration as a long value.
        /// </summary>
        bool IsTokenExpired(string token, long expiration);
    }
}
