using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Push registration and local notifications (the platform implements it). The token type and
    /// value are what the back end stores for this device.
    /// </summary>
    public interface IRemoteNotifications
    {
        event EventHandler<bool> BackgroundRefreshStatusChanged;
        event EventHandler<AppNotificationMessage> NotificationReceived;
        event EventHandler<RemoteNotificationsArgs> RegisteredForNotifications;

        bool IsRemoteNotificationsRegisteredOnce { get; }

        bool CanRegisterForNotifications();
        bool IsRegisteredForNotifications();
        void RegisterForNotifications();
        bool IsBackgoundRefreshEnabled();
        void OpenGeneralAppSettings();
        string GetTokenType();
        string GetTokenValue();
        bool RaiseNotificationReceived(AppNotificationMessage args);
        /// <summary>
        /// Tells the platform that a push has been handled (it may then let the process sleep).
        /// </summary>
        Task RaiseProcessingCompleteAsync();
        Task TriggerLocalNotificationAsync(AppNotificationMessage arg);
        Task TriggerLocalNotificationAsync(string message);
        Task RemoveNonCriticalLocalNotificationsAsync(bool deleteAll);
    }
}
