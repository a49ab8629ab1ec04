/*
 * Persistent user preferences, account data and per-channel login info. Most settings come as
 * Get/Set pairs of the same value type, and a few are read-only or have extra operations. Values
 * keyed by email belong to one account, and values keyed by channel ID belong to one channel.
 */
using ZendaNex.Model;
using System.Collections.Generic;

namespace ZendaNex
{
    public interface IUserStoreService
    {
        #region notification settings

        AdSkipMode GetAdSkipMode();

        bool GetAutoDownload();

        /// <summary>
        /// Keyed by email, so each account keeps its own flag; GetNotificationsDBCreated works the
        /// same way.
        /// </summary>
        bool GetAutoDownloadDBCreated(string email);

        DownloadLocation GetDownloadLocation();

        bool GetFirstCastingOrHomePlaying();

        bool GetFirstLocalPlaying();

        HomeDeviceStatus GetHomeDeviceStatus();

        bool GetIsLegalDisclaimerAccepted();

        string GetLibrarySort();

        bool GetNotificationsDBCreated(string email);

        OffPeakSettings GetOffPeakSettings();

        string GetSubtitlesLanguage();

        bool GetUserDeclinedNotifications();

        bool GetUserMadeFirstRecording();

        bool GetUserWatchedVideo();

        VideoQuality GetVideoQuality();

        /// <summary>
        /// Two separate cellular flags exist, one for auto-download and one general, and each is
        /// set separately.
        /// </summary>
        bool HasAutoDownloadCellularAccess();

        bool HasCellularAccess();

        void SetAdSkipMode(AdSkipMode value);

        void SetAutoDownload(bool value);

        void SetAutoDownloadCellularAccess(bool value);

        void SetAutoDownloadDBCreated(string email, bool value);

        void SetCellularAccess(bool value);

        void SetDownloadLocation(DownloadLocation value);

        void SetFirstCastingOrHomePlaying(bool value);

        void SetFirstLocalPlaying(bool value);

        void SetHomeDeviceStatus(HomeDeviceStatus value);

        void SetIsLegalDisclaimerAccepted(bool value);

        void SetLibrarySort(string sort);

        void SetNotificationsDBCreated(string email, bool value);

        /// <summary>
        /// events is a flags value, Enable, Range or All (both), marking which part of the settings
        /// changed.
        /// </summary>
        void SetOffPeakSettings(OffPeakSettings settings, OffPeakSettingsChangeReason events);

        void SetSubtitlesLanguage(string lang);

        void SetUserDeclinedNotifications(bool value);

        void SetUserMadeFirstRecording(bool value);

        void SetUserWatchedVideo(bool value);

        void SetVideoQuality(VideoQuality value);

        #endregion

        #region user settings

        UserAccount GetUserAccount();
        /// <summary>
        /// SetUserAccount and DeleteUserAccount return a bool, unlike most setters in this
        /// interface.
        /// </summary>
        bool SetUserAccount(UserAccount user);
        bool DeleteUserAccount();

        string GetCachedAppVersion();
        void SetCachedAppVersion(string version);

        string GetDeviceToken();
        void SetDeviceToken(string value);

        /// <summary>
        /// Nullable, so null is a third state distinct from true and false, and SetIsAlphaVersion
        /// accepts it too.
        /// </summary>
        bool? GetIsAlphaVersion();
        void SetIsAlphaVersion(bool? isAlphaVersion);

        bool GetIsRestrictedMode();
        void SetIsRestrictedMode(bool isRestrictedMode);

        bool GetIsRemoteNotificationsRegisteredOnce();
        void SetIsRemoteNotificationsRegisteredOnce(bool value);

        /// <summary>
        /// Takes no service ID, unlike GetUniqueDeviceID on the platform service.
        /// </summary>
        string GetUniqueDeviceID();

        bool GetUserRatedApp();

        void SetUserRatedApp(bool value);

        int GetWatchNowCount();

        void SetWatchNowCount(int value);

        /// <summary>
        /// Changes the count by one step, as an alternative to SetWatchNowCount with an explicit
        /// value.
        /// </summary>
        void IncrementWatchNowCount();

        #endregion

        #region channels

        ChannelLoginInfo GetChannelLoginInfo(string channelID);

        /// <summary>
        /// The setters in this region return bool, and ImportChannelLoginInfoJson takes raw JSON
        /// instead of a ChannelLoginInfo.
        /// </summary>
        bool SetChannelLoginInfo(string channelID, string channelName, bool hasCredentials, ChannelLoginInfo loginInfo);

        bool ImportChannelLoginInfoJson(string channelID, string json);

        WebViewInputElementsData GetChannelWebViewInputFieldsInfo(string channelID);

        bool SetChannelWebViewInputFieldsInfo(string channelID, WebViewInputElementsData webViewUserCredentialsData);

        List<ExtendedProviderCode> GetEnteredCableProviders();

        /// <summary>
        /// Stores a cable provider's code, name and credentials for one channel; the matching
        /// removal takes only the channel ID.
        /// </summary>
        bool SetCableProviderLoginInfo(string channelID, string cableProviderCode, string cableProviderName, string username, string password);

        void RemoveEnteredCableProviderIfNeeded(string channelID);

        /// <summary>
        /// Optional settings are extra named string values stored per channel.
        /// </summary>
        string GetOptionalSetting(string channelID, string optionalName);

        bool SetOptionalSetting(string channelID, string optionalName, string optionalValue);

        #endregion
    }
}
