// Stand-in for FFImageLoading.Cache.DownloadCache: gets an image's bytes from the disk cache or
// else downloads and stores them.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Config;
using FFImageLoading.Exceptions;
using FFImageLoading.Helpers;
using FFImageLoading.Work;

namespace FFImageLoading.Cache
{
    public class DownloadCache
    {
        public DownloadCache(Configuration configuration)
        {
            Configuration = configuration;
        }

        protected Configuration Configuration { get; }

        protected IMD5Helper MD5Helper => Configuration.MD5Helper;

        /// <summary>
        /// Wait between two attempts of a download when the task names none.
        /// </summary>
        public TimeSpan DelayBetweenRetry { get; set; } = TimeSpan.FromMilliseconds(250);

        /// <summary>
        /// Response types that are no image (a web page or an error document).
        /// </summary>
        protected virtual string[] InvalidContentTypes { get; } = { "text/", "application/json", "application/xml", "audio/", "video/" };

        /// <summary>
        /// The disk cache entry is keyed by the MD5 of the task's custom cache key, or else of the
        /// URL. A hit is returned as is; otherwise the URL is downloaded (the task's retry count
        /// more times if it fails) and, when the task's cache type allows the disk, stored for the
        /// task's cache duration (or the configured one).
        /// </summary>
        public virtual async Task<CacheStream> DownloadAndCacheIfNeededAsync(string url, TaskParameter parameters, Configuration configuration, CancellationToken token)
        {
            var key = configuration.MD5Helper.MD5(string.IsNullOrWhiteSpace(parameters.CustomCacheKey) ? url : parameters.CustomCacheKey);
            var diskCache = AllowDiskCaching(parameters.CacheType) ? configuration.DiskCache : null;
            var duration = parameters.CacheDuration.HasValue && parameters.CacheDuration.Value != TimeSpan.Zero ? parameters.CacheDuration.Value : configuration.DiskCacheDuration;

            if (diskCache != null)
            {
                var cached = await diskCache.TryGetStreamAsync(key).ConfigureAwait(false);
                if (cached != null)
                    return new CacheStream(cached, true, await diskCache.GetFilePathAsync(key).ConfigureAwait(false));
            }

            parameters.OnDownloadStarted?.Invoke(new DownloadInformation(url, parameters.CustomCacheKey, key, diskCache != null, duration));

            var delay = parameters.RetryDelayInMs > 0 ? TimeSpan.FromMilliseconds(parameters.RetryDelayInMs) : DelayBetweenRetry;
            byte[] bytes = null;
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    bytes = await DownloadAsync(url, parameters, configuration, token).ConfigureAwait(false);
                    break;
                }
                catch (Exception ex) when (!(ex is OperationCanceledException) && attempt < parameters.RetryCount)
                {
                    configuration.Logger.Debug($"Retry download: {url} ({ex.Message})");
                    await Task.Delay(delay, token).ConfigureAwait(false);
                }
            }

            string filePath = null;
            if (diskCache != null)
            {
                var written = parameters.OnFileWriteFinished;
                await diskCache.AddToSavingQueueIfNotExistsAsync(key, bytes, duration, written == null ? null : () => written(new FileWriteInfo(filePath, url))).ConfigureAwait(false);
                filePath = await diskCache.GetFilePathAsync(key).ConfigureAwait(false);
            }

            return new CacheStream(new MemoryStream(bytes, false), false, filePath);
        }

        protected bool AllowDiskCaching(CacheType? cacheType)
        {
            return cacheType == null || cacheType == CacheType.All || cacheType == CacheType.Disk;
        }

        /// <summary>
        /// Called with each successful response before its body is read; changes nothing here.
        /// </summary>
        protected virtual void ModifyParametersAfterResponse(HttpResponseMessage response, TaskParameter parameters)
        {
        }

        private async Task<byte[]> DownloadAsync(string url, TaskParameter parameters, Configuration configuration, CancellationToken token)
        {
            using (var headersTimeout = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                headersTimeout.CancelAfter(TimeSpan.FromSeconds(configuration.HttpHeadersTimeout));
                HttpResponseMessage response;
                try
                {
                    response = await configuration.HttpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, headersTimeout.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    throw new DownloadHeadersTimeoutException();
                }

                using (response)
                {
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException(response.StatusCode.ToString(), null, response.StatusCode);

                    var mediaType = response.Content.Headers.ContentType?.MediaType;
                    if (!string.IsNullOrWhiteSpace(mediaType) && Array.Exists(InvalidContentTypes, t => mediaType.StartsWith(t, StringComparison.OrdinalIgnoreCase)))
                        throw new DownloadException($"Invalid response content type ({mediaType})");

                    ModifyParametersAfterResponse(response, parameters);

                    using (var readTimeout = CancellationTokenSource.CreateLinkedTokenSource(token))
                    {
                        readTimeout.CancelAfter(TimeSpan.FromSeconds(configuration.HttpReadTimeout));
                        try
                        {
                            var total = (int)(response.Content.Headers.ContentLength ?? -1L);
                            var buffer = new byte[configuration.HttpReadBufferSize];
                            using (var source = await response.Content.ReadAsStreamAsync(readTimeout.Token).ConfigureAwait(false))
                            using (var target = new MemoryStream())
                            {
                                int read;
                                while ((read = await source.ReadAsync(buffer, 0, buffer.Length, readTimeout.Token).ConfigureAwait(false)) > 0)
                                {
                                    target.Write(buffer, 0, read);
                                    parameters.OnDownloadProgress?.Invoke(new DownloadProgress((int)target.Length, total));
                                }

                                if (target.Length == 0)
                                    throw new DownloadException("Zero length stream");
                                return target.ToArray();
                            }
                        }
                        catch (OperationCanceledException) when (!token.IsCancellationRequested)
                        {
                            throw new DownloadReadTimeoutException();
                        }
                    }
                }
            }
        }
    }
}
