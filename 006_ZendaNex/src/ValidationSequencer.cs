using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Crypto;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Runs a server-driven login check: the server sends HTTP requests to make against the channel
    /// site, this client makes them and reports the responses, repeating until the server returns a
    /// validation result.
    /// </summary>
    public class ValidationSequencer : IValidationSequencer
    {
        public async Task<CredentialsValidation> StartAsync(string cdsUrl, string channelID, Credentials credentials, CancellationToken? cancellationToken = null)
        {
            try
            {
                var cookieContainer = new CookieContainer();
                using (var httpClientHandler = Host.Services.GetRequiredService<INativeHttpClientHandler>())
                {
                    httpClientHandler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
                    httpClientHandler.CookieContainer = cookieContainer;
                    // Redirects are followed by hand so each hop can be recorded and reported to
                    // the server.
                    httpClientHandler.AllowAutoRedirect = false;

                    // false keeps the handler undisposed by the client; the outer using disposes
                    // it.
                    using (HttpClient httpClient = new HttpClient(httpClientHandler.GetInstance(), false))
                    {
                        httpClient.DefaultRequestHeaders.Add("User-Agent", Host.Services.GetRequiredService<IUserAgent>().GetUserAgent());
                        httpClient.MaxResponseContentBufferSize = int.MaxValue;
                        httpClient.Timeout = TimeSpan.FromSeconds(30);

                        var status = new ChannelCredentialsSequenceStatus()
                        {
                            Key = AesGcm.GenerateKey(),
                            Credentials = credentials
                        };

                        log($"Starting validation sequence for channel {channelID}");

                        // Ends only on a validation result, a null command, a null request list or
                        // response, or an exception.
                        while (true)
                        {
                            log("Sending status and getting command.");

                            var cmd = await Host.Services.GetRequiredService<ISettingsClient>().ValidateSequenceLoginAsync(cdsUrl, channelID, status, cancellationToken).ConfigureAwait(false);
                            if (cmd == null)
                            {
                                log("Got validation response - null.");
                                // When cancelled, the result carries no message, so callers can
                                // tell cancellation from an error.
                                return
                                    getCredentialsValidation(
                                        cancellationToken,
                                        StringResources.ValidationCommandNullErrorMessage);
                            }

                            var validation = cmd.Validation;
                            if (validation != null)
                            {
                                log($"Got validation response - Success: {validation.Success}, Message: {validation.Message}");
                                return validation;
                            }

                            // A non-empty Requests list takes precedence over the single Request;
                            // the reply uses the matching field.
                            var batch = cmd.Requests?.Any() == true;

                            List<ChannelCredentialsSequenceRequest> requests =
                                batch ? cmd.Requests : cmd.Request == null ? null : new List<ChannelCredentialsSequenceRequest>() { cmd.Request };

                            if (requests == null)
                            {
                                log("Got validation requests - null.");

                                return
                                    getCredentialsValidation(
                                        cancellationToken,
                                        StringResources.ValidationCommandRequestNullErrorMessage);
                            }

                            // Batch requests run concurrently and share the cookie container.
                            var tasks = requests
                                .Select(x => processRequestAsync(httpClient, cookieContainer, x, cancellationToken))
                                .ToList();

                            await Task.WhenAll(tasks).ConfigureAwait(false);

                            var sequenceResponses = tasks.Select(x => x.Result).ToList();

                            // Any single failed request aborts the whole sequence.
                            if (sequenceResponses.Any(x => x == null))
                            {
                                return
                                    getCredentialsValidation(
                                        cancellationToken,
                                        StringResources.ValidationCommandRequestResponseNullErrorMessage);
                            }

                            if (batch)
                                status.Responses = sequenceResponses;
                            else
                                status.Response = sequenceResponses.FirstOrDefault();

                            // Server state is echoed back so the next command continues the
                            // sequence.
                            status.State = cmd.State;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including cancellation thrown from the server call, yields a
                // message rather than propagating.
                log($"An exception occurred - {ex}");
                return new CredentialsValidation() { Message = StringResources.ValidationExceptionErrorMessage };
            }
        }

        private async Task<ChannelCredentialsSequenceResponse> processRequestAsync(HttpClient httpClient, CookieContainer cookieContainer, ChannelCredentialsSequenceRequest req, CancellationToken? cancellationToken)
        {
            var reqID = req.ID;
            var reqUrl = new Uri(req.Url);
            var reqMethod = new HttpMethod(req.Method);
            var reqData = req.Data;
            // Defaults to 2 retries, so up to 3 attempts per URL.
            var reqMaxRetries = req.MaxRetries ?? 2;

            log($"Got validation request - ID: {reqID}, Url: {reqUrl}, Method: {reqMethod}");

            int numRedirects = 0;
            int numRetries = 0;

            HttpResponseMessage res = null;

            var redirects = new List<string>();

            while (true)
            {
                // A new message is built each pass because a sent HttpRequestMessage cannot be
                // resent.
                using (var hrm = new HttpRequestMessage(reqMethod, reqUrl))
                {
                    if (reqData != null)
                        hrm.Content = new ByteArrayContent(reqData);

                    var headers = req.Headers;
                    if (headers != null)
                    {
                        foreach (var hkvp in headers)
                        {
                            if (IsContentHeader(hkvp.Key))
                                hrm.Content?.Headers.Add(hkvp.Key, hkvp.Value);
                            else
                                hrm.Headers.Add(hkvp.Key, hkvp.Value);
                        }
                    }


                    if (req.Cookies != null)
                    {
                        // Locked because concurrent batch requests add to the same container.
                        lock (cookieContainer)
                        {
                            foreach (var cookie in req.Cookies)
                            {
                                cookieContainer.Add(cookie.ToCookie());
                            }
                        }
                    }

                    try
                    {
                        log($"Making validation request - ID: {reqID}, Url: {reqUrl}, Method: {reqMethod}, Retries: {numRetries}, Redirects: {numRedirects}, HasCancellationToken: {cancellationToken.HasValue}");

                        if (cancellationToken.HasValue)
                            res = await httpClient.SendAsync(hrm, cancellationToken.Value).ConfigureAwait(false);
                        else
                            res = await httpClient.SendAsync(hrm).ConfigureAwait(false);

                        var resStatusCode = res.StatusCode;
                        log($"Request response - ID: {reqID}, StatusCode: {resStatusCode}");

                        // 300, 301, 302, 303 and 307 are handled as redirects; the loop sets no
                        // cap on the count.
                        if (resStatusCode == HttpStatusCode.Ambiguous || resStatusCode == HttpStatusCode.Moved ||
                            resStatusCode == HttpStatusCode.Found || resStatusCode == HttpStatusCode.RedirectMethod ||
                            resStatusCode == HttpStatusCode.RedirectKeepVerb)
                        {
                            var resLocation = res.Headers.Location;
                            if (resLocation == null)
                                break; // no location!

                            if (!resLocation.IsAbsoluteUri)
                                resLocation = new Uri(reqUrl, resLocation);

                            log($"Request redirected - ID: {reqID}, Location: {resLocation.AbsoluteUri}");

                            redirects.Add(resLocation.AbsoluteUri);

                            reqUrl = resLocation;
                            // All redirects but 307 switch to a bodyless GET.
                            if (resStatusCode != HttpStatusCode.RedirectKeepVerb)
                            {
                                reqMethod = HttpMethod.Get;
                                reqData = null;
                            }

                            res = null;
                            // Retries reset per hop, so each URL gets its own retry budget.
                            numRetries = 0;
                            numRedirects++;
                            continue;
                        }

                        break;
                    }
                    catch (TaskCanceledException)
                    {
                        // A timeout surfaces as TaskCanceledException too; only a requested
                        // cancellation stops without retrying.
                        if (cancellationToken != null && cancellationToken.Value.IsCancellationRequested)
                        {
                            log($"Request has been manually cancelled - ID: {reqID}");
                            break;
                        }

                        numRetries++;
                        if (numRetries > reqMaxRetries)
                        {
                            log($"Request timedout and maximum retries exceeded - ID: {reqID}");
                            break;
                        }

                        log($"Request timedout, but still retrying {numRetries}/{reqMaxRetries} - ID: {reqID}");
                    }
                }

            }

            // Null after cancellation or exhausted retries.
            if (res == null)
            {
                log($"Request failed with null response - ID: {reqID}");
                return null;
            }

            var resContent = res.Content;
            var resData = resContent == null ? null : await resContent.ReadAsByteArrayAsync().ConfigureAwait(false);

            var resHeaders = new Dictionary<string, string>();

            var headers2 = res.Headers;
            fillDictionaryFromHeaders(resHeaders, headers2);

            var headers3 = resContent?.Headers;
            fillDictionaryFromHeaders(resHeaders, headers3);

            // Reports every cookie in the shared container, including those set by other requests.
            var resCookies = CookieContainerExtensions.GetAllCookies(cookieContainer);

            var sequenceResponse = new ChannelCredentialsSequenceResponse()
            {
                ID = req.ID,
                Data = resData,
                Cookies = resCookies.ToCookieDTOs(),
                Headers = resHeaders,
                Redirects = redirects,
                StatusCode = (int)res.StatusCode,
                StatusText = res.ReasonPhrase
            };

            return sequenceResponse;
        }

        /// <summary>
        /// Cancellation wins over the error message.
        /// </summary>
        private CredentialsValidation getCredentialsValidation(CancellationToken? cancellationToken, string message)
        {
            if (cancellationToken != null && cancellationToken.Value.IsCancellationRequested)
                return new CredentialsValidation();

            return new CredentialsValidation() { Message = message };
        }

        private void fillDictionaryFromHeaders(Dictionary<string, string> dictionary, System.Net.Http.Headers.HttpHeaders headers)
        {
            if (headers == null)
                return;

            // This is a hack to serilaize the yucky headers.
            foreach (var parts in headers.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                try
                {
                    var keyValue = parts.Split(new[] { ':' }, 2);

                    var key = keyValue[0];
                    // Each dash-separated part is capitalised, e.g. content-type becomes
                    // Content-Type; later duplicates overwrite earlier ones.
                    key = string.Join("-", key.Split('-').Select(x => $"{x.First().ToString().ToUpperInvariant()}{x.Substring(1)}"));

                    // Drops the single space after the colon.
                    var value = keyValue[1].Substring(1);

                    dictionary[key] = value;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Names that HttpClient accepts only on content headers, case-insensitive.
        /// </summary>
        private bool IsContentHeader(string headerKey)
        {
            switch (headerKey.ToLowerInvariant())
            {
                case "allow":
                case "content-disposition":
                case "content-encoding":
                case "content-language":
                case "content-location":
                case "content-length":
                case "content-md5":
                case "content-range":
                case "last-modified":
                case "content-type":
                case "expires":
                    return true;
                default:
                    return false;
            }
        }

        #region Logger

        private void log(string message)
        {
            ZendaNex.Logger.Log($"INFO: {nameof(ValidationSequencer)}: {message}");
        }

        private void log(string message, params object[] args) {
            ZendaNex.Logger.Log($"INFO: {nameof(ValidationSequencer)}: {message}", args);
        }

        #endregion
    }
}
