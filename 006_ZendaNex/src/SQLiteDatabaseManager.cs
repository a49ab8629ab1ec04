/*
 * Persists per-item state for a media app in one SQLite file through the sqlite-net library: cloud
 * item ids with bookmark times, home and library item properties, notification markers, off-peak
 * download flags, download retry counters and cached thumbnail images. Each database method opens
 * its own short-lived connection on databasePath, makes sure its table exists, does its work and
 * disposes the connection, so no call order is required between methods. All access is serialised
 * on one static lock shared by every instance. Library rows for app-local files store paths
 * relative to a download root, and the matching methods cut that root off incoming full paths
 * before comparing. Failures are mostly logged and turned into false, null or 0 rather than
 * thrown.
 */
using ZendaNex.Model;
using System;




using System.Collections.Generic;
using System.Linq;
using SQLite;

namespace ZendaNex
{
    /// <summary>
    /// Wraps every table access in the same open, ensure-table, query and dispose sequence, so
    /// callers never hold a connection and may call any method at any time from any thread.
    /// </summary>
    public class SQLiteDatabaseManager
    {
        /// <summary>
        /// Static, so every instance in the process waits on this one object, even two managers
        /// built with different database paths; Monitor locks are re-entrant, so a method already
        /// holding it can call another locking method on the same thread.
        /// </summary>
        private static object databaseSync = new object();
        /// <summary>
        /// Used only by DownloadAndStoreLibraryItemThumbnails to fetch image bytes before they are
        /// cached in the thumbnails table.
        /// </summary>
        private readonly ILibraryImageClient libraryImageClient;
        /// <summary>
        /// Opened anew on every call; no connection is kept between calls, so the file is only in
        /// use while a method holds the lock.
        /// </summary>
        private string databasePath;
        public SQLiteDatabaseManager(ILibraryImageClient libraryImageClient, string databasePath)
        {
            this.libraryImageClient = libraryImageClient;
            this.databasePath = databasePath;
        }

