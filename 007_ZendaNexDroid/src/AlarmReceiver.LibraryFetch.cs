using System;
using System.Linq;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex.Droid
{
    public partial class AlarmReceiver
    {
        // The fetch the alarm runs when the Forms application is not running. It reads the cloud
        // library as the library's poll does: with auto-download on over Wi-Fi, recordings whose IDs
        // are not stored yet are downloaded; otherwise each new recording is told once as a local
        // notification. Recordings older than two days are only marked as known, and nothing is
        // done until the app has provisioned the stores for the signed-in account.
        async Task fetchAsync()
        {
            var email = accountService.UserInfo?.Email;
            if (!accountService.SignedIn || string.IsNullOrEmpty(email) ||
                reachabilityService.InternetConnectionStatus == NetworkStatus.NotReachable)
            {
                Logger.Log("INFO: AlarmReceiver.fetchAsync: not signed in or offline");
                return;
            }

            var library = await libraryClient.GetAsync().ConfigureAwait(false);
            var cloudItems = library?.Entries;
            if (cloudItems == null)
            {
                Logger.Log("WARNING: AlarmReceiver.fetchAsync: no library");
                return;
            }

            var cloudItemIDs = cloudItems.Select(item => item.ID).ToList();
            var oldestRelevantDateTime = DateTime.UtcNow.Subtract(TimeSpan.FromDays(2));
            bool autoDownload = userStoreService.GetAutoDownload() &&
                reachabilityService.InternetConnectionStatus == NetworkStatus.ReachableViaWiFiNetwork;

            if (autoDownload && userStoreService.GetAutoDownloadDBCreated(email))
            {
                var storedCloudItemIds = getStoredCloudItemIds();
                var newIds = storedCloudItemIds != null ? cloudItemIDs.Except(storedCloudItemIds).ToList() : cloudItemIDs;
                if (newIds.Count > 0)
                {
                    localLibraryService.CreateCloudItemIds(newIds);
                    foreach (var newItem in cloudItems.Where(item => newIds.Contains(item.ID)))
                    {
                        if (newItem.Updated.HasValue && newItem.Updated.Value < oldestRelevantDateTime)
                        {
                            continue;
                        }

                        Logger.Log("INFO: AlarmReceiver.fetchAsync: downloading new item: ID: " + newItem.ID);
                        await itemDownloaderService.DownloadAsync(new DownloadItem
                        {
                            Id = newItem.ID,
                            FileName = newItem.FullTitle + ".mp4",
                            IsHome = newItem.IsHome,
                            Url = newItem.DownloadUrl,
                            ExpectedFileLength = newItem.ExpectedFileLength
                        }).ConfigureAwait(false);
                    }
                }
            }
            else if (!autoDownload && userStoreService.GetNotificationsDBCreated(email))
            {
                var storedNotifications = getStoredLibraryNotifications();
                var newIds = storedNotifications != null ? cloudItemIDs.Except(storedNotifications).ToList() : cloudItemIDs;
                localLibraryService.AddCloudItemsNotification(newIds, NotificationType.Library);
                foreach (var newItem in cloudItems.Where(item => newIds.Contains(item.ID)))
                {
                    if (newItem.Updated.HasValue && newItem.Updated.Value < oldestRelevantDateTime)
                    {
                        continue;
                    }

                    Logger.Log("INFO: AlarmReceiver.fetchAsync: local notification for new item: ID: " + newItem.ID);
                    await remoteNotificationService.TriggerLocalNotificationAsync(LocalLibraryUtils.CreateDownloadNotificationMessage(newItem)).ConfigureAwait(false);
                }
            }
        }
    }
}
