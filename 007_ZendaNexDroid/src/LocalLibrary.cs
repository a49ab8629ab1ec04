/*
 * Keeps a local library of downloaded MP4 recordings in step with an SQLite database. It scans the
 * downloader's storage folders for .mp4 files and reads each file's MP4 tag with TagLib. Only
 * files whose PLVF freeform box equals "1" become LibraryItem objects. During a scan, files that
 * fail that check or cannot be parsed are deleted from disk unless their file name is still known
 * to the download session, so a download in progress survives the scan. Metadata reading fills in
 * title, duration, quality, chapters, subtitles and thumbnails, and thumbnails stored in the
 * database under the file path then override the embedded picture. Most other members pass
 * straight through to the SQLiteDatabaseManager created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using AndroidX.Work;
using TagLib;
using Com.Ralbevex.Fetch2;
using ZendaNex.Droid;
using System.Globalization;
using System.Reflection;
using Android.Provider;
using AndroidX.DocumentFile.Provider;
using Android.Util;
using Android.Text.Format;
using Java.IO;
using Android.Graphics;
using ZendaNex.Model;
using Microsoft.Extensions.DependencyInjection;
using Android.App;
using File = System.IO.File;
using Path = System.IO.Path;

namespace ZendaNex.Droid
{
    public class LocalLibrary : ILocalLibrary
    {
        /// <summary>
        /// Single database gateway created per LocalLibrary instance; every persistence call in
        /// this class goes through it.
        /// </summary>
        SQLiteDatabaseManager databaseManager;
        /// <summary>
        /// Database file lives in the app's private files directory, so it is removed with the
        /// app's data and needs no storage permission.
        /// </summary>
        public static string DatabasePath {
            get {
                return Path.Combine(AppLaunchHelper.AppContext.FilesDir.AbsolutePath, "zendanex.db");
            }
        }

        /// <summary>
        /// Folder path under the same private files directory as the database; it is built on each
        /// access and nothing here creates the folder.
        /// </summary>
        public static string LinksPath {
            get {
                return Path.Combine(AppLaunchHelper.AppContext.FilesDir.AbsolutePath, "links");
            }
        }

        public LocalLibrary()
        {
            // ActivatorUtilities resolves the manager's other constructor parameters from
            // Host.Services and passes DatabasePath as the explicit string argument, so
            // Host.Services must be initialised before any LocalLibrary is constructed.
            this.databaseManager = ActivatorUtilities.CreateInstance<SQLiteDatabaseManager>(Host.Services, DatabasePath);
        }

        /// <summary>
        /// Raised only by DeleteMediaItem, after the database row has been removed, with the
        /// deleted item as the argument.
        /// </summary>
        public event EventHandler<LibraryItem> ItemDeleted;

        public string GetDatabasePath()
        {
            return LocalLibrary.DatabasePath;
        }

        public string GetLinkForMediaItem(LibraryItem item)
        {
            return null;
        }

        public bool CanReadRecordingMetadata(string localFilePath)
        {
            // Stays false unless the tag check completes, so an unreadable file, a missing tag or
            // any exception all report "not a recording".
            bool isRecording = false;

            try
            {
                using (var tagLibFile = TagLib.File.Create(localFilePath))
                {
                    // The cast gives null when the file has no MP4 tag; isRecording then throws,
                    // and the catch below turns that into false.
                    var tag = tagLibFile.GetTag(TagTypes.Apple) as TagLib.Mpeg4.AppleTag;

                    isRecording = this.isRecording(tag);
                }
            }
            catch(Exception e)
            {
                Logger.Log($"ERROR: LocalLibrary.CanReadRecordingMetadata: {e}, localFilePath='{localFilePath}'");
            }

            return isRecording;
        }

        public bool CreateCloudItemId(string id)
        {
            return databaseManager.CreateCloudItemId(id);
        }
        
        public bool CreateCloudItemIds(IEnumerable<string> ids)
        {
            return databaseManager.CreateCloudItemIds(ids);
        }
        
        /// <summary>
        /// The create flag is forwarded unchanged; whether a missing id gets a new row is decided
        /// by the database manager.
        /// </summary>
        public bool SetBookMarkTimeForCloudId(string id, double bookmarkTime, bool create = true)
        {
            return databaseManager.SetBookMarkTimeForCloudId(id, bookmarkTime, create);
        }
        
        public double GetBookMarkTimeForCloudId(string id)
        {
            return databaseManager.GetBookmarkTimeForCloudId(id);
        }

        public double GetBookMarkTimeForHomeId(string id)
        {
            return databaseManager.GetBookMarkTimeForHomeId(id);
        }

        /// <summary>
        /// Creates a media item in the database, containing it's metadata
        /// </summary>
        /// <param name="libraryItem">Library item.</param>
        public bool CreateMediaItem(LibraryItem libraryItem, bool updateMetadata)
        {
            try
            {
                // Parsing the file here doubles as the validity check: a file TagLib cannot open
                // throws and is deleted by the catch below.
                using(var tagLibFile = TagLib.File.Create(libraryItem.LocalFilePath))
                {
                    var tag = tagLibFile.GetTag(TagTypes.Apple) as TagLib.Mpeg4.AppleTag;

                    // A readable file without the PLVF flag falls through to return false and,
                    // unlike the exception path, is left on disk.
                    if (isRecording(tag))
                    {
                        if (updateMetadata)
                        {
                            // Metadata is read before the database thumbnails are applied, so
                            // stored thumbnails override the embedded picture rather than the
                            // reverse.
                            fetchMetadata(tagLibFile, libraryItem, libraryItem.LocalFilePath);
                            updateLibraryItemThumbnailsFromDB(libraryItem);
                        }

                        // The full set of downloader paths is handed to the manager alongside the
                        // item, the same as in every other call that writes items to the database.
                        return databaseManager.CreateMediaItem(libraryItem, ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All));
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the try block, including one thrown by the database insert,
                // leads to the file being deleted.
                Logger.Log("WARNING: LocalLibrary.CreateMediaItem: " + libraryItem.LocalFilePath + " is not a OBDAVIA recording with valid PLVF flag. DELETING: " + e.Message);

                try {
                    // Deletion failures are only logged, so the method still returns false whether
                    // or not the file is gone.
                    File.Delete(libraryItem.LocalFilePath);
                }
                catch(Exception e2) {
                    Logger.Log("WARNING: LocalLibrary.CreateMediaItem: Unable to delete " + libraryItem.LocalFilePath + ": " + e2);
                }
            }

            return false;
        }

        public bool DeleteCloudItemId(string id)
        {
            // Notification rows for the id are removed before the id itself; their results are
            // ignored, and only the id deletion decides the return value.
            databaseManager.DeleteDownloadProgressNotification(id);
            databaseManager.DeleteCloudItemNotification(id);

            return databaseManager.DeleteCloudItemId(id);
        }

        public bool DeleteMediaItem(LibraryItem libraryItem, bool deleteFromDisk = false)
        {
            // A null item returns before ItemDeleted is raised, so subscribers never receive null.
            if(libraryItem == null){
                Logger.Log("ERROR: LocalLibrary.DeleteMediaItem: libraryItem is null");
                return false;	
            }

            try {
                // Disk removal is attempted only when asked and the video file still exists;
                // otherwise the else branch just logs, and the database row is still removed
                // below.
                if (deleteFromDisk && !string.IsNullOrEmpty(libraryItem.LocalFilePath) && File.Exists(libraryItem.LocalFilePath)) {
                    // Side files exist only on Android TV, because fetchMetadata writes the PNG
                    // thumbnail and the .vtt subtitles next to the video only there.
                    if (DeviceHelper.IsAndroidTV) {
                        // Delete Thumbnail / Subtitle from disk
                        var thumb = libraryItem.ThumbnailLocalPath;
                        // Each side-file deletion has its own empty catch, so a locked thumbnail
                        // or subtitle never stops the video deletion.
                        if (!string.IsNullOrWhiteSpace(thumb)) {
                            try {
                                FileInfo file = new FileInfo(thumb);

                                if (file != null && file.Exists) {
                                    file.Delete();
                                }
                            }
                            catch { }
                        }

                        var subs = libraryItem.Subtitles;
                        if (subs != null && subs.Any()) {
                            foreach (var sub in subs) {
                                try {
                                    string name = sub.LocalPath;
                                    if (!string.IsNullOrWhiteSpace(name)) {
                                        FileInfo file = new FileInfo(name);

                                        if (file != null && file.Exists) {
                                            file.Delete();
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }

                    // Delete video from disk
                    try {
                        // Deleting through DocumentFile and then removing the MediaStore row keyed
                        // by the absolute path stops media browsers from still listing the file.
                        using (var appFile = new Java.IO.File(libraryItem.LocalFilePath)) {
                            var documentFile = DocumentFile.FromFile(appFile);

                            // The MediaStore row is removed only when DocumentFile reports a
                            // successful delete, so a failed delete leaves the index entry in
                            // place.
                            if (documentFile.Exists() && documentFile.Delete()) {
                                string where = MediaStore.MediaColumns.Data + "=?";
                                string[] selectionArgs = new string[] { appFile.AbsolutePath };

                                AppLaunchHelper.AppContext.ContentResolver.Delete(MediaStore.Files.GetContentUri("external"), where, selectionArgs);
                            }
                        }
                    }
                    catch(Exception e) {
                        Logger.Log($"ERROR: LocalLibrary.DeleteMediaItem: failed to delete from contentResolver: {e}");
                    }

					// A second plain delete covers the case where the DocumentFile route threw or
					// did not remove the file. An exception here skips the database removal and
					// the event and returns false.
					if (File.Exists(libraryItem.LocalFilePath)) {
						File.Delete(libraryItem.LocalFilePath);
					}

                    Logger.Log("INFO: LocalLibrary.DeleteMediaItem: success: " + libraryItem.LocalFilePath);
                }
                else {
                    Logger.Log("WARNING: LocalLibrary.DeleteMediaItem: deleteFromDisk: " + deleteFromDisk + " LocalFilePath: " + libraryItem.LocalFilePath + " File Exist: " + File.Exists(libraryItem.LocalFilePath));
                }

                // The database row is removed and subscribers are notified even when nothing was
                // deleted from disk.
                var result = databaseManager.DeleteMediaItem(libraryItem);
                ItemDeleted?.Invoke(this, libraryItem);

                return result;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: LocalLibrary.DeleteMediaItem: " + e);
                return false;
            }
        }

        /// <summary>
        /// Returns the entries of existing that no longer match any .mp4 path found under the
        /// download folders, meaning files that have vanished from disk.
        /// </summary>
        public List<string> GetDeletedMediaItems(List<string> existing)
        {
            try
            {
                List<string> localItems = new List<string>();

                var downloadPaths = ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All);

                string namePattern = "*.mp4";

                //folder to search. 
                foreach (var downloadPath in downloadPaths)
                {
                    if (Directory.Exists(downloadPath))
                    {
                        // No SearchOption is passed here, unlike GetMediaItems, so the scan depth
                        // is whatever FileHelper.GetFiles uses by default.
                        var files = FileHelper.GetFiles(downloadPath, namePattern);

                        localItems.AddRange(files);
                    }
                }
                
                // Except compares full path strings and drops duplicates. Example: existing
                // ["/a/1.mp4", "/a/2.mp4"] with only "/a/1.mp4" on disk gives ["/a/2.mp4"].
                return existing.Except(localItems).ToList();
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: LocalLibrary.GetDeletedMediaItems: " + e);
            }

            // Null means the scan failed, for example when existing is null; callers must tell
            // that apart from an empty list, which means nothing was deleted.
            return null;
        }

        /// <summary>
        /// Gets media items
        /// </summary>
        /// <returns>List of media items</returns>
        public List<LibraryItem> GetMediaItems()
        {
            // Items already added before an exception are still returned, so a failure partway
            // through yields a partial list and skips the database sync.
            List<LibraryItem> libraryItems = new List<LibraryItem>();

            try
            {
                var downloadPaths = ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All);

                string namePattern = "*.mp4";

                //folder to search. 
                foreach (var downloadPath in downloadPaths)
                {
                    if (Directory.Exists(downloadPath))
                    {
                        // Scanning all subdirectories picks up recordings stored in nested folders
                        // of every storage path.
                        string[] files = FileHelper.GetFiles(downloadPath, namePattern, SearchOption.AllDirectories);

                        if (files.Any())
                        {
                            foreach (var file in files)
                            {
                                // Building an item can delete the file as a side effect when it is
                                // not a valid recording and is not in the download session.
                                var itemTest = libraryItemFromFile(file);

                                if (itemTest != null) {
                                    libraryItems.Add(itemTest);
                                }
                            }
                        }
                    }
                }

                // The scanned list is handed to the database manager together with the storage
                // paths; the list itself is returned as scanned.
                databaseManager.UpdateLibraryItemsDatabase(libraryItems, ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All));
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: LocalLibrary.GetMediaItems: " + e);
            }

            return libraryItems;
        }

        public List<string> GetStoragePaths(StoragePathsType pathsType)
        {
            // Unlike the other calls, this one passes save: true to the downloader, so only this
            // method can persist the storage path list.
            return ItemDownloader.GetDownloaderPaths(save: true, storagePathsType: pathsType);
        }

        /// <summary>
        /// Gets new media items.
        /// </summary>
        /// <returns>The new media items.</returns>
        public List<LibraryItem> GetNewMediaItems(List<string> existing)
        {
            var libraryItems = new List<LibraryItem>();

            // Files whose exact path is already in existing are skipped, and the new items are
            // then updated from the database before being returned.
            queryApplicationLibraryForNewMediaItems(libraryItems, existing);
            databaseManager.UpdateItemsFromDatabase(libraryItems, ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All));

            return libraryItems;
        }

        public List<string> GetStoredCloudItemIds()
        {
            return databaseManager.GetStoredCloudItemIds();
        }

        public bool IsItemAddedForDownload(string id)
        {
            return databaseManager.IsCloudItemIdStored(id);
        }

        public bool UpdateMediaItem(LibraryItem libraryItem, bool createIfNotExisting)
        {
            return databaseManager.UpdateMediaItem(libraryItem, createIfNotExisting, ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All));
        }

        public bool UpdateHomeItem(LibraryItem homeItem, bool createIfNotExisting)
        {
            return databaseManager.UpdateHomeItem(homeItem, createIfNotExisting);
        }

        /// <summary>
        /// Turns one .mp4 path into a LibraryItem, or returns null. Either way a file that is not a
        /// valid recording and is not in the download session is deleted.
        /// </summary>
        private LibraryItem libraryItemFromFile(string file) {
            try
            {
			    // The inner catch handles TagLib and metadata failures; the outer catch only sees
			    // exceptions thrown by the inner catch's own File.Delete.
			    try
	            {
                    LibraryItem libraryItem;
	                using(var tagLibFile = TagLib.File.Create(file))
	                {
	                    var tag = tagLibFile.GetTag(TagTypes.Apple) as TagLib.Mpeg4.AppleTag;

	                    // Items built here are always marked AppLocal and keep the scanned path,
	                    // which is later used as the database key for thumbnails.
	                    if (isRecording(tag))
	                    {
                            libraryItem = new LibraryItem {
                                Storage = LibraryItemStorage.AppLocal,
                                LocalFilePath = file
                            };

	                        fetchMetadata(tagLibFile, libraryItem, file);
                            updateLibraryItemThumbnailsFromDB(libraryItem);

                            return libraryItem;
	                    }

                        // A parsed file without PLVF set to "1" is treated as incomplete: it is
                        // kept while the download session still lists its file name and deleted
                        // otherwise.
                        Logger.Log("WARNING: LocalLibrary.libraryItemFromFile: Potentially partial/broken content.");

                        // The lookup uses only the file name, not the folder, so two files with
                        // the same name in different storage paths share one answer.
                        if (!DownloadSessionMetadata.ContainsDownloadIdByPathName(Path.GetFileName(file))) {
                            File.Delete(file);

                            Logger.Log("WARNING: LocalLibrary.libraryItemFromFile: Content not in download queue. Deleting");
                        }
	                }
	            }
	            catch (Exception e)
	            {
                    // An unparsable file is likewise kept while its file name is in the download
                    // session, since a download in progress is expected to be unreadable.
                    if (!DownloadSessionMetadata.ContainsDownloadIdByPathName(Path.GetFileName(file))) {
                        Logger.Log("ERROR: LocalLibrary.libraryItemFromFile: Failed to load media file: " + file + ": " + e);
                        Logger.Log("WARNING: LocalLibrary.libraryItemFromFile: Content is not in download queue. Deleting");

                        File.Delete(file);
                    }
	            }
            }
            catch(Exception e) {
                Logger.Log("ERROR: LocalLibrary.libraryItemFromFile: " + e.Message);
            }

            return null;
		}

        /// <summary>
        /// Throws NullReferenceException when the tag is null; callers depend on their catch blocks
        /// to treat that as not a recording.
        /// </summary>
        private bool isRecording(TagLib.Mpeg4.AppleTag tag) {
            // There are other supported format, but we are only using this flag
            return tag.GetDashBox("com.apple.iTunes", "PLVF") == "1";
        }

        /// <summary>
        /// Fills a LibraryItem from an open TagLib file. Each block that may fail has its own
        /// try/catch, so one bad field does not stop the rest; only the tag reads outside those
        /// blocks can abort the whole call.
        /// </summary>
        private void fetchMetadata(TagLib.File tagLibFile, LibraryItem libraryItem, string path)
                {
                    if (libraryItem != null)
                    {
                        //Disk information
                        try {
                            // The current on-disk size is recorded as the expected length, so a
                            // scanned file always matches its own size.
                            libraryItem.ExpectedFileLength = new FileInfo(path).Length;
                        }
                        catch(Exception e) {
                            Logger.Log("ERROR: LocalLibrary.fetchMetadata(ExpectedFileLength): " + e.Message);
                        }

                        var tag = tagLibFile.GetTag(TagTypes.Apple) as TagLib.Mpeg4.AppleTag;
                        libraryItem.Title = tag.Title;

                        libraryItem.IsLocal = true;

                        if (tag.Pictures.Length > 0)
                        {
                            // Both flags are set whenever a picture exists, even when the data
                            // fields below keep values that were already there.
                            libraryItem.IsSmallThumbnailFetched = libraryItem.IsLargeThumbnailFetched = true;

                            if (libraryItem.SmallThumbnailData == null) {
                                // The same first embedded picture fills both sizes, and only if no
                                // data was set earlier, so preset thumbnails are never overwritten
                                // here.
                                libraryItem.SmallThumbnailData = tag.Pictures[0].Data.Data;
                            }

                            if (libraryItem.LargeThumbnailData == null) {
                                libraryItem.LargeThumbnailData = tag.Pictures[0].Data.Data;
                            }
                        }
                        else
                        {
                            Logger.Log("WARNING: LocalLibrary.fetchMetadata: There is no thumbnail available: Title=" + libraryItem.Title);
                        }

                        // Duration is cut to whole seconds before converting to milliseconds: 93.7
                        // s becomes 93 and then 93000 ms.
                        libraryItem.Duration = ((int)tagLibFile.Properties.Duration.TotalSeconds) * 1000; //ms
                        libraryItem.Description = tag.Comment;
                        try {
                            // Quality is chosen by width alone: 1920 or more is FHD, 1280 to 1919
                            // is HD, and anything narrower (for example 720) is SD.
                            if (tagLibFile.Properties.VideoWidth >= 1920) {
                                    libraryItem.Quality = (int)VideoQuality.FHD;
                            }
                            else if (tagLibFile.Properties.VideoWidth >= 1280) {
                                libraryItem.Quality = (int)VideoQuality.HD;
                            }
                            else {
                                libraryItem.Quality = (int)VideoQuality.SD;
                            }
                        }
                        catch(Exception e) {
                            Logger.Log("ERROR: LocalLibrary.fetchMetadata (Fetching Quality): " + e.Message);
                        }

                        try {
                            // Text from every matching comment box is joined with no separator; a
                            // nonblank result replaces the Description taken from tag.Comment
                            // above.
                            var comment = tag.DataBoxes(new TagLib.ByteVector[] { "cmt" });
                            var commentText = string.Empty;
                            if (comment != null && comment.Any()) {
                                foreach (var item in comment) {
                                    commentText += item?.Text;
                                }
                            }
                            commentText = commentText.Trim();
                            if (!string.IsNullOrWhiteSpace(commentText)) {
                                libraryItem.Description = commentText;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Log("ERROR: LocalLibrary.fetchMetadata (Fetching comment): " + e.Message);
                        }

                        // The freeform boxes read below come back as strings, or null when a box
                        // is absent, and are stored as-is without validation.
                        libraryItem.AirDate = tag.GetDashBox("com.apple.iTunes", "AirDate");

                        var properties = tag.GetDashBox("com.apple.iTunes", "Properties");
                        if (!String.IsNullOrEmpty(properties))
                        {
                            // ReleaseYear is extracted from the Properties box by
                            // StringTools.GetValueFromBase64XmlBody and is left unchanged when
                            // that box is empty.
                            libraryItem.ReleaseYear = StringTools.GetValueFromBase64XmlBody(properties, "ReleaseYear");
                        }

                        libraryItem.BrowsePath = tag.GetDashBox("com.apple.iTunes", "Browsepath");

                        string recordedString = tag.GetDashBox("com.apple.iTunes", "RecordingTimestamp");
                        if (recordedString != null)
                        {
                            DateTime recorded;
                            // TryParse uses the current culture; on failure Recorded keeps its
                            // previous value instead of being cleared.
                            if(DateTime.TryParse(recordedString, out recorded))
                            {
                                libraryItem.Recorded = recorded;
                            }
                        }

                        //Chapters
                        var hasChapter = tag.GetDashBox("com.apple.iTunes", "HasChapters");
                        if (!String.IsNullOrEmpty(hasChapter))
                        {
                            // Chapters are read only when the flag box is exactly "1"; any other
                            // value leaves HasChapters and Chapters untouched.
                            if (hasChapter == "1")
                            {
                                libraryItem.HasChapters = true;
                                libraryItem.Chapters = fetchChapters(tagLibFile);
                            }
                        }

                        //Subtitles
                        var subLanguages = tag.GetDashBox("com.apple.iTunes", "SubsLanguages");

                        if (!String.IsNullOrEmpty(subLanguages))
                        {
                            // Empty entries are dropped but spaces are kept: "en,,sv" gives ["en",
                            // "sv"], while "en, sv" gives ["en", " sv"], and the second looks up a
                            // box named "SubsTrack_ sv".
                            string[] languages = subLanguages.Split(",", StringSplitOptions.RemoveEmptyEntries);

                            if (languages.Any())
                            {
                                libraryItem.HasSubtitles = true;
                                libraryItem.Subtitles = fetchSubtitles(languages, tag);
                            }
                        }

                        libraryItem.Series = fetchTextMetadata(tag, "tvsh")?.ToString(CultureInfo.InvariantCulture); 
                        // A missing season or episode box yields 0, so these fields become "0"
                        // rather than null, unlike Series.
                        libraryItem.Season = fetchNumericMetadata(tag, "tvsn").ToString(CultureInfo.InvariantCulture);
                        libraryItem.Episode = fetchNumericMetadata(tag, "tves").ToString(CultureInfo.InvariantCulture);

                        try {
                            if (DeviceHelper.IsAndroidTV) {
                                // Side files are named after the video and placed beside it:
                                // "/d/show.mp4" gets "/d/show.png" and "/d/show_en.vtt", the same
                                // paths DeleteMediaItem removes later.
                                using (var file = new Java.IO.File(libraryItem.LocalFilePath)) {
                                    if (file != null && file.Exists()) {
                                        string fileName = Path.GetFileNameWithoutExtension(file.Name);

                                        // Thumbnail
                                        if (libraryItem.LargeThumbnailData != null) {
                                            try {
                                                string thumbName = fileName + ".png";

                                                // ThumbnailLocalPath is set only when SaveThumbnail
                                                // reports that the file exists afterwards, so a
                                                // failed write leaves it unset.
                                                if (SaveThumbnail(libraryItem.LargeThumbnailData, thumbName, file.Parent)) {
                                                    libraryItem.ThumbnailLocalPath = Path.Combine(file.Parent, thumbName);
                                                }
                                            }
                                            catch(Exception e) {
                                                Logger.Log("ERROR: LocalLibrary.fetchMetadata (thumb): " + e.Message);
                                            }
                                        }

                                        // Subtitles
                                        if (libraryItem.HasSubtitles && libraryItem.Subtitles != null) {
                                            foreach (var sub in libraryItem.Subtitles) {
                                                try {
                                                    string subName = fileName + "_" + sub.Lang + ".vtt";

                                                    if (SaveSubtitle(sub.Data, subName, file.Parent)) {
                                                        sub.LocalPath = Path.Combine(file.Parent, subName);
                                                    }
                                                }
                                                catch(Exception e) {
                                                    Logger.Log("ERROR: LocalLibrary.fetchMetadata (subs): " + e.Message);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch(Exception e) {
                            Logger.Log("ERROR: LocalLibrary.fetchMetadata: " + e.Message);
                        }
                    }
                }

        /// <summary>
        /// Database thumbnails are keyed by LocalFilePath, so an item without a path is left
        /// unchanged.
        /// </summary>
        private void updateLibraryItemThumbnailsFromDB(LibraryItem libraryItem) {
            if (libraryItem == null || string.IsNullOrEmpty(libraryItem.LocalFilePath)) { return; }

            var t = GetLibraryItemThumbnails(libraryItem.LocalFilePath);

            // A stored record is used field by field; when it exists but both images are null,
            // nothing changes and no new thumbnail is generated.
            if(t != null) {
                if (t.Small != null) {
                    libraryItem.SmallThumbnailData = t.Small;
                    // The stored small image is assumed to be the pillarboxed version already,
                    // since this branch saves exactly that image as the small thumbnail.
                    libraryItem.SmallThumbnailDataExtendPillarbox = t.Small;
                    libraryItem.IsSmallThumbnailFetched = true;
                }

                if (t.Large != null) {
                    libraryItem.LargeThumbnailData = t.Large;
                    libraryItem.IsLargeThumbnailFetched = true;
                }
            }
            else {
                // If there isn't any thumbnails stored in the database, we are creating missing ones from the large thumbnail and storing it in the db
                if (libraryItem.LargeThumbnailData != null) {
		            ImageTools imageTools = new ImageTools();

		            // The pillarboxed small image is derived from the large thumbnail, and both
		            // are stored, so later loads of the same path take the database branch above.
		            var extendData = imageTools.MakeExtendPillarbox(libraryItem.LargeThumbnailData, 192, true);
		            if (extendData != null) {
                        libraryItem.IsSmallThumbnailFetched = true;
		                libraryItem.SmallThumbnailData = extendData;
		                libraryItem.SmallThumbnailDataExtendPillarbox = extendData;
	
                        AddLibraryItemThumbnails(libraryItem.LocalFilePath, extendData, libraryItem.LargeThumbnailData);
		            }
		        }
            }
        }

        /// <summary>
        /// Returns the first text decoded by the tag from the first matching box, falls back to the
        /// box's own Text when that is blank, and returns null when no box exists.
        /// </summary>
        private string fetchTextMetadata(TagLib.Mpeg4.AppleTag tag, string name)
        {
            ByteVector tagName = name;
            var dataBox = tag.DataBoxes(tagName)?.FirstOrDefault();
            if (dataBox != null)
            {
                var text = tag.GetText(dataBox.Data)?.FirstOrDefault();
                if (!string.IsNullOrWhiteSpace(text)) 
                {
                    return text;
                }
                else
                {
                    return dataBox.Text;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first matching box's data as an unsigned integer, or 0 when the box is
        /// missing, so 0 cannot be told apart from absent.
        /// </summary>
        private uint fetchNumericMetadata(TagLib.Mpeg4.AppleTag tag, string name)
        {
            ByteVector tagName = name;
            var dataBox = tag.DataBoxes(tagName)?.FirstOrDefault();
            if (dataBox != null)
            {
                return dataBox.Data.ToUInt();
            }
            return 0;
        }

        /// <summary>
        /// Builds one Subtitle per language that has a "SubsTrack_&lt;lang&gt;" freeform box.
        /// Languages without a box are skipped, so the list can be shorter than languages or empty.
        /// </summary>
        private List<Subtitle> fetchSubtitles(string[] languages, TagLib.Mpeg4.AppleTag tag)
                {
                    List<Subtitle> subtitles = new List<Subtitle>();
                    foreach (var lang in languages)
                    {
                        var result = tag.DataBoxes("com.apple.iTunes", "SubsTrack_" + lang);
                        if (result.Any())
                        {
                            var dataBox = result.FirstOrDefault();
                            if (dataBox != null)
                            {
                                Subtitle item = new Subtitle
                                {
                                    Data = dataBox.Data.ToArray(),
                                    Lang = lang,
                                };
                                subtitles.Add(item);
                            }
                        }
                    }
                    return subtitles;
                }

        /// <summary>
        /// Reads the chapter list box from the first user-data box that TagLib keeps in a private
        /// field. If reflection finds no such field, an empty list is returned.
        /// </summary>
        private List<Chapter> fetchChapters(TagLib.File tagLibFile)
                {
                    //read the non-public user data boxes via reflection
                    var property = tagLibFile.GetType().GetField("udta_boxes", BindingFlags.NonPublic | BindingFlags.Instance);
                    var udta_boxes = property?.GetValue(tagLibFile);

                    List<Chapter> result = new List<Chapter>();

                    if (udta_boxes != null)
                    {
                        var boxes = udta_boxes as List<TagLib.Mpeg4.IsoUserDataBox>;
                        var box = boxes.FirstOrDefault().GetChild((TagLib.ReadOnlyByteVector)"chpl");

                        if (box != null)
                        {
                            using (MemoryStream ms = new MemoryStream(box.Data.Data))
                            {
                                using (BinaryReader reader = new BinaryReader(ms))
                                {
                                    reader.ReadUInt32(); // version and flags

                                    reader.ReadUInt32(); // unknown 

                                    // The count is a single byte, so at most 255 chapters are
                                    // read.
                                    var count = reader.ReadByte();

                                    for (int i = 0; i < count; i++)
                                    {
                                        byte[] timestamp = reader.ReadBytes(8);
                                        // Stored timestamps are big-endian and BitConverter uses
                                        // the device's byte order, so the bytes are reversed
                                        // first; on a little-endian device this gives the stored
                                        // value.
                                        Array.Reverse(timestamp);
                                        // The raw value is divided by 10,000,000: a stored value
                                        // of 50,000,000 gives a StartTime of 5.0.
                                        var time = BitConverter.ToUInt64(timestamp, 0) / 10000000.0;

                                        var stringLength = reader.ReadByte();

                                        // Titles are length-prefixed by one byte, so each title is
                                        // at most 255 bytes of UTF-8.
                                        var title = System.Text.Encoding.UTF8.GetString(reader.ReadBytes(stringLength));

                                        result.Add(new Chapter()
                                        {
                                            StartTime = time,
                                            Type = title == "Video" ? ChapterType.Video : title == "Advertisement" ? ChapterType.Advertisement : ChapterType.Unknown,
                                        });
                                    }
                                    reader.Close();
                                }
                                ms.Close();
                            }
                        }
                    }
                    return result;
                }

        #region public methods, try catches excepted

        /// <summary>
        /// Queries the application library for new media items.
        /// </summary>
        /// <param name="libraryItems">Library items.</param>
        /// <param name="existing">Existing.</param>
        public void queryApplicationLibraryForNewMediaItems(List<LibraryItem> libraryItems, List<string> existing)
                {
                    try
                    {

                        var downloadPaths = ItemDownloader.GetDownloaderPaths(storagePathsType: StoragePathsType.All);
                        
                        string namePattern = "*.mp4";
 
                        //folder to search. 
                        foreach (var downloadPath in downloadPaths) {
                            if (Directory.Exists (downloadPath)) {
                                // Files are excluded by exact path match against existing, so the
                                // same file reached through a different path string counts as new.
                                var files = FileHelper.GetFiles (downloadPath, namePattern)?.Except (existing).ToArray ();

                                if (files.Any ()) {
                                    foreach (var file in files) {
                                        var libraryItem = libraryItemFromFile(file);

                                        if(libraryItem != null) {
                                            libraryItems.Add(libraryItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Log("ERROR: LocalLibrary.queryApplicationLibraryForNewMediaItems: " + e);
                    }
                }
        
        public void AddCloudItemNotification(string id, NotificationType notificationType)
        {
            databaseManager.AddCloudItemNotification(id,notificationType);
        }

        /// <summary>
        /// Batch form of AddCloudItemNotification; the whole list is passed to the manager in one
        /// call.
        /// </summary>
        public void AddCloudItemsNotification(IEnumerable<string> ids, NotificationType notificationType)
        {
            databaseManager.AddCloudItemsNotification(ids, notificationType);
        }

        public bool IsCloudItemNotificationAdded(string id, NotificationType notificationType)
        {
            return databaseManager.IsCloudItemNotificationAdded(id, notificationType);
        }

        public List<string> GetStoredCloudItemNotifications(NotificationType notificationType)
        {
            return databaseManager.GetStoredCloudItemNotifications(notificationType);
        }

        public void AddDownloadProgressNotification(string id)
        {
            databaseManager.AddDownloadProgressNotification(id);
        }

        public bool IsDownloadProgressNotificationAdded(string id)
        {
            return databaseManager.IsDownloadProgressNotificationAdded(id);
        }
        
        public bool DeleteDownloadProgressNotification(string id)
        {
            return databaseManager.DeleteDownloadProgressNotification(id);
        }

        public void AddForcedOffpeakDownload(string id)
        {
            databaseManager.AddForcedOffpeakDownload(id);
        }

        public bool DeleteForcedOffpeakDownload(string id)
        {
            return databaseManager.DeleteForcedOffpeakDownload(id);
        }

        public List<string> GetForcedOffpeakDownloads()
        {
            return databaseManager.GetForcedOffpeakDownloads();
        }

        public void AddForcedOffpeakDownloadToTrack(string id)
        {
            databaseManager.AddForcedOffpeakDownloadToTrack(id);
        }
        
        public bool DeleteForcedOffpeakDownloadTrack(string id)
        {
            return databaseManager.DeleteForcedOffpeakDownloadTrack(id);
        }
        
        public bool IsForcedOffpeakDownloadTrack(string id)
        {
            return databaseManager.IsForcedOffpeakDownloadTrack(id);
        }

        public void AddDownloadRetry(string id)
        {
            databaseManager.AddDownloadRetry(id);
        }

        public List<DownloadsToRetry> GetRetryDownloads()
        {
            return databaseManager.GetRetryDownloads();
        }

        public bool DeleteDownloadRetry(string id)
        {
            return databaseManager.DeleteDownloadRetry(id);
        }

        public bool DownloadRetryExist(string id)
        {
            return databaseManager.DownloadRetryExist(id);
        }

        public void IncrementDownloadRetry(string id)
        {
            databaseManager.IncrementDownloadRetry(id);
        }

        public void AddManualDownloadOutsideOffpeak(string id)
        {
            databaseManager.AddManualDownloadOutsideOffpeak(id);
        }

        public bool DeleteManualDownloadOutsideOffpeak(string id)
        {
            return databaseManager.DeleteManualDownloadOutsideOffpeak(id);
        }

        public bool IsManualDownloadOutsideOffpeak(string id)
        {
            return databaseManager.IsManualDownloadOutsideOffpeak(id);
        }

        /// <summary>
        /// Stores both images under the file path, which is the key that
        /// updateLibraryItemThumbnailsFromDB and GetLibraryItemThumbnails later look up.
        /// </summary>
        public void AddLibraryItemThumbnails(string path, byte[] small, byte[] large)
        {
            databaseManager.AddLibraryItemThumbnails(path, small, large);
        }

        public LibraryItemThumbnails GetLibraryItemThumbnails(string path)
        {
            return databaseManager.GetLibraryItemThumbnails(path);
        }

        public bool DeleteLibraryItemThumbnails(string path)
        {
            return databaseManager.DeleteLibraryItemThumbnails(path);
        }

        public void DownloadAndStoreLibraryItemThumbnails(LibraryItem item)
        {
            databaseManager.DownloadAndStoreLibraryItemThumbnails(item);
        }

        /// <summary>
        /// Writes raw subtitle bytes to path/fileName, but only when no file of the same length is
        /// already there. It returns whether the file exists afterwards, so keeping an existing
        /// file also counts as success.
        /// </summary>
        public bool SaveSubtitle(byte[] subtitleData, string fileName, string path) {
            try {
                if (subtitleData == null) {
                    // A null input is routed into the catch below, so the method logs and returns
                    // false instead of throwing.
                    throw new NullReferenceException(nameof(subtitleData));
                }

                bool createNewFile = false;
                // This call both removes a stale file and decides whether a new one must be
                // written; it must run before the write below.
                this.deleteThumbnailOrSubtitle(subtitleData, fileName, path, out createNewFile);

                string pathAndFilename = Path.Combine(path, fileName);

                if (!string.IsNullOrWhiteSpace(pathAndFilename)) {
                    if (createNewFile) {
                        using (FileStream fos = new FileStream(pathAndFilename, FileMode.Create)) {
                            fos.Write(subtitleData, 0, subtitleData.Length);
                        }
                    }

                    return System.IO.File.Exists(pathAndFilename);
                }
            } catch(Exception e) {
                Logger.Log("ERROR: LocalLibrary.SaveThumbnail: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Saves a thumbnail at path/thumbnailName and returns whether the file exists afterwards.
        /// Android TV gets the bytes unchanged; other devices get the image decoded, scaled to fit
        /// 480x320 and written as PNG.
        /// </summary>
        public bool SaveThumbnail(byte[] imageData, string thumbnailName, string path) {
            try {
                if (imageData == null) {
                    throw new NullReferenceException(nameof(imageData));
                }

                bool createNewFile = false;
                this.deleteThumbnailOrSubtitle(imageData, thumbnailName, path, out createNewFile);

                string pathAndFilename = Path.Combine(path, thumbnailName);

                if (!string.IsNullOrWhiteSpace(pathAndFilename)) {
                    if (createNewFile) {
                        // On Android TV no decoding happens, so the file holds exactly imageData,
                        // whatever its format, even though the name ends in .png.
                        if (DeviceHelper.IsAndroidTV) {
                            var fileInfo = new FileInfo(pathAndFilename);
                            fileInfo.Create();
                            using (FileOutputStream fos = new FileOutputStream(fileInfo.FullName)) {
                                fos.Write(imageData, 0, imageData.Length);
                            }
                        }
                        else {
                            using (MemoryStream ms = new MemoryStream(imageData)) {
                                using (Bitmap bitmap = BitmapFactory.DecodeStream(ms)) {
                                    // Bytes that BitmapFactory cannot decode give null, which is
                                    // turned into an exception so the method logs and returns
                                    // false.
                                    if (bitmap == null) {
                                        throw new NullReferenceException("bitmap");
                                    }

                                    // resizeBitmap can return the same instance, for example when
                                    // scaling fails, so the finally block disposes only a distinct
                                    // result; the using block still disposes the original.
                                    Bitmap resized = this.resizeBitmap(bitmap, 480, 320);

                                    try {
                                        using (FileStream fos = new FileStream(pathAndFilename, FileMode.Create)) {
                                            // PNG is lossless, so the quality argument of 100 has
                                            // no effect on the output.
                                            resized.Compress(Bitmap.CompressFormat.Png, 100, fos);
                                        }
                                    }
                                    finally {
                                        if (resized != bitmap) {
                                            resized.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return System.IO.File.Exists(pathAndFilename);
                }
                else {
                    Logger.Log("WARNING: LocalLibrary.SaveThumbnail: The thumbnail path is null/empty");
                }
            }
            catch (Exception e) {
                Logger.Log("ERROR: LocalLibrary.SaveThumbnail: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Decides whether a file must be (re)written: true when the file is missing, when its
        /// length differs from the data, or when checking throws. A same-length file with different
        /// content counts as current and is kept.
        /// </summary>
        private void deleteThumbnailOrSubtitle(byte[] data, string fileName, string path, out bool createNewFile) {
            createNewFile = false;

            try {
                FileInfo file = new FileInfo(Path.Combine(path, fileName));

                if (file != null && file.Exists) {
                    // Example: an existing 2048-byte file and 2048 new bytes leave the file alone;
                    // 2050 new bytes delete it and request a rewrite.
                    if (file.Length != data.Length) {
                        Logger.Log("WARNING: LocalLibrary.deleteThumbnailOrSubtitle: The '" + fileName + "' exists but the byte data is different (will be recreated)");

                        file.Delete();
                        createNewFile = true;
                    }
                }
                else {
                    Logger.Log("INFO: LocalLibrary.deleteThumbnailOrSubtitle: The '" + fileName + "' doesn't exist (will be created)");

                    createNewFile = true;
                }
            }
            catch(Exception e) {
                Logger.Log("ERROR: LocalLibrary.deleteThumbnailOrSubtitle: " + e.Message + ", the file '" + fileName + "' will be recreated");

                createNewFile = true;
            }
        }

        /// <summary>
        /// Scales the image to the largest size that fits in maxWidth x maxHeight while keeping its
        /// aspect ratio; smaller images are scaled up as well.
        /// </summary>
        private Bitmap resizeBitmap(Bitmap image, int maxWidth, int maxHeight)
        {
            // A zero or negative bound skips scaling and returns the original bitmap unchanged.
            if (maxHeight > 0 && maxWidth > 0)
            {
                try
                {
                    int originalWidth = image.Width;
                    int originalHeight = image.Height;

                    float ratioBitMap = (float)originalWidth / (float)originalHeight;
                    float ratioMax = (float)maxWidth / (float)maxHeight;

                    int finalWidth = maxWidth;
                    int finalHeight = maxHeight;

                    // A bitmap narrower than the box ratio is limited by height. Example:
                    // 1000x2000 has ratio 0.5 against 1.5, so width = 320 * 0.5 = 160, giving
                    // 160x320.
                    if (ratioMax > ratioBitMap)
                    {
                        finalWidth = (int)(maxHeight * ratioBitMap);
                    }
                    else
                    {
                        // Otherwise width is the limit. Example: 1920x1080 has ratio 1.78, not
                        // below 1.5, so height = 480 / 1.78 = 270, giving 480x270.
                        finalHeight = (int)(maxWidth / ratioBitMap);
                    }

                    return Bitmap.CreateScaledBitmap(image, finalWidth, finalHeight, true);
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: LocalLibrary.resizeBitmap: " + e.Message);
                }
            }

            // Reached when the bounds are not positive or scaling threw; callers get the input
            // bitmap itself, not a copy.
            return image;
        }
        #endregion
    }
}
