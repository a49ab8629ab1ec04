// Stand-in for FFImageLoading.Config.Configuration: the image loader's settings and caches.
using System;
using System.Net.Http;
using FFImageLoading.Cache;
using FFImageLoading.Helpers;

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public HttpClient HttpClient { get; set; } = new HttpClient();

        /// <summary>
        /// Seconds allowed for the response headers of a download.
        /// </summary>
        public int HttpHeadersTimeout { get; set; } = 10;

        /// <summary>
        /// Seconds allowed for reading the body of a download.
        /// </summary>
        public int HttpReadTimeout { get; set; } = 30;

        public int HttpReadBufferSize { get; set; } = 8192;

        /// <summary>
        /// Whether the max-age of a response may set how long it stays in the disk cache.
        /// </summary>
        public bool TryToReadDiskCacheDurationFromHttpHeaders { get; set; } = true;

        public TimeSpan DiskCacheDuration { get; set; } = TimeSpan.FromDays(30);

        /// <summary>
        /// Null keeps downloads out of any disk cache.
        /// </summary>
        public IDiskCache DiskCache { get; set; }

        /// <summary>
        /// Null: ImageService.Initialize puts a DownloadCache over this configuration.
        /// </summary>
        public DownloadCache DownloadCache { get; set; }

        public IMiniLogger Logger { get; set; } = new MiniLogger();

        public IMD5Helper MD5Helper { get; set; } = new HexMD5Helper();

        // How images are drawn (fading in, scaling down, shaping placeholders): defaults for every
        // CachedImage; drawing is the platform's part.
        public bool FadeAnimationEnabled { get; set; } = true;

        public bool FadeAnimationForCachedImages { get; set; } = true;

        public bool BitmapOptimizations { get; set; } = true;

        public bool TransformPlaceholders { get; set; } = true;
    }
}
