/*
 * An HttpClient with a 30-second timeout whose GET and POST helpers return an HttpResponse instead
 * of throwing. Both helpers build a request, add "Key: Value" header strings, and send through
 * SendCancelableAsync. That method links the caller's token with the timeout and turns a caller
 * cancellation into ManualTaskCanceledException. This is the only exception the helpers let
 * escape; every other failure, including timeouts, bad URLs and network errors, is wrapped in an
 * HttpResponse. Response bodies are read only for success status codes.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class ExtendedHttpClient : HttpClient
    {
        public static readonly TimeSpan ClientTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Set while SendCancelableAsync runs and cleared in its finally block, whether the send
        /// succeeds or throws.
        /// </summary>
        public bool CancelableRequestInProgress { get; protected set; }

        public ExtendedHttpClient() : base()
        {
            init();
        }

        public ExtendedHttpClient(HttpMessageHandler handler) : base(handler)
        {
            init();
        }

        public ExtendedHttpClient(HttpClientHandler handler, bool disposeHandler) : base(handler, disposeHandler)
        {
            init();
        }

        private void init()
        {
            this.Timeout = ClientTimeout;
        }

        // will throw an ManualTaskCanceledException if the cancellation token is cancelled (user cancel)
        public async Task<HttpResponseMessage> SendCancelableAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            this.CancelableRequestInProgress = true;
            CancellationTokenSource cts = null;
            try
            {
                // The linked source cancels when either the caller's token fires or Timeout
                // elapses, whichever comes first.
                cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                cts.CancelAfter(this.Timeout);

                return await this.SendAsync(request, completionOption, cts.Token).ConfigureAwait(false);
            }
            catch
            {
                // Only the caller's own token decides the exception type. A timeout or network
                // error also lands here but is rethrown unchanged, so callers can tell a user
                // cancel from other failures.
                if (cancellationToken.IsCancellationRequested)
                {
                    throw new ManualTaskCanceledException();
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                if (cts != null)
                {
                    // Disposing the linked source detaches it from the caller's token.
                    cts.Dispose();
                }
                this.CancelableRequestInProgress = false;
            }
        }

        // will throw an ManualTaskCanceledException if the cancellation token is cancelled (user cancel)
        public async Task<HttpResponse> GetAsync(string url, CancellationToken cancellationToken, string[] headers = null)
        {
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    addHeaders(request, headers);
                    using (HttpResponseMessage response = await this.SendCancelableAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false))
                    {
                        // A non-success status keeps an empty body but still returns its status
                        // code and headers.
                        string result = string.Empty;
                        if (response.IsSuccessStatusCode)
                        {
                            result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        }
                        return new HttpResponse(response.StatusCode, response.Headers, result);
                    }
                }
            }
            catch (ManualTaskCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Every other failure, such as a timeout, is returned as an HttpResponse built
                // from the exception.
                return new HttpResponse(e);
            }
        }

        // will throw an ManualTaskCanceledException if the cancellation token is cancelled (user cancel)
        public async Task<HttpResponse> PostAsync(string url, byte[] data, string contentType, CancellationToken cancellationToken, string[] headers = null)
        {
            try
            {
                HttpContent content = new ByteArrayContent(data);
                // An invalid url makes new Uri throw inside the try, so it also comes back as an
                // error response.
                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(url)))
                {
                    // The content type is set only when one is given; otherwise ByteArrayContent
                    // sends none.
                    if (!string.IsNullOrWhiteSpace(contentType) && content.Headers != null)
                    {
                        content.Headers.ContentType = new MediaTypeHeaderValue(contentType);
                    }
                    addHeaders(request, headers);
                    request.Content = content;
                    using (HttpResponseMessage response = await this.SendCancelableAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false))
                    {
                        string result = string.Empty;
                        if (response.IsSuccessStatusCode)
                        {
                            result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        }
                        return new HttpResponse(response.StatusCode, response.Headers, result);
                    }
                }
            }
            catch (ManualTaskCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                return new HttpResponse(e);
            }
        }

        /// <summary>
        /// Splits each entry at its first colon and trims both halves, so "Authorization: Bearer
        /// a:b" gives key "Authorization" and value "Bearer a:b". Entries with no colon or a blank
        /// key are skipped. Any entry that Headers.Add rejects, such as a content header like
        /// Content-Type, is silently dropped.
        /// </summary>
        private void addHeaders(HttpRequestMessage request, string[] headers)
        {
            if (request != null && headers != null)
            {
                foreach (string header in headers)
                {
                    int index = header.IndexOf(':');
                    if (index >= 0)
                    {
                        try
                        {
                            string key = header.Substring(0, index).Trim();
                            string value = header.Substring(index + 1, header.Length - index - 1).Trim();
                            if (!string.IsNullOrWhiteSpace(key) && value != null)
                            {
                                request.Headers.Add(key, value);
                            }
                        }
                        catch { }
                    }
                }
            }
        }
    }
}
