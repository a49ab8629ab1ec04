/*
 * Replaces FFImageLoading's download step when the disk cache is a RenraDexDiskCache. It returns a
 * fresh cached image directly. Otherwise it downloads with an If-None-Match ETag so that a 304
 * reply reuses the stored bytes. Each successful response refreshes the entry's timing fields and
 * writes it back through the disk cache. Any other disk cache type, or a cache type that disallows
 * disk caching, goes to the base DownloadCache. Separate timeouts for headers and body are turned
 * into distinct exceptions. Caller cancellation passes through unchanged.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Helpers;
using FFImageLoading.Work;

using Xamarin.Essentials;

namespace ZendaNex
{
    /// <summary>
    /// FFImageLoading download cache that adds ETag revalidation when the configured disk cache is
    /// RenraDexDiskCache.
    /// </summary>
    public class RenraDexDownloadCache : DownloadCache
    {
        public RenraDexDownloadCache(Configuration configuration) : base(configuration)
        {
        }

        public override async Task<CacheStream> DownloadAndCacheIfNeededAsync(string url, TaskParameter parameters, Configuration configuration, CancellationToken token)
        {
            // A null configuration fails the type test and goes to the base implementation.
            if (configuration?.DiskCache is RenraDexDiskCache)
            {
                return await DownloadAndCacheIfNeededAsyncEx(url, parameters, configuration, token).ConfigureAwait(false);
            }
            return await base.DownloadAndCacheIfNeededAsync(url, parameters, configuration, token).ConfigureAwait(false);
        }

        #region copied and modified from FFImageLoading.Cache.DiskCache

        public async Task<CacheStream> DownloadAndCacheIfNeededAsyncEx(string url, TaskParameter parameters, Configuration configuration, CancellationToken token)
        {
            try
            {
                RenraDexDiskCache renradexCache = configuration.DiskCache as RenraDexDiskCache;

                // When called directly with another disk cache type, this method returns null
                // rather than falling back to the base.
                if (renradexCache == null) return null;


                // The custom key is used only if it is non-blank and the URL is neither
                // placeholder path. For example, with CustomCacheKey "k" and
                // LoadingPlaceholderPath equal to url, the URL is hashed instead.
                bool isKeySpecified = !string.IsNullOrWhiteSpace(parameters.CustomCacheKey)
                                        && (string.IsNullOrWhiteSpace(parameters.LoadingPlaceholderPath)
                                                || parameters.LoadingPlaceholderPath != url)
                                        && (string.IsNullOrWhiteSpace(parameters.ErrorPlaceholderPath)
                                                || parameters.ErrorPlaceholderPath != url);

                var filename = (isKeySpecified ? MD5Helper.MD5(parameters.CustomCacheKey) : MD5Helper.MD5(url))?.ToSanitizedKey();

                if (!AllowDiskCaching(parameters.CacheType))
                    return await base.DownloadAndCacheIfNeededAsync(url, parameters, configuration, token).ConfigureAwait(false);

                // A missing or zero CacheDuration falls back to configuration.DiskCacheDuration.
                // For example, TimeSpan.Zero uses the configured default.
                TimeSpan duration = parameters.CacheDuration.HasValue && parameters.CacheDuration.Value != TimeSpan.Zero ?
                                            parameters.CacheDuration.Value : configuration.DiskCacheDuration;

                var cacheEntry = await renradexCache.GetCacheEntryAsync(filename).ConfigureAwait(false);
                // A new entry has no Image, so IsCacheEntryExpired reports it expired and a
                // download follows. No ETag header is sent for it either.
                var entry = cacheEntry ?? new ImageCacheEntry { Key = filename };

                string filePath = await configuration.DiskCache.GetFilePathAsync(filename).ConfigureAwait(false);

                // An empty image array is treated as a miss even when the entry is not expired.
                // The true flag marks the stream as coming from cache.
                if (!renradexCache.IsCacheEntryExpired(entry) && entry.Image != null && entry.Image.Length != 0)
                    return new CacheStream(new MemoryStream(entry.Image), true, filePath);

                token.ThrowIfCancellationRequested();

                // Each retry repeats the whole conditional request with the same entry object. The
                // logger callback reports the retry.
                var bytes = await Retry.DoAsync(async () =>
                {
                    return await DownloadAsync(url, configuration, entry, duration, renradexCache, filename, token).ConfigureAwait(false);
                }, DelayBetweenRetry, parameters.RetryCount, () => { configuration.Logger.Debug(string.Format(CultureInfo.InvariantCulture, "Retry download: {0}", url)); }).ConfigureAwait(false);

                // A null byte result is reported the same way as a response without content.
                if (bytes == null)
                {
                    throw new HttpRequestException("No Content");
                }
                token.ThrowIfCancellationRequested();

                // A download result is wrapped read-only with the false flag. filePath may be null
                // when the key was not yet in the cache map.
                return new CacheStream(new MemoryStream(bytes, writable: false), false, filePath);
            }
            catch(Exception e)
            {
                // The exception is logged and rethrown unchanged so that FFImageLoading sees the
                // original failure.
                configuration.Logger?.Debug("ERROR: DownloadAndCacheIfNeededAsyncEx: " + e);
                throw;
            }
        }

        protected async Task<byte[]> DownloadAsync(string url, Configuration configuration, ImageCacheEntry entry, TimeSpan duration, RenraDexDiskCache renradexCache, string fileName, CancellationToken token)
        {
            using (var cancelHeadersToken = new CancellationTokenSource())
            {
                // The headers timeout, in seconds, is linked with the caller's token. With
                // ResponseHeadersRead it bounds only the wait for headers.
                cancelHeadersToken.CancelAfter(TimeSpan.FromSeconds(Configuration.HttpHeadersTimeout));
                using (var linkedHeadersToken = CancellationTokenSource.CreateLinkedTokenSource(token, cancelHeadersToken.Token))
                {
                    try
                    {
                        using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                        {
                            // The ETag is sent only when bytes are cached, so a 304 reply always
                            // has an image to return.
                            if (!string.IsNullOrEmpty(entry.ETag) && entry.Image != null)
                            {
                                request.Headers.IfNoneMatch.Add(new EntityTagHeaderValue(entry.ETag));
                            }

                            using (var response = await configuration.HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, linkedHeadersToken.Token).ConfigureAwait(false))
                            {
                                // On 304 the cached bytes stay. Only the ETag and timing fields
                                // are refreshed, and the entry is saved again.
                                if (response.StatusCode == HttpStatusCode.NotModified)
                                {
                                    if (response.Headers.ETag != null)
                                        entry.ETag = response.Headers.ETag.Tag;

                                    entry.Origin = DateTime.UtcNow;
                                    entry.Expires = DateTime.UtcNow.Add(duration);

                                    // Without a Cache-Control header, MaxAge and MustRevalidate
                                    // keep their previous values.
                                    if (response.Headers.CacheControl != null)
                                    {
                                        if (response.Headers.CacheControl.MaxAge != null)
                                            entry.MaxAge = response.Headers.CacheControl.MaxAge.Value.Ticks;
                                        else
                                            entry.MaxAge = null;

                                        entry.MustRevalidate = response.Headers.CacheControl.MustRevalidate;
                                    }

                                    await renradexCache.AddToSavingQueueIfNotExistsAsync(fileName, entry).ConfigureAwait(false);

                                    return entry.Image;
                                }

                                // A 304 has already returned above, so any other non-2xx status
                                // throws with its code.
                                if (!response.IsSuccessStatusCode)
                                {
                                    throw new DownloadHttpStatusCodeException(response.StatusCode);
                                }

                                if (response.Content == null)
                                {
                                    throw new HttpRequestException("No Content");
                                }

                                if (response.Content.Headers != null)
                                {
                                    var responseSize = response.Content.Headers.ContentLength;
                                    // 205 counts as a success status, so a zero-length 205 is
                                    // rejected here explicitly.
                                    if (responseSize == 0 && response.StatusCode == HttpStatusCode.ResetContent)
                                    {
                                        throw new HttpRequestException("ResetContent");
                                    }
                                }

                                using (var cancelReadTimeoutToken = new CancellationTokenSource())
                                {
                                    // The body read gets its own timeout, set from
                                    // Configuration.HttpReadTimeout seconds.
                                    cancelReadTimeoutToken.CancelAfter(TimeSpan.FromSeconds(Configuration.HttpReadTimeout));
                                    try
                                    {
                                        var content = await Task.Run(async () =>
                                        {
                                            return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                                        }, cancelReadTimeoutToken.Token).ConfigureAwait(false);

                                        // The entry is stored only when Cache-Control is absent or
                                        // forbids neither caching nor storing. The content is
                                        // returned either way. For example, max-age=600 sets
                                        // MaxAge to 6,000,000,000 ticks.
                                        if (response.Headers.CacheControl == null || (!response.Headers.CacheControl.NoCache && !response.Headers.CacheControl.NoStore))
                                        {
                                            entry.Key = fileName;
                                            entry.Image = content;

                                            if (response.Headers.ETag != null)
                                                entry.ETag = response.Headers.ETag.Tag;

                                            entry.Origin = DateTime.UtcNow;
                                            entry.Expires = DateTime.UtcNow.Add(duration);

                                            if (response.Headers.CacheControl != null)
                                            {
                                                if (response.Headers.CacheControl.MaxAge != null)
                                                    entry.MaxAge = response.Headers.CacheControl.MaxAge.Value.Ticks;
                                                else
                                                    entry.MaxAge = null;

                                                entry.MustRevalidate = response.Headers.CacheControl.MustRevalidate;
                                            }

                                            //save to disk
                                            await renradexCache.AddToSavingQueueIfNotExistsAsync(fileName, entry).ConfigureAwait(false);
                                        }

                                        return content;
                                    }
                                    catch (OperationCanceledException)
                                    {
                                        // Only this method's own read timeout is rewritten as
                                        // "HttpReadTimeout". Caller cancellation is rethrown as
                                        // is.
                                        if (cancelReadTimeoutToken.IsCancellationRequested)
                                            throw new Exception( "HttpReadTimeout");
                                        throw;
                                    }
                                }
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // The headers timeout becomes "HttpHeadersTimeout". The plain Exception
                        // from a read timeout is not an OperationCanceledException, so it passes
                        // this catch untouched.
                        if (cancelHeadersToken.IsCancellationRequested)
                            throw new Exception("HttpHeadersTimeout");
                        throw;
                    }
                }

            }
        }


        #endregion copied and modified from FFImageLoading.Cache.DiskCache
    }
}
