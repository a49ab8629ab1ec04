namespace ZendaNex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using FFImageLoading.Helpers;
    using SQLite;

    /// <summary>
    /// Database that are being stored on the disk with the cache.
    /// </summary>
    public sealed class ImageCacheDB : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageCacheDB"/> class.
        /// </summary>
        /// <param name="databasePath">Path where database will be written.</param>
        /// <param name="logger">Debug logger.</param>
        public ImageCacheDB(string databasePath, IMiniLogger logger)
        {
            this.databasePath = databasePath;
            this.logger = logger;
            // The true argument stores DateTime values as ticks, so Expires comparisons in queries
            // are numeric.
            this.conn = new global::SQLite.SQLiteAsyncConnection(databasePath, true);
        }

        private string databasePath;
        private IMiniLogger logger;

        private global::SQLite.SQLiteAsyncConnection conn;
        /// <summary>
        /// Volatile so the unlocked check in each public method sees a value written by another
        /// thread.
        /// </summary>
        private volatile bool initialized = false;

        private SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Runs its cleanup only once, and later calls do nothing.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.conn != null)
                    {
                        this.conn.CloseAsync();
                        this.conn = null;
                    }

                    if (this.semaphoreSlim != null)
                    {
                        this.semaphoreSlim.Dispose();
                        this.semaphoreSlim = null;
                    }
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        /// <summary>
        /// Releases all resource used by this <see cref="ImageCacheDB" /> object.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Copy the database to MyDocuments folder using a feature of iTunes or file explorer to
        /// extract that file and look inside it.
        /// </summary>
        public async Task CopyDBToMyDocumentsAsync()
        {
            // The connection is closed, and pending finalizers are run, before copying so file
            // handles are released and the copy reads the complete file.
            await this.conn.CloseAsync().ConfigureAwait(false);

            GC.Collect();
            GC.WaitForPendingFinalizers();

            var pathToDbFile = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "imageCache.db");

            // File.Copy without overwrite throws when the target exists, so any earlier copy is
            // removed first.
            if (File.Exists(pathToDbFile))
            {
                File.Delete(pathToDbFile);
            }

            File.Copy(this.databasePath, pathToDbFile);
        }

        private async Task initializeAsync()
        {
            // Concurrent first calls queue here, and the flag is re-checked after the wait, so the
            // table is created by only one caller.
            await this.semaphoreSlim.WaitAsync().ConfigureAwait(false);
            try
            {
                if (!this.initialized)
                {
                    await this.conn.CreateTableAsync<ImageCacheEntry>().ConfigureAwait(false);
                }
            }
            finally
            {
                this.initialized = true;

                this.semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Get all cached entries.
        /// </summary>
        public async Task<List<ImageCacheEntry>> GetAsync()
        {
            try
            {
                if (!this.initialized)
                {
                    await this.initializeAsync().ConfigureAwait(false);
                }

                var now = DateTime.UtcNow;
                // The lambda is translated to SQL using the single captured time. An entry whose
                // Expires equals now is left out, matching the "<=" rule in DeleteExpiredAsync.
                var results = await conn.Table<ImageCacheEntry>().Where(x => x.Expires > now).ToListAsync().ConfigureAwait(false);
                return results;
            }
            catch (Exception ex)
            {
                this.logger?.Error("ERROR: ImageCacheDB.GetAsync: " + ex);
            }

            // Failures are logged and swallowed. Null here means an error, while an empty list
            // means no unexpired entries.
            return null;
        }

        /// <summary>
        /// Get cached entry.
        /// </summary>
        /// <param name="key">Key of a cached entry.</param>
        /// <returns>A task returning a single entry or null if not found.</returns>
        public async Task<ImageCacheEntry> GetAsync(string key)
        {
            try
            {
                if (!this.initialized)
                {
                    await this.initializeAsync().ConfigureAwait(false);
                }

                var result = await conn.FindAsync<ImageCacheEntry>(key).ConfigureAwait(false);
                if (result != null)
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                this.logger?.Error($"ERROR: ImageCacheDB.GetAsync({key}): " + ex);
            }
            // Null covers both a missing key and a failed lookup.
            return null;
        }

        /// <summary>
        /// Add a new <param name="entry"></param> to the database and replace existing entry if one exists.
        /// </summary>
        /// <param name="entry">ImageCache entry.</param>
        public async Task<bool> AddAsync(ImageCacheEntry entry)
        {
            try
            {
                if (!this.initialized)
                {
                    await this.initializeAsync().ConfigureAwait(false);
                }

                if (entry.MetadataOnly)
                {
                    // Only these metadata columns change and the stored image data is kept. The
                    // result is true only when exactly one row matched the key, so an unknown key
                    // gives false and no row is created.
                    return (await this.conn.ExecuteAsync("UPDATE ImageCacheEntry SET MustRevalidate = ?, ETag = ?, Origin = ?, Expires = ?, LastModified = ? WHERE Key = ?",
                            entry.MustRevalidate,
                            entry.ETag,
                            entry.Origin,
                            entry.Expires,
                            entry.LastModified,
                            entry.Key).ConfigureAwait(false)) == 1;
                }

                // Replaces the whole row that has the same primary key, or inserts a new row when
                // there is none.
                await this.conn.InsertOrReplaceAsync(
                                        entry,
                                        typeof(ImageCacheEntry)).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                this.logger?.Error("ERROR: ImageCacheDB.AddAsync: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Drop the cache database.
        /// </summary>
        public async Task<bool> DeleteAsync()
        {
            try
            {
                if (!this.initialized)
                {
                    await this.initializeAsync().ConfigureAwait(false);
                }

                // Removes every row but keeps the table, so the initialized flag stays valid.
                await this.conn.DeleteAllAsync<ImageCacheEntry>().ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                this.logger?.Error("ERROR: ImageCacheDB.DeleteAsync: " + ex);
            }

            return false;
        }


        /// <summary>
        /// Delete cached entry by key.
        /// </summary>
        /// <param name="key">Key of a cached entry.</param>
        public async Task<bool> DeleteAsync(string key)
        {
            try
            {
                if (!this.initialized)
                {
                    await this.initializeAsync().ConfigureAwait(false);
                }

                // True means only that no exception occurred; a key with no row still returns
                // true.
                await this.conn.DeleteAsync<ImageCacheEntry>(key).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                this.logger?.Error($"ERROR: ImageCacheDB.DeleteAsync({key}): " + ex);
            }
            return false;
        }

        /// <summary>
        /// Delete all expired items.
        /// </summary>
        public async Task DeleteExpiredAsync()
        {
            try
            {
                if (!this.initialized)
                {
                    await this.initializeAsync().ConfigureAwait(false);
                }

                var now = DateTime.UtcNow;

                // "<=" is the exact complement of the "> now" filter in GetAsync, so no entry is
                // both listed and eligible for deletion.
                await conn.Table<ImageCacheEntry>().DeleteAsync((i) => i.Expires <= now).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.logger?.Error("ERROR: ImageCacheDB.DeleteExpiredAsync: " + ex);
            }
        }
    }
}
