/*
 * Routes image downloads through a custom disk cache whenever the configured disk cache is a
 * CustomDiskCache, and leaves every other configuration on the base FFImageLoading behaviour.
 * DownloadAndCacheIfNeededAsyncEx derives a cache key and serves a stored image while its entry is
 * fresh; otherwise it downloads through DownloadAsync under retry. DownloadAsync sends a
 * conditional GET built from the entry's ETag and Last-Modified, then rewrites that same
 * ImageCacheEntry's validators, expiry and bytes from the response. The shared entry object
 * therefore carries state from the lookup, through each attempt, into the saving queue. A 304
 * reply hands back the previously stored bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Exceptions;
using FFImageLoading.Work;
using FFImageLoading.Helpers;

namespace ZendaNex
{
    /// <summary>
    /// Download cache that differs from the base class only when the configuration's disk cache is
    /// a CustomDiskCache.
    /// </summary>
    public class CustomDownloadCache : DownloadCache
    {
        public CustomDownloadCache(Configuration configuration) : base(configuration) { }

        /// <summary>
        /// The path is chosen by the runtime type of configuration.DiskCache. A null configuration,
        /// or any other disk cache, falls through to the base logic unchanged.
        /// </summary>
        public override Task<CacheStream> DownloadAndCacheIfNeededAsync(string url, TaskParameter parameters, Configuration configuration, CancellationToken token)
        {
            if (configuration != null && configuration.DiskCache is CustomDiskCache)
            {
                return DownloadAndCacheIfNeededAsyncEx(url, parameters, configuration, token);
            }

            return base.DownloadAndCacheIfNeededAsync(url, parameters, configuration, token);
        }

        /// <summary>
        /// The second CacheStream argument is true when bytes are served from the cached entry and
        /// false for downloaded data. Any exception is logged at debug level and rethrown, so
        /// callers still see the failure.
        /// </summary>
        public async Task<CacheStream> DownloadAndCacheIfNeededAsyncEx(string url, TaskParameter parameters, Configuration configuration, CancellationToken token)
        {
            try
            {
                var renradexCache = configuration.DiskCache as CustomDiskCache;
                // Guard for direct callers, since the override only routes here when this cast
                // succeeds.
                if(renradexCache == null)
                {
                    return null;
                }

                // The custom key is ignored when the URL is itself the loading or error
                // placeholder, so placeholders are keyed by their URL. For example, CustomCacheKey
                // "avatar" with LoadingPlaceholderPath equal to url hashes url instead.
                var useCustomCacheKey = !string.IsNullOrWhiteSpace(parameters.CustomCacheKey) && (string.IsNullOrWhiteSpace(parameters.LoadingPlaceholderPath) || parameters.LoadingPlaceholderPath != url) && (string.IsNullOrWhiteSpace(parameters.ErrorPlaceholderPath) || parameters.ErrorPlaceholderPath != url);
                var key = useCustomCacheKey ? MD5Helper.MD5(parameters.CustomCacheKey) : MD5Helper.MD5(url);
                var filename = key?.ToSanitizedKey();

                var allowDiskCaching = AllowDiskCaching(parameters.CacheType);
                // A per-request duration wins unless it is zero; CacheDuration of TimeSpan.Zero
                // falls back to configuration.DiskCacheDuration. DownloadAsync may replace it with
                // Cache-Control max-age when no per-request duration is set.
                var duration = parameters.CacheDuration.HasValue && parameters.CacheDuration.Value != TimeSpan.Zero ? parameters.CacheDuration.Value : configuration.DiskCacheDuration;

                string filePath = null;

                ImageCacheEntry entry = null;
                // With disk caching off no lookup happens, so the entry starts blank and the
                // request carries no conditional headers.
                if (allowDiskCaching)
                    entry = await renradexCache.GetCacheEntryAsync(filename).ConfigureAwait(false);
                // A missing entry becomes a blank one keyed by filename. A fresh entry that does
                // not require revalidation is served straight from its stored bytes. Expired or
                // must-revalidate entries fall through and keep their ETag, LastModified and Image
                // for a conditional request.
                if (entry == null)
                    entry = new ImageCacheEntry { Key = filename };
                else if (entry.Expires > DateTime.UtcNow && !entry.MustRevalidate)
                {

                    token.ThrowIfCancellationRequested();
                    filePath = renradexCache.GetCacheEntryFilePath(entry);
                    return new CacheStream(new MemoryStream(entry.Image, false), true, filePath);
                }

                token.ThrowIfCancellationRequested();

                // The download-started callback fires only after the fresh-cache shortcut has been
                // ruled out, just before network work begins.
                var dlStarted = parameters.OnDownloadStarted;
                if (dlStarted != null)
                {
                    var info = new DownloadInformation(url, parameters.CustomCacheKey, filename, allowDiskCaching, duration);
                    dlStarted(info);
                }

                byte[] data;
                try
                {

                    // Every attempt reuses the same entry, so fields updated by a failed attempt
                    // are visible to the next one. A positive RetryDelayInMs overrides the default
                    // DelayBetweenRetry.
                    data = await Retry.DoAsync(() =>
                    {
                        return DownloadAsync(url, token, configuration.HttpClient, parameters, duration, entry);

                    }, parameters.RetryDelayInMs > 0 ? TimeSpan.FromMilliseconds(parameters.RetryDelayInMs) : DelayBetweenRetry, parameters.RetryCount, 
                        () => configuration.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Retry download: {0}", url))
                    ).ConfigureAwait(false);
                }
                catch
                {
                    // When all attempts fail, any bytes still held by the entry are served as a
                    // cached stream instead of the error. These may come from the lookup or from
                    // an attempt that stored them. With no bytes, the original exception is
                    // rethrown.
                    if (entry.Image != null)
                    {
                        token.ThrowIfCancellationRequested();
                        filePath = renradexCache.GetCacheEntryFilePath(entry);
                        return new CacheStream(new MemoryStream(entry.Image, false), true, filePath);
                    }
                    throw;
                }

                // DownloadAsync returns either the downloaded body or, on 304, the entry's stored
                // bytes; a null result is reported as no content.
                if (data == null)
                {
                    throw new HttpRequestException("No Content");
                }

                // The entry is queued for saving only while DownloadAsync left bytes on it. Image
                // is null when the duration was zero or the response said no-store, and that skips
                // the write. After a 304 the entry still holds its image and is marked
                // MetadataOnly.
                if (allowDiskCaching)
                {
                    if(entry.Image != null)
                    {
                        Action onFinished = null;
                        var fileWrittenAction = parameters?.OnFileWriteFinished;
                        if (fileWrittenAction != null)
                        {
                            onFinished = () => fileWrittenAction?.Invoke(new FileWriteInfo(filePath, url));
                        }

                        // Queued without awaiting; exceptions from the returned task go to
                        // LogExceptions, so a failed disk write does not fail the image load.
                        renradexCache.AddToSavingQueueIfNotExistsAsync(filename, entry, onFinished)?.LogExceptions();
                    }
                }

                token.ThrowIfCancellationRequested();
                filePath = renradexCache.GetCacheEntryFilePath(entry);

                // Data is flagged as not from cache even after a 304, where data is the previously
                // stored image.
                return new CacheStream(new MemoryStream(data, false), false, filePath);
            }
            catch (Exception ex)
            {
                configuration.Logger?.Debug($"ERROR: DownloadAndCacheIfNeededAsyncEx: {ex}");
                throw;
            }
        }

        /// <summary>
        /// Performs one download attempt and mutates entry in place: on return, its validators,
        /// MustRevalidate, Origin, Expires and Image reflect this response. The header and body
        /// phases each get their own timeout linked to the caller's token, so a timeout can be told
        /// apart from caller cancellation.
        /// </summary>
        protected async Task<byte[]> DownloadAsync(string url, CancellationToken token, HttpClient client, TaskParameter parameters, TimeSpan duration, ImageCacheEntry entry)
        {
            // Non-preload requests wait 25 ms and then check the token, so loads cancelled right
            // after starting stop before any network call.
            if (!parameters.Preload)
            {
                await Task.Delay(25).ConfigureAwait(false);
                token.ThrowIfCancellationRequested();
            }

            var progress = parameters.OnDownloadProgress;

            using (var cancelTokenSourceHeaders = new CancellationTokenSource())
            using (var linkedHeadersToken = CancellationTokenSource.CreateLinkedTokenSource(token, cancelTokenSourceHeaders.Token))
            {
                try
                {
                    // This timer covers only the wait for response headers; reading the body gets
                    // a separate timer below.
                    cancelTokenSourceHeaders.CancelAfter(TimeSpan.FromSeconds(Configuration.HttpHeadersTimeout));

                    using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                    {
                        // Conditional headers come from the cached entry, which lets the server
                        // answer 304 instead of resending the image.
                        if (!string.IsNullOrEmpty(entry.ETag))
                            request.Headers.IfNoneMatch.Add(new EntityTagHeaderValue(entry.ETag));

                        if (entry.LastModified != default(DateTime))
                            request.Headers.IfModifiedSince = entry.LastModified;

                        var headersToken = linkedHeadersToken.Token;

                        // ResponseHeadersRead returns once the headers arrive, so the body is
                        // streamed manually under the read timeout.
                        using (var responseMsg = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, headersToken).ConfigureAwait(false))
                        {
                            headersToken.ThrowIfCancellationRequested();

                            var cacheControl = responseMsg.Headers.CacheControl;

                            if (cacheControl != null)
                            {
                                // Server max-age is used only when the request set no
                                // CacheDuration and the configuration allows it, and the Age
                                // header is subtracted. Max-age 3600 s with Age 600 s gives 3000
                                // s. Age 4000 s clamps to zero, which later drops the image bytes.
                                if (!parameters.CacheDuration.HasValue && Configuration.TryToReadDiskCacheDurationFromHttpHeaders)
                                {
                                    if (cacheControl.MaxAge.HasValue)
                                    {
                                        var cacheControlMaxAge = cacheControl.MaxAge.Value;
                                        if (cacheControlMaxAge > TimeSpan.Zero)
                                        {
                                            duration = cacheControlMaxAge;

                                            if (responseMsg.Headers.Age.HasValue)
                                            {
                                                var age = responseMsg.Headers.Age.Value;
                                                if (age > TimeSpan.Zero)
                                                {
                                                    var adjustedDuration = duration - age;
                                                    if (adjustedDuration > TimeSpan.Zero)
                                                        duration = adjustedDuration;
                                                    else
                                                        duration = TimeSpan.Zero;
                                                }
                                            }
                                        }
                                    }
                                }

                                // must-revalidate makes the next lookup skip the freshness
                                // shortcut even before expiry.
                                entry.MustRevalidate = cacheControl.MustRevalidate;
                            }
                            else
                            {
                                entry.MustRevalidate = false;
                            }

                            // Validators are overwritten on every response, so a server that stops
                            // sending them clears the old ones.
                            if (responseMsg.Headers.ETag != null)
                                entry.ETag = responseMsg.Headers.ETag.Tag;
                            else
                                entry.ETag = null;

                            if (responseMsg.Content?.Headers?.LastModified != null)
                                entry.LastModified = responseMsg.Content.Headers.LastModified.Value.UtcDateTime;
                            else
                                entry.LastModified = default(DateTime);

                            // Expiry counts from now, so a zero duration leaves the entry already
                            // expired.
                            entry.Origin = DateTime.UtcNow;
                            entry.Expires = DateTime.UtcNow.Add(duration);

                            // On 304 with stored bytes, those bytes become the result and the
                            // entry is flagged metadata-only. A 304 without stored bytes is not a
                            // success status, so it reaches the throw below.
                            if (responseMsg.StatusCode == HttpStatusCode.NotModified && entry.Image != null)
                            {
                                entry.MetadataOnly = true;
                                return entry.Image;
                            }

                            if (!responseMsg.IsSuccessStatusCode)
                            {
                                // Tries to read a non-empty error body into the exception. Any
                                // other failure while reading is swallowed, and the exception is
                                // thrown without a body.
                                try
                                {
                                    if (responseMsg.Content != null && responseMsg.Content.Headers != null && responseMsg.Content.Headers.ContentLength.GetValueOrDefault() != 0)
                                    {
                                        using (var content = responseMsg.Content)
                                        {
                                            var result = await content.ReadAsStringAsync(Configuration.HttpReadBufferSize, headersToken).ConfigureAwait(false);
                                            throw new DownloadHttpStatusCodeException(responseMsg.StatusCode, result);
                                        }
                                    }
                                }
                                catch (DownloadHttpStatusCodeException)
                                {
                                    throw;
                                }
                                catch { } //just try to read the body, ignore the exception
                                throw new DownloadHttpStatusCodeException(responseMsg.StatusCode, null);
                            }

                            if (responseMsg.Content == null)
                                throw new HttpRequestException("No Content");

                            // 205 Reset Content with zero length is rejected as carrying no image.
                            if (responseMsg.Content.Headers != null && responseMsg.Content.Headers.ContentLength == 0 && responseMsg.StatusCode == HttpStatusCode.ResetContent)
                                throw new HttpRequestException("ResetContent");


                            var responseMediaType = responseMsg.Content.Headers?.ContentType?.MediaType;
                            if (!string.IsNullOrWhiteSpace(responseMediaType) && !responseMediaType.StartsWith("image/", StringComparison.OrdinalIgnoreCase) && InvalidContentTypes.Any(v => responseMediaType.StartsWith(v, StringComparison.OrdinalIgnoreCase)))
                                throw new DownloadException($"Invalid response content type ({responseMediaType})");

                            ModifyParametersAfterResponse(responseMsg, parameters);

                            using (var cancelTokenSourceRead = new CancellationTokenSource())
                            using (var linkedReadToken = CancellationTokenSource.CreateLinkedTokenSource(token, cancelTokenSourceRead.Token))
                            {
                                var readToken = linkedReadToken.Token;
                                var cancellationToken = cancelTokenSourceRead.Token;

                                // Without Content-Length the total is -1, and progress callbacks
                                // receive that as the expected size.
                                var total = responseMsg.Content.Headers.ContentLength ?? -1L;
                                var totalDownload = (int)total;

                                var hasProgress = progress != null;

                                try
                                {
                                    cancelTokenSourceRead.CancelAfter(TimeSpan.FromSeconds(Configuration.HttpReadTimeout));

                                    readToken.ThrowIfCancellationRequested();

                                    using (var stream = new MemoryStream())
                                    {
                                        using (var sourceStream = await responseMsg.Content.ReadAsStreamAsync().ConfigureAwait(false))
                                        {
                                            // ReadAsync is not given a token, so when the read
                                            // timer fires, disposing the source stream unblocks a
                                            // pending read. That surfaces as
                                            // ObjectDisposedException or cancellation and is
                                            // mapped to DownloadReadTimeoutException below.
                                            cancellationToken.Register(() =>
                                            {
                                                try
                                                {
                                                    sourceStream.TryDispose();
                                                }
                                                catch { }
                                            });

                                            var totalRead = 0;
                                            var buffer = new byte[Configuration.HttpReadBufferSize];
                                            var isMoreToRead = true;

                                            do
                                            {
                                                var read = await sourceStream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);

                                                if (read == 0)
                                                {
                                                    isMoreToRead = false;
                                                }
                                                else
                                                {
                                                    // Cancellation is checked between chunks, and the
                                                    // write to the buffer also honours readToken.
                                                    readToken.ThrowIfCancellationRequested();

                                                    await stream.WriteAsync(buffer, 0, read, readToken).ConfigureAwait(false);

                                                    totalRead += read;

                                                    if (hasProgress)
                                                    {
                                                        // Progress reports cumulative bytes after each
                                                        // chunk.
                                                        progress(new DownloadProgress(totalRead, totalDownload));
                                                    }
                                                }
                                            }
                                            while (isMoreToRead);

                                            // Bodies under 32 bytes are not accepted as images: 0
                                            // bytes fails as zero length, 20 bytes as invalid.
                                            if (stream.Length == 0)
                                                throw new DownloadException("Zero length stream");

                                            if (stream.Length < 32)
                                                throw new DownloadException("Invalid stream");

                                            var bytes = stream.ToArray();

                                            // The bytes are returned for display either way, but
                                            // stay on the entry only when caching applies. A zero
                                            // duration or no-store therefore keeps the caller from
                                            // queueing them to disk.
                                            if (duration == TimeSpan.Zero || (cacheControl != null && cacheControl.NoStore))
                                                entry.Image = null;
                                            else
                                                entry.Image = bytes;

                                            return bytes;
                                        }
                                    }
                                }
                                catch (Exception ex) when (ex is OperationCanceledException || ex is ObjectDisposedException)
                                {
                                    // A fired read timer becomes DownloadReadTimeoutException,
                                    // while caller cancellation is rethrown unchanged.
                                    if (cancelTokenSourceRead.IsCancellationRequested)
                                        throw new DownloadReadTimeoutException();
                                    else
                                        throw;
                                }
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // A fired headers timer becomes DownloadHeadersTimeoutException, while caller
                    // cancellation propagates unchanged.
                    if (cancelTokenSourceHeaders.IsCancellationRequested)
                        throw new DownloadHeadersTimeoutException();
                    else
                        throw;
                }
            }
        }
    }
}
