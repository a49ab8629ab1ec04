using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZendaNex
{
    /// <summary>
    /// Talks to the back end. The recorder (WSA) and e-commerce (EWS) APIs answer with the
    /// RestRequestResponse envelope; the typed calls read its "data" as T. The content directory
    /// (CDS) and global (GBL) calls answer with the JSON model itself. A signed-in user's calls
    /// carry "Authorization: Bearer token"; an expired token is renewed first through
    /// "login/token". An envelope may carry "actions" ([{"type", "data"}]): they are queued and
    /// handed to ServerActionRequestedAsync one after another unless the queue is paused.
    /// Only one cancelable request runs at a time: starting another cancels it, and its caller
    /// learns of it through outIsCancelledManually.
    /// </summary>
    public class RestService : IRestService
    {
        public const string DeviceIDHeader = "X-Device-ID";
        public const string LocalServerHeader = "X-Local-Server";

        const string RenewTokenUrl = "login/token";
        static readonly TimeSpan TokenExpiryMargin = TimeSpan.FromMinutes(1);

        readonly ILogger logger;
        readonly IRestSettingsService restSettingsService;
        readonly IUserStoreService userStoreService;
        readonly IServiceProvider serviceProvider;
        readonly INativeHttpClientHandler handler;
        readonly SemaphoreSlim renewLock = new SemaphoreSlim(1, 1);
        readonly Queue<ServerActionRequestedEventArgs> serverActions = new Queue<ServerActionRequestedEventArgs>();
        readonly object serverActionsLock = new object();
        int serverActionQueuePauseCount;
        bool processingServerActions;
        CancellationTokenSource cancelableRequestSource;

        public RestService(ILogger<RestService> logger, IRestSettingsService restSettingsService, IUserStoreService userStoreService, INativeHttpClientHandler handler, IServiceProvider serviceProvider)
        {
            this.logger = logger;
            this.restSettingsService = restSettingsService;
            this.userStoreService = userStoreService;
            this.handler = handler;
            this.serviceProvider = serviceProvider;
            Client = new ExtendedHttpClient(handler.GetInstance());
        }

        public event EventHandler InvalidToken;
        public event EventHandler<RestUserUpdatedEventArgs> UserUpdated;
        public event EventHandler<RestErrorEventArgs> ServerError;
        public event EventHandler<RestErrorEventArgs> ServerUIError;
        public event EventHandlerAsync<ServerActionRequestedEventArgs> ServerActionRequestedAsync;

        public ExtendedHttpClient Client { get; }

        public RestUser User { get; set; }

        #region Tokens

        /// <summary>
        /// expiration is in Unix seconds; a token within a minute of it counts as expired, as
        /// does a missing token.
        /// </summary>
        public bool IsTokenExpired(string token, long expiration)
        {
            if (string.IsNullOrEmpty(token))
            {
                return true;
            }

            return DateTimeOffset.FromUnixTimeSeconds(expiration) <= DateTimeOffset.UtcNow + TokenExpiryMargin;
        }

        /// <summary>
        /// Renews the user's token when it has expired. False when there is no user, or the
        /// server refused the renewal (then InvalidToken is raised).
        /// </summary>
        async Task<bool> renewTokenIfNeededAsync()
        {
            var user = User;
            if (user == null)
            {
                return false;
            }

            if (!IsTokenExpired(user.Token, user.Expires))
            {
                return true;
            }

            await renewLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Another caller may have renewed it while this one waited.
                user = User;
                if (user == null)
                {
                    return false;
                }

                if (!IsTokenExpired(user.Token, user.Expires))
                {
                    return true;
                }

                var content = GetPostHttpContentFromKVPList(new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("token", user.AuthToken ?? string.Empty)
                });
                var response = await sendEnvelopeAsync(restSettingsService.WSARestUrl + RenewTokenUrl, RequestMethod.POST, content, false, false, false).ConfigureAwait(false);
                if (response?.Success != true || response.Data == null)
                {
                    logger.LogWarning("Token renewal failed: {Message}", response?.ErrorMessageClean);
                    InvalidToken?.Invoke(this, EventArgs.Empty);
                    return false;
                }

                var renewed = response.Data.ToObject<RestUser>();
                if (string.IsNullOrEmpty(renewed.AuthToken))
                {
                    renewed.AuthToken = user.AuthToken;
                }

                User = renewed;
                UserUpdated?.Invoke(this, new RestUserUpdatedEventArgs { UpdatedUser = renewed });
                return true;
            }
            finally
            {
                renewLock.Release();
            }
        }

        #endregion

        #region Recorder and Ecomm APIs

        public Task<T> MakeRecorderAPIPostRestRequestAsync<T>(string relativeUrl, List<KeyValuePair<string, string>> postData)
        {
            return MakeRecorderAPIRestRequestAsync<T>(relativeUrl, RequestMethod.POST, GetPostHttpContentFromKVPList(postData));
        }

        public Task<RestRequestResponse> MakeRecorderAPIPostRestRequestAsync(string relativeUrl, List<KeyValuePair<string, string>> postData)
        {
            return MakeRecorderAPIRestRequestAsync(relativeUrl, RequestMethod.POST, GetPostHttpContentFromKVPList(postData));
        }

        public async Task<T> MakeRecorderAPIRestRequestAsync<T>(string relativeUrl, RequestMethod requestMethod, HttpContent httpContent)
        {
            return dataAs<T>(await MakeRecorderAPIRestRequestAsync(relativeUrl, requestMethod, httpContent).ConfigureAwait(false));
        }

        public string WSAUrl(string relativeUrl) => restSettingsService.WSARestUrl + relativeUrl;

        public Task<RestRequestResponse> MakeRecorderAPIRestRequestAsync(string relativeUrl, RequestMethod requestMethod, HttpContent httpContent, bool renewTokenIfNeeded = true, bool retry = true)
        {
            return MakeAPIRequestAsync(WSAUrl(relativeUrl), requestMethod, httpContent, true, renewTokenIfNeeded, retry, false, false);
        }

        public Task<T> MakeEcommAPIPostRestRequestAsync<T>(string relativeUrl, List<KeyValuePair<string, string>> postData)
        {
            return MakeEcommAPIRestRequestAsync<T>(relativeUrl, RequestMethod.POST, GetPostHttpContentFromKVPList(postData));
        }

        public Task<RestRequestResponse> MakeEcommAPIPostRestRequestAsync(string relativeUrl, List<KeyValuePair<string, string>> postData)
        {
            return MakeEcommAPIRestRequestAsync(relativeUrl, RequestMethod.POST, GetPostHttpContentFromKVPList(postData));
        }

        public async Task<T> MakeEcommAPIRestRequestAsync<T>(string relativeUrl, RequestMethod requestMethod, HttpContent httpContent)
        {
            return dataAs<T>(await MakeEcommAPIRestRequestAsync(relativeUrl, requestMethod, httpContent).ConfigureAwait(false));
        }

        public Task<RestRequestResponse> MakeEcommAPIRestRequestAsync(string relativeUrl, RequestMethod requestMethod, HttpContent httpContent, bool renewTokenIfNeeded = true, bool retry = true)
        {
            return MakeAPIRequestAsync(restSettingsService.EWSRestUrl + relativeUrl, requestMethod, httpContent, true, renewTokenIfNeeded, retry, false, false);
        }

        public Task<RestRequestResponse> MakeHybridAPIRequestAsync(string absoluteUrl, RequestMethod requestMethod, HttpContent httpContent, bool includeAuthorization, bool renewTokenIfNeeded = true)
        {
            return MakeAPIRequestAsync(absoluteUrl, requestMethod, httpContent, includeAuthorization, renewTokenIfNeeded, true, false, false);
        }

        /// <summary>
        /// One enveloped call. retry sends it once more when the server answers 401 after the
        /// token was renewed. Failures of the network or the server come back as an unsuccessful
        /// response (ServerError is raised); they are not thrown.
        /// </summary>
        public async Task<RestRequestResponse> MakeAPIRequestAsync(string absoluteUrl, RequestMethod requestMethod, HttpContent httpContent,
            bool includeAuthorization, bool renewTokenIfNeeded, bool retry, bool requiresDeviceID, bool requiresLocalhost)
        {
            try
            {
                if (includeAuthorization && renewTokenIfNeeded && User != null)
                {
                    await renewTokenIfNeededAsync().ConfigureAwait(false);
                }

                var response = await sendEnvelopeAsync(absoluteUrl, requestMethod, httpContent, includeAuthorization, requiresDeviceID, requiresLocalhost).ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.Unauthorized && includeAuthorization && User != null)
                {
                    // The server no longer takes the token: renew it and try once more.
                    if (retry && renewTokenIfNeeded && User.Expires > 0)
                    {
                        User.Expires = 0;
                        if (await renewTokenIfNeededAsync().ConfigureAwait(false))
                        {
                            return await MakeAPIRequestAsync(absoluteUrl, requestMethod, httpContent, includeAuthorization, false, false, requiresDeviceID, requiresLocalhost).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        InvalidToken?.Invoke(this, EventArgs.Empty);
                    }
                }

                return response;
            }
            catch (Exception e)
            {
                logger.LogError(e, "MakeAPIRequestAsync: {Url}", absoluteUrl);
                ServerError?.Invoke(this, new RestErrorEventArgs(null, e.Message));
                return new RestRequestResponse { ErrorMessage = e.Message };
            }
        }

        async Task<EnvelopeResponse> sendEnvelopeAsync(string absoluteUrl, RequestMethod requestMethod, HttpContent httpContent,
            bool includeAuthorization, bool requiresDeviceID, bool requiresLocalhost)
        {
            using (var request = createRequest(absoluteUrl, requestMethod, httpContent, includeAuthorization, requiresDeviceID, requiresLocalhost))
            using (var response = await Client.SendAsync(request).ConfigureAwait(false))
            {
                var body = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                EnvelopeResponse result = null;
                if (!string.IsNullOrWhiteSpace(body))
                {
                    try
                    {
                        result = JsonConvert.DeserializeObject<EnvelopeResponse>(body);
                    }
                    catch (JsonException)
                    {
                        // Not an envelope (an error page, say): reported below as a failure.
                    }
                }

                if (result == null)
                {
                    result = new EnvelopeResponse
                    {
                        Success = false,
                        ErrorMessage = string.Format(CultureInfo.InvariantCulture, "{0} {1}", (int)response.StatusCode, response.ReasonPhrase)
                    };
                }

                result.StatusCode = response.StatusCode;

                if ((int)response.StatusCode >= 500)
                {
                    ServerUIError?.Invoke(this, new RestErrorEventArgs(result.ErrorTitle, result.ErrorMessageClean));
                }

                if (result.Actions != null && result.Actions.Count > 0)
                {
                    enqueueServerActions(result.Actions);
                }

                return result;
            }
        }

        static T dataAs<T>(RestRequestResponse response)
        {
            if (response == null || !response.Success || response.Data == null)
            {
                return default;
            }

            return response.Data.ToObject<T>();
        }

        public MultipartFormDataContent GetPostHttpContentFromKVPList(List<KeyValuePair<string, string>> postData)
        {
            var content = new MultipartFormDataContent();
            if (postData != null)
            {
                foreach (var pair in postData)
                {
                    content.Add(new StringContent(pair.Value ?? string.Empty), pair.Key);
                }
            }

            return content;
        }

        #endregion

        #region Content directory and global APIs

        public Task<T> GetJsonDataAsync<T>(Uri uri, ValueHolder<bool> outIsCancelledManually, bool cancelable, bool includeAuthorization = false, bool renewTokenIfNeeded = true)
        {
            return GetJsonDataAsync<T>(uri, outIsCancelledManually, cancelable, includeAuthorization, renewTokenIfNeeded, false, false);
        }

        /// <summary>
        /// GETs a plain JSON model. Null when the answer is empty or the request was cancelled;
        /// a CDS 401 throws MediaBrowsingLoginException and a CDS 404 SessionExpiredException,
        /// other failures throw RestException.
        /// </summary>
        public async Task<T> GetJsonDataAsync<T>(Uri uri, ValueHolder<bool> outIsCancelledManually, bool cancelable, bool includeAuthorization,
            bool renewTokenIfNeeded, bool requiresDeviceID, bool requiresLocalhost)
        {
            var body = await sendForStringAsync(uri.ToString(), RequestMethod.GET, null, outIsCancelledManually, cancelable, includeAuthorization, renewTokenIfNeeded,
                null, requiresDeviceID, requiresLocalhost).ConfigureAwait(false);
            return string.IsNullOrWhiteSpace(body) ? default : JsonConvert.DeserializeObject<T>(body);
        }

        public Task<T> GetContentDirectoryJsonDataAsync<T>(string absoluteUrl, ValueHolder<bool> outIsCancelledManually = null, bool cancelable = false, bool includeAuthorization = false)
        {
            return GetJsonDataAsync<T>(new Uri(absoluteUrl), outIsCancelledManually, cancelable, includeAuthorization, true, false, false);
        }

        public Task<T> PostContentDirectoryDataAsync<T>(string relativeUrl, HttpContent content, ValueHolder<bool> outIsCancelledManually = null, bool cancelable = false, bool includeAuthorization = false, CancellationToken? cancellationToken = null)
        {
            return PostContentDirectoryDataAsync<T>(relativeUrl, content, outIsCancelledManually, cancelable, includeAuthorization, cancellationToken, false, false);
        }

        public async Task<T> PostContentDirectoryDataAsync<T>(string url, HttpContent content, ValueHolder<bool> outIsCancelledManually, bool cancelable, bool includeAuthorization,
            CancellationToken? cancellationToken, bool requiresDeviceID, bool requiresLocalhost)
        {
            var body = await sendForStringAsync(contentDirectoryUrl(url), RequestMethod.POST, content, outIsCancelledManually, cancelable, includeAuthorization, true,
                cancellationToken, requiresDeviceID, requiresLocalhost).ConfigureAwait(false);
            return string.IsNullOrWhiteSpace(body) ? default : JsonConvert.DeserializeObject<T>(body);
        }

        public async Task<byte[]> PostContentDirectoryDataBytesAsync(string absoluteUrl, HttpContent content, CancellationToken? cancellationToken = null, ValueHolder<bool> outIsCancelledManually = null, bool cancelable = false, bool includeAuthorization = false)
        {
            using (var response = await sendAsync(contentDirectoryUrl(absoluteUrl), RequestMethod.POST, content, outIsCancelledManually, cancelable, includeAuthorization, true,
                cancellationToken, false, false).ConfigureAwait(false))
            {
                return response == null ? null : await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }

        public async Task<byte[]> GetContentDirectoryDataAsync(string absoluteUrl)
        {
            return await GetDataAsync(new Uri(absoluteUrl)).ConfigureAwait(false);
        }

        /// <summary>
        /// The bytes at uri (an image, say); null when the server has none.
        /// </summary>
        public async Task<byte[]> GetDataAsync(Uri uri)
        {
            using (var response = await sendAsync(uri.ToString(), RequestMethod.GET, null, null, false, false, false, null, false, false).ConfigureAwait(false))
            {
                return response == null ? null : await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Forgets the browsing session (its cookies) that the content server at cdsUrl keeps for
        /// this app, so the next browse starts a fresh one.
        /// </summary>
        public void ResetSessionIfNeeded(string cdsUrl)
        {
            var cookies = handler.CookieContainer;
            if (string.IsNullOrEmpty(cdsUrl) || cookies == null || !Uri.TryCreate(cdsUrl, UriKind.Absolute, out Uri uri))
            {
                return;
            }

            foreach (Cookie cookie in cookies.GetCookies(uri))
            {
                cookie.Expired = true;
            }
        }

        string contentDirectoryUrl(string url)
        {
            // Callers pass absolute URLs; a relative one is taken as relative to the GBL API.
            return Uri.IsWellFormedUriString(url, UriKind.Absolute) ? url : restSettingsService.GBLRestUrl + url;
        }

        async Task<string> sendForStringAsync(string url, RequestMethod method, HttpContent content, ValueHolder<bool> outIsCancelledManually, bool cancelable,
            bool includeAuthorization, bool renewTokenIfNeeded, CancellationToken? cancellationToken, bool requiresDeviceID, bool requiresLocalhost)
        {
            using (var response = await sendAsync(url, method, content, outIsCancelledManually, cancelable, includeAuthorization, renewTokenIfNeeded,
                cancellationToken, requiresDeviceID, requiresLocalhost).ConfigureAwait(false))
            {
                return response == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Null when the request was cancelled, or the server has nothing there (for data calls).
        /// </summary>
        async Task<HttpResponseMessage> sendAsync(string url, RequestMethod method, HttpContent content, ValueHolder<bool> outIsCancelledManually, bool cancelable,
            bool includeAuthorization, bool renewTokenIfNeeded, CancellationToken? cancellationToken, bool requiresDeviceID, bool requiresLocalhost)
        {
            if (outIsCancelledManually != null)
            {
                outIsCancelledManually.Value = false;
            }

            if (includeAuthorization && renewTokenIfNeeded && User != null)
            {
                await renewTokenIfNeededAsync().ConfigureAwait(false);
            }

            CancellationTokenSource source = null;
            if (cancelable)
            {
                source = cancellationToken.HasValue ? CancellationTokenSource.CreateLinkedTokenSource(cancellationToken.Value) : new CancellationTokenSource();
                Interlocked.Exchange(ref cancelableRequestSource, source)?.Cancel();
            }

            var request = createRequest(url, method, content, includeAuthorization, requiresDeviceID, requiresLocalhost);
            HttpResponseMessage response;
            try
            {
                if (source != null)
                {
                    response = await Client.SendCancelableAsync(request, HttpCompletionOption.ResponseContentRead, source.Token).ConfigureAwait(false);
                }
                else
                {
                    response = await Client.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken ?? CancellationToken.None).ConfigureAwait(false);
                }
            }
            catch (ManualTaskCanceledException)
            {
                if (outIsCancelledManually != null)
                {
                    outIsCancelledManually.Value = true;
                }

                return null;
            }
            catch (OperationCanceledException) when (cancellationToken?.IsCancellationRequested == true)
            {
                if (outIsCancelledManually != null)
                {
                    outIsCancelledManually.Value = true;
                }

                return null;
            }
            finally
            {
                request.Dispose();
                if (source != null)
                {
                    Interlocked.CompareExchange(ref cancelableRequestSource, null, source);
                    source.Dispose();
                }
            }

            if (response.IsSuccessStatusCode)
            {
                return response;
            }

            var status = response.StatusCode;
            var message = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            response.Dispose();
            logger.LogWarning("{Method} {Url}: {Status}", method, url, (int)status);

            if (status == HttpStatusCode.Unauthorized)
            {
                throw new MediaBrowsingLoginException(string.IsNullOrWhiteSpace(message) ? "Login required." : message);
            }

            if (status == HttpStatusCode.NotFound)
            {
                if (method == RequestMethod.GET && !requiresDeviceID && !requiresLocalhost && !includeAuthorization && isDataUrl(url))
                {
                    return null;
                }

                throw new SessionExpiredException(string.IsNullOrWhiteSpace(message) ? "The item is not known." : message);
            }

            throw new RestException(string.Format(CultureInfo.InvariantCulture, "{0} {1}: {2}", (int)status, url, message));
        }

        static bool isDataUrl(string url)
        {
            return url.IndexOf("/image", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        HttpRequestMessage createRequest(string url, RequestMethod method, HttpContent content, bool includeAuthorization, bool requiresDeviceID, bool requiresLocalhost)
        {
            var request = new HttpRequestMessage(toHttpMethod(method), url) { Content = content };
            var token = User?.Token;
            if (includeAuthorization && !string.IsNullOrEmpty(token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }

            if (requiresDeviceID)
            {
                var deviceID = userStoreService.GetUniqueDeviceID();
                if (!string.IsNullOrEmpty(deviceID))
                {
                    request.Headers.Add(DeviceIDHeader, deviceID);
                }
            }

            if (requiresLocalhost)
            {
                // The address of this device's own web server, through which the back end and
                // home devices reach the recordings kept here.
                var localServer = serviceProvider.GetService<ISimpleHttpServer>();
                if (localServer != null && localServer.IsAvailable && !string.IsNullOrEmpty(localServer.ServerURL))
                {
                    request.Headers.Add(LocalServerHeader, localServer.ServerURL);
                }
            }

            return request;
        }

        static HttpMethod toHttpMethod(RequestMethod method)
        {
            switch (method)
            {
                case RequestMethod.POST:
                    return HttpMethod.Post;
                case RequestMethod.PUT:
                    return HttpMethod.Put;
                case RequestMethod.DELETE:
                    return HttpMethod.Delete;
                default:
                    return HttpMethod.Get;
            }
        }

        #endregion

        #region Server actions

        public void PauseServerActionQueue()
        {
            lock (serverActionsLock)
            {
                serverActionQueuePauseCount++;
            }
        }

        /// <summary>
        /// Pauses nest: the queue runs again when every pause has been resumed.
        /// </summary>
        public void ResumeServerActionQueue()
        {
            lock (serverActionsLock)
            {
                if (serverActionQueuePauseCount > 0)
                {
                    serverActionQueuePauseCount--;
                }
            }

            _ = processServerActionsAsync();
        }

        void enqueueServerActions(IEnumerable<ServerActionRequestedEventArgs> actions)
        {
            lock (serverActionsLock)
            {
                foreach (var action in actions.Where(a => !string.IsNullOrEmpty(a?.Type)))
                {
                    serverActions.Enqueue(action);
                }
            }

            _ = processServerActionsAsync();
        }

        async Task processServerActionsAsync()
        {
            lock (serverActionsLock)
            {
                if (processingServerActions)
                {
                    return;
                }

                processingServerActions = true;
            }

            try
            {
                while (true)
                {
                    ServerActionRequestedEventArgs action;
                    lock (serverActionsLock)
                    {
                        if (serverActionQueuePauseCount > 0 || serverActions.Count == 0)
                        {
                            return;
                        }

                        action = serverActions.Dequeue();
                    }

                    var handlers = ServerActionRequestedAsync;
                    if (handlers == null)
                    {
                        continue;
                    }

                    foreach (EventHandlerAsync<ServerActionRequestedEventArgs> handlerAsync in handlers.GetInvocationList())
                    {
                        try
                        {
                            await handlerAsync(this, action).ConfigureAwait(false);
                        }
                        catch (Exception e)
                        {
                            logger.LogError(e, "Server action {Type} failed", action.Type);
                        }
                    }
                }
            }
            finally
            {
                lock (serverActionsLock)
                {
                    processingServerActions = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// The envelope as it comes over the wire, with the HTTP status and the server actions.
        /// </summary>
        class EnvelopeResponse : RestRequestResponse
        {
            [JsonIgnore]
            public HttpStatusCode StatusCode { get; set; }

            [JsonProperty("actions")]
            public List<ServerActionRequestedEventArgs> Actions { get; set; }
        }
    }
}
