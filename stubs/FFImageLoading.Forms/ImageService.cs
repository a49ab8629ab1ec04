// Stand-in for FFImageLoading.ImageService: loads images (from a URL, a file or a stream) through
// the memory and disk caches.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Work;

namespace FFImageLoading
{
    /// <summary>
    /// A load decodes the image and applies the task's transformations in order; the result is
    /// kept in memory under the cache key (the custom key or the path) followed by the
    /// transformation keys. URLs go through the configured download cache, which keeps the bytes
    /// on disk.
    /// </summary>
    public class ImageService
    {
        private readonly ConcurrentDictionary<string, IBitmap> memoryCache = new ConcurrentDictionary<string, IBitmap>();
        private Configuration config;

        public static ImageService Instance { get; } = new ImageService();

        /// <summary>
        /// The configuration in force; the defaults until Initialize is called.
        /// </summary>
        public Configuration Config
        {
            get
            {
                if (config == null)
                    Initialize(new Configuration());
                return config;
            }
        }

        public void Initialize(Configuration configuration)
        {
            if (configuration.DownloadCache == null)
                configuration.DownloadCache = new DownloadCache(configuration);
            config = configuration;
        }

        public TaskParameter LoadUrl(string url) => new TaskParameter(this, Work.ImageSource.Url, url);

        internal TaskParameter LoadFile(string filepath) => new TaskParameter(this, Work.ImageSource.Filepath, filepath);

        internal TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream) => new TaskParameter(this, Work.ImageSource.Stream, null, stream);

        /// <summary>
        /// Removes the image kept under the key: from memory (removeSimilar: also every
        /// transformed version of it) and from the disk cache, as the cache type says.
        /// </summary>
        public async Task InvalidateCacheEntryAsync(string key, CacheType cacheType, bool removeSimilar = false)
        {
            if (cacheType == CacheType.All || cacheType == CacheType.Memory)
            {
                foreach (var cached in memoryCache.Keys.Where(k => k == key || (removeSimilar && k.StartsWith(key + ";", StringComparison.Ordinal))))
                    memoryCache.TryRemove(cached, out _);
            }

            if ((cacheType == CacheType.All || cacheType == CacheType.Disk) && Config.DiskCache != null)
                await Config.DiskCache.RemoveAsync(Config.MD5Helper.MD5(key)).ConfigureAwait(false);
        }

        /// <summary>
        /// Gives the decoded, transformed image, or null for a preload (which only fills the disk
        /// cache). Failures are thrown as they come.
        /// </summary>
        internal async Task<IBitmap> LoadAsync(TaskParameter parameters, CancellationToken token)
        {
            var key = string.IsNullOrWhiteSpace(parameters.CustomCacheKey) ? parameters.Path : parameters.CustomCacheKey;
            var memoryKey = key == null ? null : key + string.Concat(parameters.Transformations.Select(t => ";" + t.Key));
            var allowMemory = memoryKey != null && !parameters.Preload
                && (parameters.CacheType == null || parameters.CacheType == CacheType.All || parameters.CacheType == CacheType.Memory);

            if (allowMemory && memoryCache.TryGetValue(memoryKey, out var cachedBitmap))
                return cachedBitmap;

            byte[] bytes;
            switch (parameters.Source)
            {
                case Work.ImageSource.Url:
                    var cacheStream = await Config.DownloadCache.DownloadAndCacheIfNeededAsync(parameters.Path, parameters, Config, token).ConfigureAwait(false);
                    if (parameters.Preload)
                    {
                        cacheStream.ImageStream.Dispose();
                        return null;
                    }
                    bytes = await ReadAllAsync(cacheStream.ImageStream, token).ConfigureAwait(false);
                    break;
                case Work.ImageSource.Filepath:
                    bytes = await File.ReadAllBytesAsync(parameters.Path, token).ConfigureAwait(false);
                    break;
                default:
                    bytes = await ReadAllAsync(await parameters.Stream(token).ConfigureAwait(false), token).ConfigureAwait(false);
                    break;
            }

            token.ThrowIfCancellationRequested();
            IBitmap bitmap = RgbaBitmap.Decode(bytes);

            // A transformation that gives nothing leaves the image as it was.
            foreach (var transformation in parameters.Transformations)
                bitmap = transformation.Transform(bitmap, parameters.Path, parameters.Source, false, key) ?? bitmap;

            if (allowMemory)
                memoryCache[memoryKey] = bitmap;
            return bitmap;
        }

        private static async Task<byte[]> ReadAllAsync(Stream stream, CancellationToken token)
        {
            using (stream)
            using (var target = new MemoryStream())
            {
                await stream.CopyToAsync(target, token).ConfigureAwait(false);
                return target.ToArray();
            }
        }
    }
}
