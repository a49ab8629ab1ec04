/*
 * Disk cache for the image loader that keeps image bytes in an ImageCacheDB store at imageCache.db
 * inside cachePath. Every public operation first awaits tryInitAsync. On first use, that purges
 * expired entries exactly once under a semaphore. Keys are always passed through ToSanitizedKey
 * before they reach the store, and reads return a MemoryStream over the stored bytes.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Cache;
using FFImageLoading.Helpers;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ZendaNex
{
    public class CustomDiskCache : IDiskCache, IDisposable
    {
        protected Configuration Configuration { get; private set; }

        private ImageCacheDB _imageCacheDB;
        private string _cachePath;
        /// <summary>
        /// Volatile because tryInitAsync reads it without the semaphore; InitAsync checks it again
        /// after acquiring the semaphore.
        /// </summary>
        private volatile bool _initialized;
        private IMiniLogger _logger;
        private SemaphoreSlim _semaphoreSlim;

        protected IMiniLogger Logger
        {
            get { return _logger; }
        }

        public CustomDiskCache(string cachePath, Configuration configuration)
        {
            _semaphoreSlim = new SemaphoreSlim(1, 1);
            _logger = new RenraDexMiniLogger();
            _cachePath = cachePath;
            Configuration = configuration;
            this.Logger?.Debug("Init with path: " + cachePath);
            // The directory must exist before ImageCacheDB opens its file inside it.
            if (!Directory.Exists(cachePath))
                Directory.CreateDirectory(cachePath);
            _imageCacheDB = new ImageCacheDB(Path.Combine(cachePath, "imageCache.db"), this.Logger);
        }

        public virtual async Task AddToSavingQueueIfNotExistsAsync(string key, byte[] bytes, TimeSpan duration, Action writeFinished = null)
        {
            // Expires is UtcNow plus duration: a 7-day duration expires 7 days after Origin, and
            // InitAsync's purge removes the entry after that.
            await AddToSavingQueueIfNotExistsAsync(key, new ImageCacheEntry { Image = bytes, Origin = DateTime.UtcNow, Expires = DateTime.UtcNow.Add(duration) }, writeFinished).ConfigureAwait(false);
        }

        public virtual async Task AddToSavingQueueIfNotExistsAsync(string key, ImageCacheEntry entry, Action writeFinished = null)
        {
            await tryInitAsync().ConfigureAwait(false);
            // A null entry is dropped after initialization without invoking writeFinished.
            if (entry == null)
            {
                return;
            }

            string cleanKey = key.ToSanitizedKey();
            // The caller's entry is modified, so its Key holds the sanitized form afterwards.
            entry.Key = cleanKey;
            await _imageCacheDB.AddAsync(entry).ConfigureAwait(false);
            // Invoked only after AddAsync completes; if AddAsync throws, the callback never runs.
            writeFinished?.Invoke();
        }

        public virtual async Task RemoveAsync(string key)
        {
            await tryInitAsync().ConfigureAwait(false);
            string cleanKey = key.ToSanitizedKey();
            await _imageCacheDB.DeleteAsync(cleanKey).ConfigureAwait(false);
        }

        public virtual async Task ClearAsync()
        {
            await tryInitAsync().ConfigureAwait(false);
            // The parameterless DeleteAsync removes every entry, not just expired ones.
            await _imageCacheDB.DeleteAsync().ConfigureAwait(false);
        }

        public virtual async Task<bool> ExistsAsync(string key)
        {
            await tryInitAsync().ConfigureAwait(false);
            string sanitizedKey = key.ToSanitizedKey();
            var entry = await getAndCacheDBImageAsync(sanitizedKey).ConfigureAwait(false);
            if (entry != null)
            {
                return true;
            }

            return false;
        }

        public virtual async Task<Stream> TryGetStreamAsync(string key)
        {
            await tryInitAsync().ConfigureAwait(false);
            string sanitizedKey = key.ToSanitizedKey();
            var entry = await getAndCacheDBImageAsync(sanitizedKey).ConfigureAwait(false);
            if (entry == null)
            {
                return null;
            }
            // The stream wraps the stored byte array directly.
            return new MemoryStream(entry.Image);
        }

        public virtual async Task<string> GetFilePathAsync(string key)
        {
            await tryInitAsync().ConfigureAwait(false);
            string sanitizedKey = key.ToSanitizedKey();
            var entry = await getAndCacheDBImageAsync(sanitizedKey).ConfigureAwait(false);
            if (entry == null)
            {
                return null;
            }
            // The path is built from cachePath and the entry's sanitized key.
            return GetCacheEntryFilePath(entry);
        }

        /// <summary>
        /// If img wasn't initialized will call InitAsync() 
        /// </summary>
        private async Task tryInitAsync([CallerMemberName] string logMethod = "")
        {
            // Two callers can both see false here; InitAsync's second check under the semaphore
            // keeps the purge to one run.
            if (!_initialized)
            {
                Logger?.Debug(logMethod + ": _initialized = false");
                await InitAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Initializes file disk cache.
        /// </summary>
        /// <returns>The asynchronous.</returns>
        public async Task InitAsync()
        {
            await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
            try
            {
                if (!_initialized)
                {
                    await _imageCacheDB.DeleteExpiredAsync().ConfigureAwait(false);
                    _initialized = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed and _initialized stays false, so the next operation
                // retries the purge.
                this.Logger?.Error("InitializeEntriesAsync: " + ex.Message);
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        public async Task<ImageCacheEntry> GetCacheEntryAsync(string key)
        {
            await tryInitAsync().ConfigureAwait(false);
            var sanitizedKey = key.ToSanitizedKey();

            return await getAndCacheDBImageAsync(sanitizedKey).ConfigureAwait(false);
        }

        public string GetCacheEntryFilePath(ImageCacheEntry entry)
        {
            // Relies on entry.Key already being the sanitized key, as stored entries hold.
            return Path.Combine(_cachePath, (entry).Key);
        }

        private async Task<ImageCacheEntry> getAndCacheDBImageAsync(string sanitizedKey)
        {
            return await _imageCacheDB.GetAsync(sanitizedKey).ConfigureAwait(false);
        }

        public Task CopyDBToMyDocumentsAsync()
        {
            return _imageCacheDB.CopyDBToMyDocumentsAsync();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_imageCacheDB != null)
                {
                    _imageCacheDB.Dispose();
                    // Fields are nulled so a second Dispose does nothing, but other methods called
                    // afterwards would hit the null store.
                    _imageCacheDB = null;
                }

                if (_semaphoreSlim != null)
                {
                    _semaphoreSlim.Dispose();
                    _semaphoreSlim = null;
                }
            }
        }
    }
}
