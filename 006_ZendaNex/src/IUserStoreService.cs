/*
 * Declares the contract for reading and writing per-user preferences, first-run flags, the
 * signed-in account and per-channel login data, mostly as getter/setter pairs keyed by a setting
 * name and sometimes by an email or channel ID. Setters that return bool report whether the write
 * succeeded instead of throwing.
 */
using ZendaNex.Model;
using System.Collections.Generic;

namespace ZendaNex
{
    public interface IUserStoreService
    {
        bool HasCellularAccess();
        void SetCellularAccess(bool value);

        bool HasAutoDownloadCellularAccess();
        void SetAutoDownloadCellularAccess(bool value);

        bool GetAutoDownload();
        void SetAutoDownload(bool value);

        bool GetUserWatchedVideo();
        void SetUserWatchedVideo(bool value);

        bool GetUserMadeFirstRecording();
        void SetUserMadeFirstRecording(bool value);

        VideoQuality GetVideoQuality();
        void SetVideoQuality(VideoQuality value);

        AdSkipMode GetAdSkipMode();
        void SetAdSkipMode(AdSkipMode value);

        bool GetFirstLocalPlaying();
        void SetFirstLocalPlaying(bool value);

        bool GetFirstCastingOrHomePlaying();
        void SetFirstCastingOrHomePlaying(bool value);

        void SetHomeDeviceStatus(HomeDeviceStatus value);
        HomeDeviceStatus GetHomeDeviceStatus();

        DownloadLocation GetDownloadLocation();
        void SetDownloadLocation(DownloadLocation value);

        OffPeakSettings GetOffPeakSettings();
        void SetOffPeakSettings(OffPeakSettings settings, OffPeakSettingsChangeReason events);

        bool GetIsLegalDisclaimerAccepted();
        void SetIsLegalDisclaimerAccepted(bool value);

        bool GetUserDeclinedNotifications();
        void SetUserDeclinedNotifications(bool value);

        /// <summary>
        /// UserStoreService lowercases the email, so differently cased spellings share one flag; a
        /// null or empty email reads as false and makes the setter do nothing.
        /// </summary>
        bool GetAutoDownloadDBCreated(string email);
        void SetAutoDownloadDBCreated(string email, bool value);

        bool GetNotificationsDBCreated(string email);
        void SetNotificationsDBCreated(string email, bool value);

        string GetSubtitlesLanguage();
        void SetSubtitlesLanguage(string value);

        string GetLibrarySort();
        void SetLibrarySort(string value);

        UserAccount GetUserAccount();
        /// <summary>
        /// Returns false instead of throwing when the account has no email or the store fails.
        /// </summary>
        bool SetUserAccount(UserAccount user);
        bool DeleteUserAccount();

        string GetCachedAppVersion();
        void SetCachedAppVersion(string value);

        string GetDeviceToken();
        void SetDeviceToken(string value);

        /// <summary>
        /// Nullable so callers can tell "never recorded" (null) from an explicit true or false.
        /// </summary>
        bool? GetIsAlphaVersion();
        void SetIsAlphaVersion(bool? value);

        bool GetIsRestrictedMode();
        void SetIsRestrictedMode(bool value);

        bool GetIsRemoteNotificationsRegisteredOnce();
        void SetIsRemoteNotificationsRegisteredOnce(bool value);

        string GetUniqueDeviceID();

        bool GetUserRatedApp();
        void SetUserRatedApp(bool value);

        int GetWatchNowCount();
        void SetWatchNowCount(int value);
        /// <summary>
        /// Adds one to the stored count and, unlike SetWatchNowCount, broadcasts a change message.
        /// </summary>
        void IncrementWatchNowCount();

        ChannelLoginInfo GetChannelLoginInfo(string channelID);
        bool SetChannelLoginInfo(string channelID, string channelName, bool hasCredentials, ChannelLoginInfo loginInfo);
        /// <summary>
        /// Takes raw ChannelLoginInfo JSON and stores it under the same key that
        /// SetChannelLoginInfo uses, marked as validated.
        /// </summary>
        bool ImportChannelLoginInfoJson(string channelID, string json);

        WebViewInputElementsData GetChannelWebViewInputFieldsInfo(string channelID);
        bool SetChannelWebViewInputFieldsInfo(string channelID, WebViewInputElementsData webViewUserCredentialsData);

        List<ExtendedProviderCode> GetEnteredCableProviders();
        /// <summary>
        /// Providers that compare equal are merged, and each keeps the channel IDs that use it;
        /// RemoveEnteredCableProviderIfNeeded removes a channel ID from every provider and drops
        /// providers left with none.
        /// </summary>
        bool SetCableProviderLoginInfo(string channelID, string cableProviderCode, string cableProviderName, string username, string password);
        void RemoveEnteredCableProviderIfNeeded(string channelID);

        string GetOptionalSetting(string channelID, string optionalName);
        bool SetOptionalSetting(string channelID, string optionalName, string optionalValue);
    }
}