        /// <summary>
        /// Returns the Id column of every cloud item row; an empty table and a caught exception
        /// both end in the final return null, so callers must handle null rather than an empty
        /// list.
        /// </summary>
        public List<string> GetStoredCloudItemIds()
        {
            try
            {
                lock (databaseSync)
                {
                    // The second argument is sqlite-net's storeDateTimeAsTicks flag, used the same
                    // way in each method so DateTime columns such as DateNotified and LastRetry
                    // are read back in the form they were written.
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        // CreateTable creates the table when it is missing, so a fresh database
                        // yields an empty result here instead of a missing-table exception.
                        conn.CreateTable<CloudItemProperties>();

                        var bookMarks = conn.Table<CloudItemProperties>().Select(i => i.Id).ToList();


                        // With no rows this falls out of the using and lock blocks to the null
                        // return below.
                        if (bookMarks.Any())
                            return bookMarks;

                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.GetStoredCloudItemIds: " + ex);
            }

            return null;
        }

        /// <summary>
        /// True only when a row with exactly this Id exists; an exception is logged and reported as
        /// false, the same as absent.
        /// </summary>
        public bool IsCloudItemIdStored(string id)
        {

            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemProperties>();

                        var res = conn.Table<CloudItemProperties>().Any(item => item.Id == id);
                        return res;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.IsCloudItemIdStored: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Upserts one cloud item id while keeping its bookmark: an existing row is read, deleted
        /// and reinserted, and its BookmarkTime is copied across, so a row at 42.5 stays at 42.5
        /// and a new id starts at 0.
        /// </summary>
        public bool CreateCloudItemId(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemProperties>();

                        // The read, delete and insert form one transaction, so a failed insert
                        // does not leave the id deleted; the exception still reaches the outer
                        // catch and the method returns false.
                        conn.RunInTransaction(() =>
                        {
                            var bookMarkTime = 0d;
                            var existing = conn.Table<CloudItemProperties>().FirstOrDefault(item => item.Id == id);
                            if (existing != null)
                            {
                                // Copied before the delete; without this the reinserted row would
                                // reset the bookmark to 0.
                                bookMarkTime = existing.BookmarkTime;
                                conn.Delete(existing);
                            }


                            var bookMark = new CloudItemProperties()
                            {
                                Id = id,
                                BookmarkTime = bookMarkTime
                            };

                            conn.Insert(bookMark);
                        });

                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.CreateCloudItemId: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Bulk version of CreateCloudItemId: all listed ids are deleted and reinserted in one
        /// transaction, but the new rows set only Id, so any stored BookmarkTime for these ids goes
        /// back to 0.
        /// </summary>
        public bool CreateCloudItemIds(IEnumerable<string> ids)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemProperties>();
                        conn.RunInTransaction(() =>
                        {
                            // The query is lazy and runs when the foreach below enumerates it,
                            // with ids.Contains sent to SQLite as a membership test; ids is
                            // enumerated again for the inserts, so it must give the same values
                            // both times.
                            var existings = conn.Table<CloudItemProperties>().Where(item => ids.Contains(item.Id));
                            foreach (var existing in existings)
                            {
                                conn.Delete(existing);
                            }

                            var bookMarkList = new List<CloudItemProperties>();
                            // One row per element of ids, in the order given, with BookmarkTime
                            // left at its default.
                            foreach (var id in ids)
                            {
                                var bookMark = new CloudItemProperties()
                                {
                                    Id = id
                                };

                                bookMarkList.Add(bookMark);
                            }
                            conn.InsertAll(bookMarkList);
                        });

                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.CreateCloudItemIds: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Removes the row for this id with no CreateTable call first; on a database where the
        /// table was never created the delete throws, and the exception is logged and returned as
        /// false.
        /// </summary>
        public bool DeleteCloudItemId(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.Table<CloudItemProperties>().Delete(item => item.Id == id);

                    }

                }

                // True means no exception occurred, not that a row was found; deleting an unknown
                // id still returns true.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteCloudItemId: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Reads the stored bookmark in seconds or whatever unit the callers store; a missing row,
        /// a missing table and an exception all give 0, so 0 cannot tell "not bookmarked" from
        /// "failed".
        /// </summary>
        public double GetBookmarkTimeForCloudId(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        var bookMark = conn.Table<CloudItemProperties>().FirstOrDefault(item => item.Id == id);
                        if (bookMark != null)
                            return bookMark.BookmarkTime;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.GetBookmarkTimeForCloudId: " + ex);
            }

            return default(double);
        }

        /// <summary>
        /// Same lookup as GetBookmarkTimeForCloudId but on the home item table, used alongside
        /// UpdateHomeItem, which writes these rows.
        /// </summary>
        public double GetBookMarkTimeForHomeId(string id)
        {
            // A null or empty id skips the database entirely and returns 0.
            if(!string.IsNullOrEmpty(id))
            {
                try
                {
                    lock (databaseSync)
                    {
                        using (var conn = new SQLiteConnection(databasePath, true))
                        {
                            var properties = conn.Table<HomeItemProperties>().FirstOrDefault(item => item.Id == id);
                            if (properties != null)
                                return properties.BookmarkTime;
                        }
                    }

                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: SQLiteDatabaseManager.GetBookMarkTimeForHomeId: " + ex);
                }
            }

            return default(double);
        }

        /// <summary>
        /// Writes a bookmark for a cloud id; with create false an unknown id is left alone and
        /// false is returned, with create true (the default) the row is inserted.
        /// </summary>
        public bool SetBookMarkTimeForCloudId(string id, double bookmarkTime, bool create = true)
        {
            var res = false;

            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemProperties>();

                        // res is set inside the lambda and read after the transaction; it stays
                        // false unless one of the two write branches ran.
                        conn.RunInTransaction(() =>
                        {
                            var propExisting = conn.Table<CloudItemProperties>().FirstOrDefault(item => item.Id == id);
                            
                            if (propExisting != null)
                            {
                                propExisting.BookmarkTime = bookmarkTime;
                                conn.Update(propExisting);
                                res = true;
                            }
                            else
                            {
                                // Example: SetBookMarkTimeForCloudId("a", 10, false) with no row
                                // for "a" inserts nothing and returns false; the same call with
                                // create true inserts Id "a", BookmarkTime 10 and returns true.
                                if (create)
                                {
                                    propExisting = new CloudItemProperties()
                                    {
                                        Id = id,
                                        BookmarkTime = bookmarkTime
                                    };

                                    conn.Insert(propExisting);

                                    res = true;
                                }
                            }
                        });

                        
                    }
                }
            }
            catch (Exception ex)
            {

                
                Logger.Log("ERROR: SQLiteDatabaseManager.SetBookMarkTimeForCloudId: " + ex);
                // Forces false even if the transaction body had set res true before the failure.
                res = false;
            }

