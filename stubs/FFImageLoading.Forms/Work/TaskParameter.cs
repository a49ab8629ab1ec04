// Stand-in for FFImageLoading.Work.TaskParameter: one image to load, with how to load and cache it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Cache;

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        private readonly ImageService imageService;

        internal TaskParameter(ImageService imageService, ImageSource source, string path, Func<CancellationToken, Task<Stream>> stream = null)
        {
            this.imageService = imageService;
            Source = source;
            Path = path;
            Stream = stream;
        }

        public ImageSource Source { get; }

        /// <summary>
        /// The URL or file path (null for a stream).
        /// </summary>
        public string Path { get; }

        public Func<CancellationToken, Task<Stream>> Stream { get; }

        public string CustomCacheKey { get; set; }

        public string LoadingPlaceholderPath { get; set; }

        public string ErrorPlaceholderPath { get; set; }

        /// <summary>
        /// Null allows every cache.
        /// </summary>
        public CacheType? CacheType { get; set; }

        /// <summary>
        /// Null (or zero) takes the configured disk cache duration.
        /// </summary>
        public TimeSpan? CacheDuration { get; set; }

        public int RetryCount { get; set; }

        /// <summary>
        /// Zero or less takes the download cache's delay between retries.
        /// </summary>
        public int RetryDelayInMs { get; set; }

        /// <summary>
        /// Set for a load that only fills the caches and shows nothing.
        /// </summary>
        public bool Preload { get; set; }

        public List<ITransformation> Transformations { get; } = new List<ITransformation>();

        public Action<DownloadInformation> OnDownloadStarted { get; set; }

        public Action<DownloadProgress> OnDownloadProgress { get; set; }

        public Action<FileWriteInfo> OnFileWriteFinished { get; set; }

        /// <summary>
        /// Downloads the image into the disk cache (if not there yet) without decoding it.
        /// </summary>
        public Task DownloadOnlyAsync()
        {
            Preload = true;
            return imageService.LoadAsync(this, CancellationToken.None);
        }
    }
}
