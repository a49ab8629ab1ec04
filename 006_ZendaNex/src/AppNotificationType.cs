/*
 * Values 1 to 5 are local recording and download notices, 6 to 9 are remote ones, and None (0) is
 * the default.
 */
namespace ZendaNex
{
    public enum AppNotificationType
    {
        None = 0,

        // Notification
        RecordingReady = 1,
        RecordingFailed = 2,
        DownloadComplete = 3,
        DownloadExpiring = 4,
        DownloadFailed = 5,

        // Remote
        RemoteNotification = 6,
        RemoteNotificationSystemHeartbeat = 7,
        RemoteNotificationSystemSupportRequest = 8,
        RemoteNotificationSystemScheduleDownload = 9
    }
}
