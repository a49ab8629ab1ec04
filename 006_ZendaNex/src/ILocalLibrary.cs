using System;
using System.Collections.Generic;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The recordings kept on this device and the local records about downloads (the platform
    /// implements it over its file system and the app's database).
    /// </summary>
    public interface ILocalLibrary
    {
        event EventHandler<LibraryItem> ItemDeleted;

        List<string> GetStoragePaths(StoragePathsType pathsType = StoragePathsType.All);
        bool CanReadRecordingMetadata(string localFilePath);
        bool SaveThumbnail(byte[] imageData, string thumbnailName, string path);
        bool SaveSubtitle(byte[] subtitleData, string fileName, string path);
        LibraryItemThumbnails GetLibraryItemThumbnails(string path);

        List<LibraryItem> GetMediaItems();
        List<LibraryItem> GetNewMediaItems(List<string> existing);
        List<string> GetDeletedMediaItems(List<string> existing);
        bool CreateMediaItem(LibraryItem libraryItem, bool updateMetadata);
        bool UpdateMediaItem(LibraryItem libraryItem, bool createIfNotExisting);
        bool DeleteMediaItem(LibraryItem libraryItem, bool deleteFromDisk = false);
        string GetLinkForMediaItem(LibraryItem item);
        bool UpdateHomeItem(LibraryItem homeItem, bool createIfNotExisting);

        bool CreateCloudItemId(string id);
        bool CreateCloudItemIds(IEnumerable<string> ids);
        bool DeleteCloudItemId(string id);
        List<string> GetStoredCloudItemIds();
        bool SetBookMarkTimeForCloudId(string id, double bookmarkTime, bool create = true);
        double GetBookMarkTimeForCloudId(string id);
        double GetBookMarkTimeForHomeId(string id);

        void AddCloudItemNotification(string id, NotificationType notificationType);
        void AddCloudItemsNotification(IEnumerable<string> ids, NotificationType notificationType);
        bool IsCloudItemNotificationAdded(string id, NotificationType notificationType);
        List<string> GetStoredCloudItemNotifications(NotificationType notificationType);

        void AddDownloadProgressNotification(string id);
        bool IsDownloadProgressNotificationAdded(string id);
        bool DeleteDownloadProgressNotification(string id);

        bool IsItemAddedForDownload(string id);
        void AddDownloadRetry(string id);
        void IncrementDownloadRetry(string id);
        bool DownloadRetryExist(string id);
        bool DeleteDownloadRetry(string id);
        List<DownloadsToRetry> GetRetryDownloads();

        void AddForcedOffpeakDownload(string id);
        bool DeleteForcedOffpeakDownload(string id);
        List<string> GetForcedOffpeakDownloads();
        void AddForcedOffpeakDownloadToTrack(string id);
        bool IsForcedOffpeakDownloadTrack(string id);
        bool DeleteForcedOffpeakDownloadTrack(string id);

        void AddManualDownloadOutsideOffpeak(string id);
        bool IsManualDownloadOutsideOffpeak(string id);
        bool DeleteManualDownloadOutsideOffpeak(string id);
    }
}