            return res;
        }
        
        /// <summary>
        /// Single-root convenience overload; wraps the path in a one-element list.
        /// </summary>
        public void UpdateLibraryItemsDatabase(List<LibraryItem> libraryItems, string downloadPath)
        {
            UpdateLibraryItemsDatabase(libraryItems, new List<string>() { downloadPath});
        }

        /// <summary>
        /// Reconciles stored library rows with the current item list: each row is matched to an
        /// item, stored values are copied onto the matched item, and rows matching no item are
        /// deleted together with their cached thumbnails.
        /// </summary>
        public void UpdateLibraryItemsDatabase(List<LibraryItem> libraryItems, List<string> downloadPaths)
        {
            try
            {
                // Declared outside the lock so the thumbnail cleanup after the lock is released
                // can still see which rows were removed.
                var orphanProperies = new List<LibraryItemProperties>();
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<LibraryItemProperties>();


                        // Each row is compared against the whole item list, so the cost grows with
                        // rows times items; items with no row are not touched.
                        foreach (var itemProperties in conn.Table<LibraryItemProperties>())
                        {
                            var libraryItem = libraryItems.FirstOrDefault(item =>
                            {
                                // A row and an item only match when their storage kinds agree;
                                // Unknown or any other kind never matches and its rows become
                                // orphans.
                                if (item.Storage == itemProperties.Storage)
                                {
                                    switch (item.Storage)
                                    {
                                        case LibraryItemStorage.iTunes:
                                            return item.ID == itemProperties.Id;
                                        case LibraryItemStorage.AppLocal:
                                            // The first download root contained in the item path
                                            // is used; with roots ["/data/dl/"] and path
                                            // "/data/dl/show/ep1.mp4", rootPath is "/data/dl/" and
                                            // the relative part is "show/ep1.mp4".
                                            var rootPath = downloadPaths.FirstOrDefault(p => item.LocalFilePath.IndexOf(p, StringComparison.Ordinal) != -1);

                                            if (string.IsNullOrEmpty(rootPath))
                                                return false;

                                            // App-local rows are matched by that relative path,
                                            // not by Id, so a file keeps its row even if the
                                            // in-memory item has a different or empty ID.
                                            return itemProperties.Path == item.LocalFilePath.Substring(rootPath.Length);
                                    }
                                }

                                return false;
                            });

                            if (libraryItem != null)
                            {
                                // For app-local items the database is the source of the ID and
                                // thumbnail URL, so these overwrite what the item had; iTunes
                                // items keep their own ID and ThumbnailUrl.
                                if (libraryItem.Storage == LibraryItemStorage.AppLocal)
                                {
                                    libraryItem.ID = itemProperties.Id;
                                    libraryItem.ThumbnailUrl = itemProperties.ThumbnailUrl;
                                }

                                // Bookmark and hard-link name come from the row for every matched
                                // item, whatever its storage kind.
                                libraryItem.BookmarkTime = itemProperties.BookmarkTime;
                                libraryItem.HardLinkFileName = itemProperties.HardLinkName;
                            }
                            else
                            {
                                // A row with no matching item is collected rather than deleted
                                // here, so the table is not changed while it is still being
                                // enumerated.
                                orphanProperies.Add(itemProperties);
                            }
                        }

                        foreach (var orphanProperty in orphanProperies)
                        {
                            // Id is the primary key, so this removes only the orphan row.
                            conn.Table<LibraryItemProperties>().Delete(item => orphanProperty.Storage == item.Storage && orphanProperty.Id == item.Id);
                        }
                    }
                }

                // Runs after the connection is closed. DeleteLibraryItemThumbnails opens its own
                // connection, and the lock is re-entrant on this thread. Cover images are keyed by
                // the full local path, so app-local rows are joined with each download root.
                foreach (var orphanProperty in orphanProperies)
                {
                    // iTunes rows store the full local path, so their Path is already the
                    // thumbnail key and needs no root joined to it.
                    if (orphanProperty.Storage == LibraryItemStorage.AppLocal)
                    {
                        foreach (var downloadPath in downloadPaths)
                            DeleteLibraryItemThumbnails(downloadPath + orphanProperty.Path);
                    }
                    else
                        DeleteLibraryItemThumbnails(orphanProperty.Path);
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.UpdateLibraryItemsDatabase: " + ex);
            }
        }

        /// <summary>
        /// Single-root convenience overload; wraps the path in a one-element list.
        /// </summary>
        public void UpdateItemsFromDatabase(List<LibraryItem> libraryItems, string downloadPath)
        {
            UpdateItemsFromDatabase(libraryItems, new List<string>() { downloadPath });
        }

        /// <summary>
        /// Copies stored properties onto each item that has a row: ID, bookmark, hard-link name and
        /// thumbnail URL are all overwritten. Unlike UpdateLibraryItemsDatabase it never deletes
        /// rows.
        /// </summary>
        public void UpdateItemsFromDatabase(List<LibraryItem> libraryItems, List<string> downloadPaths)
        {
            // A null or empty list returns before any lock or connection is taken.
            if (libraryItems == null || !libraryItems.Any())
                return;

            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<LibraryItemProperties>();
                        // Loads every row once so the per-item matching below runs in memory
                        // instead of issuing one query per item.
                        var properties = conn.Table<LibraryItemProperties>().ToList();
                        var rootPath = string.Empty;

                        foreach (var libraryItem in libraryItems)
                        {
                            // A root must be found for every item, iTunes ones included, even
                            // though iTunes rows are matched by ID; an item whose path contains no
                            // download root gets nothing from the database.
                            rootPath = downloadPaths.FirstOrDefault(p => libraryItem.LocalFilePath.IndexOf(p, StringComparison.Ordinal) != -1);
                            if (!string.IsNullOrEmpty(rootPath))
                            {
                                var relativePath = libraryItem.LocalFilePath.Substring(rootPath.Length);

                                // Matches on storage kind, then by id for iTunes rows, which store
                                // a full path, and by relative path for other kinds.
                                var itemProperties = properties.FirstOrDefault(i => i.Storage == libraryItem.Storage && (libraryItem.Storage == LibraryItemStorage.iTunes ? i.Id == libraryItem.ID : i.Path == relativePath));
                                // Only a match changes the item; unmatched items keep their
                                // existing values.
                                if (itemProperties != null)
                                {
                                    libraryItem.ID = itemProperties.Id;
                                    libraryItem.BookmarkTime = itemProperties.BookmarkTime;
                                    libraryItem.HardLinkFileName = itemProperties.HardLinkName;
                                    libraryItem.ThumbnailUrl = itemProperties.ThumbnailUrl;
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.UpdateItemsFromDatabase: " + ex);
            }
        }

        /// <summary>
        /// Registers a library item by replacing any row for the same file. Nothing is caught here,
        /// so a database exception reaches the caller instead of becoming false.
        /// </summary>
        public bool CreateMediaItem(LibraryItem libraryItem, List<string> downloadPaths)
        {
            Logger.Log("INFO: SQLiteDatabaseManager.CreateMediaItem");

            lock (databaseSync)
            {
                using (var conn = new SQLiteConnection(databasePath, true))
                {
                    conn.CreateTable<LibraryItemProperties>();

                    // An empty ID is only logged; the row is still written with that ID.
                    if (string.IsNullOrWhiteSpace(libraryItem.ID))
                    {
                        Logger.Log("WARNING: SQLiteDatabaseManager.CreateMediaItem: libraryItem with FullTitle='" + libraryItem.FullTitle + "' has empty/null ID");
                    }

                    // Unknown storage is rejected before any lookup, returning false.
                    if (libraryItem.Storage == LibraryItemStorage.Unknown)
                    {
                        Logger.Log("WARNING: SQLiteDatabaseManager.CreateMediaItem: libraryItem with FullTitle='" + libraryItem.FullTitle + "' has Storage='Unknown'");
                        return false;
                    }

                    // A root is required for every storage kind; with none found the method
                    // returns false without writing.
                    var rootPath = downloadPaths.FirstOrDefault(p => libraryItem.LocalFilePath.IndexOf(p, StringComparison.Ordinal) != -1);

                    if (string.IsNullOrEmpty(rootPath))
                    {
                        Logger.Log("WARNING: SQLiteDatabaseManager.CreateMediaItem: " + libraryItem.LocalFilePath + " - corresponding root path not found");
                        return false;
                    }

                    LibraryItemProperties existing = null;

                    // App-local rows are found by relative path and iTunes rows by ID, matching
                    // the keys UpdateLibraryItemsDatabase uses; for any other kind existing stays
                    // null and a new row is simply inserted.
                    if (libraryItem.Storage == LibraryItemStorage.AppLocal)
                    {
                        var relativePath = libraryItem.LocalFilePath.Substring(rootPath.Length);
                        existing = conn.Table<LibraryItemProperties>()
                                                .FirstOrDefault(item => relativePath == item.Path && libraryItem.Storage == item.Storage);
                    }
                    else if (libraryItem.Storage == LibraryItemStorage.iTunes)
                    {
                        existing = conn.Table<LibraryItemProperties>()
                                                .FirstOrDefault(item => item.Id == libraryItem.ID && libraryItem.Storage == item.Storage);
                    }

                    // Delete then insert replaces the row; this runs without a transaction, so the
                    // two steps are separate writes.
                    if (existing != null)
                    {
                        conn.Delete(existing);
                    }

                    // The new row carries only Id, Storage, Path and ThumbnailUrl, so a replaced
                    // row loses its BookmarkTime and HardLinkName. Example: root "/data/dl/" and
                    // LocalFilePath "/data/dl/a.mp4" store Path "a.mp4" for AppLocal, but the full
                    // path for iTunes.
                    var item = new LibraryItemProperties()
                    {
                        Id = libraryItem.ID,
                        Storage = libraryItem.Storage,
                        Path = libraryItem.Storage == LibraryItemStorage.AppLocal ? libraryItem.LocalFilePath.Substring(rootPath.Length) : libraryItem.LocalFilePath,
                        ThumbnailUrl = libraryItem.ThumbnailUrl
                    };

                    conn.Insert(item);

                    return true;
                }
            }
        }

        /// <summary>
        /// Updates the home item row whose Id equals homeItem.ID, or inserts one when
        /// createIfNotExisting is true; returns true only when a row was written.
        /// </summary>
        public bool UpdateHomeItem(LibraryItem homeItem, bool createIfNotExisting)
        {
            Logger.Log("INFO: SQLiteDatabaseManager.UpdateHomeItem");
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<HomeItemProperties>();
                        Logger.Log("INFO: SQLiteDatabaseManager.UpdateHomeItem: homeItem's ID='"+ homeItem.ID+ "', FullTitle='" + homeItem.FullTitle + "'");
                        var properties = conn.Table<HomeItemProperties>().FirstOrDefault(item => item.Id == homeItem.ID);

                        // An existing row gets the item's current BookmarkTime and is saved with
                        // Update.
                        if (properties != null)
                        {
                            properties.BookmarkTime = homeItem.BookmarkTime;

                            if (string.IsNullOrWhiteSpace(properties.Id) && !string.IsNullOrWhiteSpace(homeItem.ID))
                            {
                                properties.Id = homeItem.ID;
                            }

                            Logger.Log("INFO: SQLiteDatabaseManager.UpdateHomeItem: item's ID='" + properties.Id + "', BookmarkTime='" + properties.BookmarkTime.ToString() + "'");
                            conn.Update(properties);

                            return true;
                        }
                        else
                        {
                            // Creation stores only Id and BookmarkTime; an empty ID is logged as a
                            // warning but still inserted.
                            if (createIfNotExisting)
                            {
                                if (string.IsNullOrWhiteSpace(homeItem.ID))
                                {
                                    Logger.Log("WARNING: SQLiteDatabaseManager.UpdateHomeItem: A home item with FullTitle='" + homeItem.FullTitle + "' has empty/null ID");
                                }

                                var item = new HomeItemProperties()
                                {
                                    Id = homeItem.ID,
                                    BookmarkTime = homeItem.BookmarkTime
                                };

                                Logger.Log("INFO: SQLiteDatabaseManager.UpdateHomeItem: properties's ID='" + item.Id + "', BookmarkTime='" + item.BookmarkTime.ToString());
                                conn.Insert(item);

                                return true;
                            }
                            else
                            {
                                // With no row and creation disabled nothing is written and the
                                // method falls through to return false.
                                Logger.Log("WARNING: SQLiteDatabaseManager.UpdateHomeItem: No action has been taken, createIfNotExisting='" + createIfNotExisting.ToString());
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.UpdateHomeItem: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Saves bookmark, hard-link name and, where missing, ID and thumbnail URL for a library
        /// item, creating the row only for app-local items when createIfNotExisting is true.
        /// </summary>
        public bool UpdateMediaItem(LibraryItem libraryItem, bool createIfNotExisting, List<string> downloadPaths)
        {
            Logger.Log("INFO: SQLiteDatabaseManager.UpdateMediaItem");
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<LibraryItemProperties>();
                        Logger.Log("INFO: SQLiteDatabaseManager.UpdateMediaItem: libraryItem's ID='" + libraryItem.ID + "', FullTitle='" + libraryItem.FullTitle + "', Storage='" + libraryItem.Storage.ToString() + "', HardLinkFileName='" + libraryItem.HardLinkFileName + "'");
                        LibraryItemProperties properties = null;

                        // Stays empty for any storage other than AppLocal, since only that branch
                        // looks up a root.
                        var rootPath = string.Empty;
                        // App-local items are found by path relative to the first matching
                        // download root; with no root, properties stays null and nothing can be
                        // created.
                        if (libraryItem.Storage == LibraryItemStorage.AppLocal)
                        {
                            rootPath = downloadPaths.FirstOrDefault(p => libraryItem.LocalFilePath.IndexOf(p, StringComparison.Ordinal) != -1);
                            if (!string.IsNullOrEmpty(rootPath))
                            {
                                var relativePath = libraryItem.LocalFilePath.Substring(rootPath.Length);
                                properties = conn.Table<LibraryItemProperties>().FirstOrDefault(item => relativePath == item.Path && libraryItem.Storage == item.Storage);
                            }
                            else
                            {
                                Logger.Log("WARNING: SQLiteDatabaseManager.UpdateMediaItem: rootPath is null/empty");
                            }
                        }
                        else if (libraryItem.Storage == LibraryItemStorage.iTunes)
                        {
                            // iTunes items are found by ID alone, with no root lookup.
                            properties = conn.Table<LibraryItemProperties>().FirstOrDefault(item => item.Id == libraryItem.ID && libraryItem.Storage == item.Storage);
                        }


                        if (properties != null)
                        {
                            // These two fields are overwritten on every update, even with empty
                            // values from the item.
                            properties.BookmarkTime = libraryItem.BookmarkTime;
                            properties.HardLinkName = libraryItem.HardLinkFileName;

                            // Rows found by path can lack an Id; this fills it in from the item,
                            // but never replaces a non-empty stored Id.
                            if (string.IsNullOrWhiteSpace(properties.Id) && !string.IsNullOrWhiteSpace(libraryItem.ID))
                            {
                                properties.Id = libraryItem.ID;
                            }

                            // The stored thumbnail URL wins; the item's URL is only used when the
                            // row has none.
                            if (string.IsNullOrWhiteSpace(properties.ThumbnailUrl) && !string.IsNullOrWhiteSpace(libraryItem.ThumbnailUrl))
                            {
                                properties.ThumbnailUrl = libraryItem.ThumbnailUrl;
                            }

                            Logger.Log("INFO: SQLiteDatabaseManager.UpdateMediaItem: item's ID='" + properties.Id + "', HardLinkName='" + properties.HardLinkName + "', BookmarkTime='" + properties.BookmarkTime.ToString() + "'");
                            conn.Update(properties);

                            return true;
                        }
                        else
                        {
                            // Because rootPath is only set for AppLocal, an iTunes item without a
                            // row is never inserted here and ends in the warning branch with
                            // false.
                            if (createIfNotExisting && !string.IsNullOrEmpty(rootPath))
                            {
                                if (string.IsNullOrWhiteSpace(libraryItem.ID))
                                {
                                    Logger.Log("WARNING: SQLiteDatabaseManager.UpdateMediaItem: libraryItem with FullTitle='" + libraryItem.FullTitle + "' has empty/null ID");
                                }

                                // Path is relative for AppLocal, so "/data/dl/a.mp4" under root
                                // "/data/dl/" is stored as "a.mp4"; bookmark time is not set here
                                // and starts at its default.
                                var item = new LibraryItemProperties()
                                {
                                    Id = libraryItem.ID,
                                    Storage = libraryItem.Storage,
                                    Path = libraryItem.Storage == LibraryItemStorage.AppLocal ? libraryItem.LocalFilePath.Substring(rootPath.Length) : libraryItem.LocalFilePath,
                                    HardLinkName = libraryItem.HardLinkFileName,
                                    ThumbnailUrl = libraryItem.ThumbnailUrl
                                };

                                Logger.Log("INFO: SQLiteDatabaseManager.UpdateMediaItem: properties's ID='" + item.Id + "', Path='" + item.Path);
                                conn.Insert(item);

                                return true;
                            }
                            else
                            {
                                Logger.Log("WARNING: SQLiteDatabaseManager.UpdateMediaItem: No action has been taken, createIfNotExisting='" + createIfNotExisting.ToString() + "', rootPath='" + rootPath + "'");
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.UpdateMediaItem: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Removes the library row by storage kind and ID, then the thumbnails cached under the
        /// item's full local path; a null item returns false at once.
        /// </summary>
        public bool DeleteMediaItem(LibraryItem libraryItem)
        {
            if (libraryItem == null)
                return false;

            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        // Matches on ID, not path, so an app-local row whose stored Id differs
                        // from libraryItem.ID is not removed.
                        conn.Table<LibraryItemProperties>().Delete(item => libraryItem.Storage == item.Storage && libraryItem.ID == item.Id);
                    }
                }

                // Runs after the lock is released; DeleteLibraryItemThumbnails takes the lock and
                // opens a connection of its own, and its own failure is logged there without
                // affecting this method's true result.
                DeleteLibraryItemThumbnails(libraryItem.LocalFilePath);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteMediaItem: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Records that a notification of this type was raised for a cloud item, replacing any
        /// earlier row for the id so only the latest type and time are kept.
        /// </summary>
        public void AddCloudItemNotification(string id, NotificationType notificationType)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemNotifications>();

                        // Delete then insert instead of an update, so DateNotified is refreshed to
                        // the current UTC time on every call.
                        var exisiting = conn.Table<CloudItemNotifications>().FirstOrDefault(item => item.Id == id);
                        if (exisiting != null)
                            conn.Delete(exisiting);

                        var cloudItemNotification = new CloudItemNotifications()
                        {
                            Id = id,
                            DateNotified = DateTime.UtcNow,
                            Type = notificationType
                        };

                        conn.Insert(cloudItemNotification);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddCloudItemNotification: " + ex);
            }
        }

        /// <summary>
        /// Bulk form of AddCloudItemNotification: rows for all listed ids are removed and recreated
        /// with the given type inside one transaction.
        /// </summary>
        public void AddCloudItemsNotification(IEnumerable<string> ids, NotificationType notificationType)
        {
            try
            {
                lock (databaseSync)
                {
                    var tableNotifications = default(TableQuery<CloudItemNotifications>);

                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemNotifications>();

                        // The query is built here but only runs when the foreach inside the
                        // transaction enumerates it, so it sees the table as it is at that moment.
                        tableNotifications = conn.Table<CloudItemNotifications>().Where(item => ids.Contains(item.Id));
                        conn.RunInTransaction(() =>
                        {
                            // An exception inside the transaction body is logged here with its own
                            // tag and not rethrown to RunInTransaction or the outer catch.
                            try
                            {
                                foreach (var existing in tableNotifications)
                                {
                                    conn.Delete(existing);
                                }

                                var cloudItemNotification = new List<CloudItemNotifications>();
                                foreach (var id in ids)
                                {
                                    // DateTime.UtcNow is read per id, so the inserted rows can
                                    // differ slightly in DateNotified.
                                    cloudItemNotification.Add(new CloudItemNotifications()
                                    {
                                        Id = id,
                                        DateNotified = DateTime.UtcNow,
                                        Type = notificationType
                                    });
                                }

                                conn.InsertAll(cloudItemNotification);
                            }
                            catch (Exception ex)
                            {
                                Logger.Log("ERROR: SQLiteDatabaseManager.AddCloudItemsNotification (RunInTransaction): " + ex);
                            }
                        });
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddCloudItemsNotification: " + ex);
            }
        }

        /// <summary>
        /// A row of type All counts as a match for any requested type. Example: a row for "x" with
        /// type All makes this true for every notificationType; a row with some other specific type
        /// does not.
        /// </summary>
        public bool IsCloudItemNotificationAdded(string id, NotificationType notificationType)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemNotifications>();

                        var res = conn.Table<CloudItemNotifications>().Any(item => item.Id == id && (item.Type == notificationType || item.Type == NotificationType.All));
                        return res;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.IsCloudItemNotificationAdded: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Returns ids whose row has the requested type or All; an empty table gives an empty list,
        /// while an exception gives null.
        /// </summary>
        public List<string> GetStoredCloudItemNotifications(NotificationType notificationType)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemNotifications>();
                        return conn.Table<CloudItemNotifications>().Where(item => item.Type == notificationType || item.Type == NotificationType.All).Select(item => item.Id).ToList();
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.GetNewCloudItemNotifications: " + ex);
            }

            return null;
        }

        /// <summary>
        /// Removes the notification row for the id whatever its type; true means no exception, even
        /// if nothing was deleted.
        /// </summary>
        public bool DeleteCloudItemNotification(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<CloudItemNotifications>();
                        conn.Table<CloudItemNotifications>().Delete(item => item.Id == id);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteCloudItemNotification: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Marks an id as having had a download progress notification, replacing any earlier marker
        /// so DateNotified is the time of the latest call.
        /// </summary>
        public void AddDownloadProgressNotification(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadProgressNotifications>();

                        var exisiting = conn.Table<DownloadProgressNotifications>().FirstOrDefault(item => item.Id == id);
                        if (exisiting != null)
                            conn.Delete(exisiting);

                        var cloudItemNotification = new DownloadProgressNotifications()
                        {
                            Id = id,
                            DateNotified = DateTime.UtcNow
                        };

                        conn.Insert(cloudItemNotification);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddDownloadProgressNotification: " + ex);
            }
        }

        /// <summary>
        /// True when a progress marker exists for the id; an exception is logged and reported as
        /// false.
        /// </summary>
        public bool IsDownloadProgressNotificationAdded(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadProgressNotifications>();

                        var res = conn.Table<DownloadProgressNotifications>().Any(item => item.Id == id);
                        return res;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.IsDownloadProgressNotificationAdded: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Removes the progress marker; true means no exception, not that a row existed.
        /// </summary>
        public bool DeleteDownloadProgressNotification(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadProgressNotifications>();
                        conn.Table<DownloadProgressNotifications>().Delete(item => item.Id == id);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteDownloadProgressNotification: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Flags an id for a forced off-peak download; the delete before the insert keeps calls
        /// idempotent, leaving one row per id.
        /// </summary>
        public void AddForcedOffpeakDownload(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<ForcedOffpeakDownloads>();

                        // Delete if exists
                        conn.Table<ForcedOffpeakDownloads>().Delete(item => item.Id == id);

                        var forceOffpeakDownload = new ForcedOffpeakDownloads()
                        {
                            Id = id
                        };

                        conn.Insert(forceOffpeakDownload);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddForcedOffpeakDownload: " + ex);
            }
        }

        /// <summary>
        /// Clears the flag; returns true even when the id was not flagged.
        /// </summary>
        public bool DeleteForcedOffpeakDownload(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<ForcedOffpeakDownloads>();
                        conn.Table<ForcedOffpeakDownloads>().Delete(item => item.Id == id);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteForcedOffpeakDownload: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Returns every flagged id, an empty list when none, and null when an exception was
        /// caught.
        /// </summary>
        public List<string> GetForcedOffpeakDownloads()
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<ForcedOffpeakDownloads>();
                        return conn.Table<ForcedOffpeakDownloads>().Select(item => item.Id).ToList();
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.GetForcedOffpeakDownloads: " + ex);
            }

            return null;
        }

        /// <summary>
        /// Same delete-then-insert pattern as AddForcedOffpeakDownload, but on the separate
        /// tracking table.
        /// </summary>
        public void AddForcedOffpeakDownloadToTrack(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<TrackForcedOffpeakDownloads>();

                        // Delete if exists
                        conn.Table<TrackForcedOffpeakDownloads>().Delete(item => item.Id == id);

                        var trackForceOffpeakDownload = new TrackForcedOffpeakDownloads()
                        {
                            Id = id
                        };

                        conn.Insert(trackForceOffpeakDownload);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddForcedOffpeakDownloadToTrack: " + ex);
            }
        }

        /// <summary>
        /// Removes an id from the tracking table; true means no exception occurred.
        /// </summary>
        public bool DeleteForcedOffpeakDownloadTrack(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<TrackForcedOffpeakDownloads>();
                        conn.Table<TrackForcedOffpeakDownloads>().Delete(item => item.Id == id);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteForcedOffpeakDownloadTrack: " + ex);
            }

            return false;
        }

        /// <summary>
        /// True when the id is in the tracking table; an exception yields false.
        /// </summary>
        public bool IsForcedOffpeakDownloadTrack(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<TrackForcedOffpeakDownloads>();

                        var res = conn.Table<TrackForcedOffpeakDownloads>().Any(item => item.Id == id);
                        return res;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.IsForcedOffpeakDownloadTrack: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Inserts a retry row with RetryCount 0 on first call and increments it on each later
        /// call. Example: three calls for one id leave RetryCount at 2, with LastRetry set to the
        /// time of the third call.
        /// </summary>
        public void AddDownloadRetry(string id)
        {
            // Null or empty ids are ignored before any lock or database work.
            if (String.IsNullOrEmpty(id))
                return;
            
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadsToRetry>();

                        var existingTrack = conn.Table<DownloadsToRetry>().FirstOrDefault(item => item.Id == id);

                        if (existingTrack != null)
                        {
                            existingTrack.RetryCount++;
                            existingTrack.LastRetry = DateTime.UtcNow;
                            conn.Update(existingTrack);
                        } 
                        else
                        {
                            var downloadRetry = new DownloadsToRetry()
                            {
                                Id = id,
                                LastRetry = DateTime.UtcNow,
                                RetryCount = 0
                            };

                            conn.Insert(downloadRetry);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddDownloadRetry: " + ex);
            }
        }

        /// <summary>
        /// Like AddDownloadRetry but never inserts; an id without a row is left untouched.
        /// </summary>
        public void IncrementDownloadRetry(string id)
        {
            if (String.IsNullOrEmpty(id))
                return;
            
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadsToRetry>();

                        var existingTrack = conn.Table<DownloadsToRetry>().FirstOrDefault(item => item.Id == id);

                        if (existingTrack != null)
                        {
                            // RetryCount and LastRetry change together, so LastRetry always marks
                            // the most recent increment.
                            existingTrack.RetryCount++;
                            existingTrack.LastRetry = DateTime.UtcNow;
                            conn.Update(existingTrack);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddDownloadRetry: " + ex);
            }
        }

        /// <summary>
        /// Returns every retry row with its count and last retry time; an empty table gives an
        /// empty list, an exception gives null.
        /// </summary>
        public List<DownloadsToRetry> GetRetryDownloads()
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadsToRetry>();

                        return conn.Table<DownloadsToRetry>().ToList();
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.GetRetryDownloads: " + ex);
            }

            return null;
        }

        /// <summary>
        /// Removes the retry row for a non-empty id; a null or empty id returns false without
        /// touching the database.
        /// </summary>
        public bool DeleteDownloadRetry(string id)
        {
            if (String.IsNullOrEmpty(id))
                return false;

            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadsToRetry>();
                        conn.Table<DownloadsToRetry>().Delete(item => item.Id == id);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteDownloadRetry: " + ex);
            }

            return false;
        }

        /// <summary>
        /// True when a retry row exists; null or empty ids and exceptions both give false.
        /// </summary>
        public bool DownloadRetryExist(string id)
        {
            if (String.IsNullOrEmpty(id))
                return false;
            
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<DownloadsToRetry>();

                        var res = conn.Table<DownloadsToRetry>().Any(item => item.Id == id);
                        return res;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DownloadRetryExist: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Marks an id as a manual download outside off-peak; delete then insert keeps one row per
        /// id.
        /// </summary>
        public void AddManualDownloadOutsideOffpeak(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<ManualDownloadsOutsideOffpeak>();

                        // Delete if exists
                        conn.Table<ManualDownloadsOutsideOffpeak>().Delete(item => item.Id == id);

                        var manualDownloadOutsideOffpeak = new ManualDownloadsOutsideOffpeak()
                        {
                            Id = id
                        };

                        conn.Insert(manualDownloadOutsideOffpeak);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddManualDownloadOutsideOffpeak: " + ex);
            }
        }

        /// <summary>
        /// Clears the manual marker; true means no exception, even if nothing was removed.
        /// </summary>
        public bool DeleteManualDownloadOutsideOffpeak(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<ManualDownloadsOutsideOffpeak>();
                        conn.Table<ManualDownloadsOutsideOffpeak>().Delete(item => item.Id == id);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteManualDownloadOutsideOffpeak: " + ex);
            }

            return false;
        }

        /// <summary>
        /// True when the manual marker exists; an exception is logged and reported as false.
        /// </summary>
        public bool IsManualDownloadOutsideOffpeak(string id)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<ManualDownloadsOutsideOffpeak>();

                        var res = conn.Table<ManualDownloadsOutsideOffpeak>().Any(item => item.Id == id);
                        return res;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.IsManualDownloadOutsideOffpeak: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Caches both thumbnail images under one path key, replacing any earlier entry for that
        /// path; either array may be null.
        /// </summary>
        public void AddLibraryItemThumbnails(string path, byte[] small, byte[] large)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<LibraryItemThumbnails>();

                        //Delete if exists
                        conn.Table<LibraryItemThumbnails>().Delete(item => item.Path == path);

                        var thumbnail = new LibraryItemThumbnails
                        {
                            Path = path,
                            Small = small,
                            Large = large
                        };

                        conn.Insert(thumbnail);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.AddLibraryItemThumbnails: " + ex);
            }
        }

        /// <summary>
        /// Returns the cached entry for an exact path match, or null when there is none or an
        /// exception was caught.
        /// </summary>
        public LibraryItemThumbnails GetLibraryItemThumbnails(string path)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<LibraryItemThumbnails>();

                        return conn.Table<LibraryItemThumbnails>().FirstOrDefault(item => item.Path == path);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.GetLibraryItemThumbnails: " + ex);
            }

            return null;
        }

        /// <summary>
        /// Removes cached thumbnails by exact path; callers pass the full local path, the same key
        /// DownloadAndStoreLibraryItemThumbnails stores.
        /// </summary>
        public bool DeleteLibraryItemThumbnails(string path)
        {
            try
            {
                lock (databaseSync)
                {
                    using (var conn = new SQLiteConnection(databasePath, true))
                    {
                        conn.CreateTable<LibraryItemThumbnails>();
                        conn.Table<LibraryItemThumbnails>().Delete(item => item.Path == path);
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DeleteLibraryItemThumbnails: " + ex);
            }

            return false;
        }

        /// <summary>
        /// Fire-and-forget: as async void it cannot be awaited, so callers do not learn when the
        /// images are stored, and failures only reach the log through the catch below.
        /// </summary>
        public async void DownloadAndStoreLibraryItemThumbnails(LibraryItem item)
        {
            try
            {
                // The two fetches run one after the other from the same URL; ConfigureAwait(false)
                // lets the rest run on a pool thread, which is fine because the database write
                // takes the lock.
                var smallThumb = await libraryImageClient.GetSmallImageFromUrlAsync(item.ThumbnailUrl).ConfigureAwait(false);
                var largeThumb = await libraryImageClient.GetLargeImageFromUrlAsync(item.ThumbnailUrl).ConfigureAwait(false);

                // Stores an entry when at least one size arrived, keyed by the item's full local
                // path; with both null nothing is written and any older entry is kept.
                if (smallThumb != null || largeThumb != null)
                    AddLibraryItemThumbnails(item.LocalFilePath, smallThumb, largeThumb);
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: SQLiteDatabaseManager.DownloadAndStoreLibraryItemThumbnails: " + ex);
            }

        }
    }
}
