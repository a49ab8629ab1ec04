/*
 * Serves as an FFImageLoading disk cache whose entries are stored in an ImageCacheDB file inside
 * the cache folder and mirrored in a concurrent in-memory map keyed by sanitized key. Most
 * operations first load every database row into the map once, and they retry that load on later
 * calls until it succeeds. Writes go to the database first and then to the map. Reads use the map
 * and fall back to the database. RenraDexDownloadCache reads entries through GetCacheEntryAsync,
 * tests them with IsCacheEntryExpired and writes them back through
 * AddToSavingQueueIfNotExistsAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Helpers;

namespace ZendaNex
{
    public class RenraDexDiskCache : IDiskCache
    {
        private string _cachePath;
        /// <summary>
        /// This map is the only source for ExistsAsync and GetFilePathAsync, which never load from
        /// the database themselves.
        /// </summary>
        private ConcurrentDictionary<string, ImageCacheEntry> _entries = new ConcurrentDictionary<string, ImageCacheEntry>();
        private ImageCacheDB imageCacheDB;
        /// <summary>
        /// It becomes true only after GetAll returns a non-null list. On a null result or an
        /// exception it stays false, so the next call loads again.
        /// </summary>
        private bool _entriesInitialized = false;

        IMiniLogger logger = new RenraDexMiniLogger();

        public RenraDexDiskCache(string cachePath, Configuration configuration)
        {
            _cachePath = cachePath;
            Configuration = configuration;
            Logger?.Debug("INFO: SimpleDiskCache path: " + cachePath);

            // The folder must exist before ImageCacheDB opens its file inside it.
            if (!Directory.Exists(cachePath))
                Directory.CreateDirectory(cachePath);

            imageCacheDB = new ImageCacheDB(Path.Combine(cachePath, "imageCache.db"), Logger);
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (imageCacheDB != null)
                {
                    imageCacheDB.Dispose();
                    imageCacheDB = null;
                }
            }
        }
        #endregion



        public void CopyDBToMyDocuments()
        {
            imageCacheDB.CopyDBToMyDocuments();
        }

        protected Configuration Configuration { get; private set; }

        protected IMiniLogger Logger { get { return logger; } }

        public virtual async Task AddToSavingQueueIfNotExistsAsync(string key, byte[] bytes, TimeSpan duration)
        {
            // Origin and Expires each read UtcNow separately. Expires is Origin plus the duration,
            // give or take that small gap.
            await AddToSavingQueueIfNotExistsAsync(key, new ImageCacheEntry { Image = bytes, Origin = DateTime.UtcNow, Expires = DateTime.UtcNow.Add(duration) }).ConfigureAwait(false);
        }

        public virtual async Task AddToSavingQueueIfNotExistsAsync(string key, ImageCacheEntry entry)
        {
			if (entry == null)
			{
				return;
			}

            string sanitizedKey = key.ToSanitizedKey();
			entry.Key = sanitizedKey;

			try
			{
                await tryToInitEntriesIfNeeded("AddToSavingQueueIfNotExistsAsync").ConfigureAwait(false);

                // The database is written first, so a failed write leaves the map unchanged and is
                // only logged, never rethrown. An existing map entry is replaced by the new
                // object.
                await imageCacheDB.Add(entry).ConfigureAwait(false);
                _entries[sanitizedKey] = entry;
            }
			catch (Exception ex)
			{
				Logger?.Error(string.Format(CultureInfo.InvariantCulture, "An error occured while caching to disk image '{0}'.", key), ex);
			}
		}

        public virtual async Task RemoveAsync(string key)
        {
            await tryToInitEntriesIfNeeded("RemoveAsync").ConfigureAwait(false);
            string sanitizedKey = key.ToSanitizedKey();
            // The database row is deleted only when the key was present in the map.
            if (_entries.TryRemove(sanitizedKey, out ImageCacheEntry removedItem))
			{
                await imageCacheDB.Delete(sanitizedKey).ConfigureAwait(false);
            }
        }

        public virtual async Task ClearAsync()
        {
            await tryToInitEntriesIfNeeded("ClearAsync").ConfigureAwait(false);
            _entries.Clear();
            await imageCacheDB.DeleteAll().ConfigureAwait(false);
        }

        public virtual Task<bool> ExistsAsync(string key)
        {
            return Task.FromResult(_entries.ContainsKey(key.ToSanitizedKey()));
        }

        public virtual async Task<Stream> TryGetStreamAsync(string key)
        {
            string sanitizedKey = key.ToSanitizedKey();

            try
			{
                await tryToInitEntriesIfNeeded("TryGetStreamAsync").ConfigureAwait(false);
                // On a map miss the entry is read from the database but not added to the map. Any
                // exception, a missing entry or null image bytes gives null.
                if (!_entries.TryGetValue(sanitizedKey, out ImageCacheEntry cachedEntry))
				{
                    cachedEntry = await imageCacheDB.Get(key).ConfigureAwait(false);
				}
                if(cachedEntry == null || cachedEntry.Image == null)
					return null;

                return new MemoryStream(cachedEntry.Image);
			}
            catch
			{
                return null;
			}
    
        }

        public virtual Task<string> GetFilePathAsync(string key)
        {
            string sanitizedKey = key.ToSanitizedKey();

            if (!_entries.TryGetValue(sanitizedKey, out ImageCacheEntry cachedEntry))
            {
                return Task.FromResult<string>(null);
            }

            // The path is built from the cache folder and the entry key. The code does not check
            // whether a file exists there.
            return Task.FromResult<string>(Path.Combine(_cachePath, cachedEntry.Key));
        }

        private async Task tryToInitEntriesIfNeeded(string logMethod)
		{
			if (!_entriesInitialized)
			{
                Logger?.Debug("WARNING: RenraDexDiskCache." + logMethod + ": _entriesInitialized = false");
                await InitializeEntries().ConfigureAwait(false);
            }
		}

        public async Task InitializeEntries()
        {
            try
            {
                var entries = await imageCacheDB.GetAll().ConfigureAwait(false);
                if (entries != null)
                {
                    // TryAdd keeps entries already in the map, so an entry saved before the load
                    // wins over a database row with the same key.
                    foreach (var entry in entries)
                        _entries.TryAdd(entry.Key, entry);

                    _entriesInitialized = true;
                }
                else
                {
                    Logger?.Debug("WARNING: RenraDexDiskCache.InitializeEntries: 'entries' is null");
                }
            }
			catch(Exception ex)
			{
                Logger?.Error("ERROR: RenraDexDiskCache.InitializeEntries: " + ex.Message);
			}
        }

        public async Task<ImageCacheEntry> GetCacheEntryAsync(string key)
        {
            await tryToInitEntriesIfNeeded("GetCacheEntryAsync").ConfigureAwait(false);

            if(this._entries.ContainsKey(key.ToSanitizedKey()))
            {
                // This returns the same object the map holds, so a caller that changes it also
                // changes the cached entry until it is saved again.
                var cacheEntry = this._entries[key.ToSanitizedKey()];
                return cacheEntry;
            }
            return null;
        }

        /// <summary>
        /// An entry counts as expired when it is null, has no image, is past Expires, or is past
        /// Origin plus MaxAge ticks. For example, with Origin 10:00, MaxAge of one hour and Expires
        /// 12:00, it expires at 11:00. MustRevalidate is not consulted.
        /// </summary>
        public bool IsCacheEntryExpired(ImageCacheEntry entry)
        {
            if (entry == null)
                return true;

            if (entry.Image == null)
                return true;

            if (entry.Expires < DateTime.UtcNow)
                return true;

            if (entry.MaxAge != null)
            {
                if (entry.Origin.Add(TimeSpan.FromTicks(entry.MaxAge.Value)) < DateTime.UtcNow)
                    return true;
            }

            return false;
        }
    }
}
