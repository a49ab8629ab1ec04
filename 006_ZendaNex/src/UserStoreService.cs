/*
 * Implements IUserStoreService by sending each setting to one of two backends: simple flags,
 * counts and enum names go through ISharedSettings, while cellular and auto-download flags,
 * off-peak settings, the account, version flags and all per-channel data go through
 * IUserStorePlatformService, addressed by store type, service ID and key. Enums are stored as
 * member names and complex values as Newtonsoft JSON, and getters fall back to fixed defaults when
 * nothing parsable is stored. Every platform-store call sits in a try block that logs or swallows
 * exceptions. Several setters also log analytics and broadcast a MessagingCenter message.
 */
using Newtonsoft.Json;
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace ZendaNex
{
    public class UserStoreService : IUserStoreService
    {
        /// <summary>
        /// These strings are the persisted storage keys; changing a value makes existing installs
        /// lose the setting it held, because the getters would find nothing and return their
        /// defaults.
        /// </summary>
        const string AutoDownloadDBCreatedPrefix = "AutoDownloadDBCreated";
        const string NotificationsDBCreatedPrefix = "NotificationsDBCreated";
        const string AllowCellularAccessKey = "AllowCellularAccess";
        const string AllowAutoDownloadCellularAccessKey = "AllowAutoDownloadCellularAccess";
        const string AutoDownloadKey = "AutoDownload";
        const string UserWatchedVideoKey = "UserWatchedVideoKey";
        const string UserMadeFirstRecordingKey = "UserMadeFirstRecordingKey";
        const string VideoQualityKey = "VideoQualityKey";
        const string FirstLocalPlayingKey = "FirstLocalPlayingKey";
        const string FirstCastingOrHomePlayingKey = "FirstCastingOrHomePlayingKey";
        const string AdSkipModeKey = "AdSkipModeKey";
        const string HomeDeviceStatusKey = "HomeDeviceStatusKey";
        const string DownloadLocationKey = "DownloadLocationKey";
        const string OffPeakSettingsKey = "OffPeakSettingsKey";
        const string IsLegalDisclaimerAcceptedKey = "IsLegalDisclaimerAccepted";
        const string UserDeclinedNotificationsKey = "UserDeclinedNotifications";
        const string SubtitlesLanguageKey = "SubtitlesLanguage";
        const string LibrarySortKey = "LibrarySort";
        /// <summary>
        /// Service IDs passed to the platform store; the account sits under its own ID, so
        /// DeleteUserAccount can clear it without touching the shared settings.
        /// </summary>
        const string ServiceAccount = "ZendaNexSID_Account";
        const string ServiceShared = "ZendaNexSID_Shared";
        const string UserRatedAppKey = "UserRatedAppKey";
        const string UserAccountKey = "UserAccount";
        /// <summary>
        /// Per-channel keys are prefix plus channel ID, e.g. channel "12" gives "ChannelID_12" for
        /// login info and "ChannelWebViewInputFields_12" for web view fields.
        /// </summary>
        const string ChannelSettingPrefix = "ChannelID_";
        const string ChannelWebViewInputFieldsPrefix = "ChannelWebViewInputFields_";
        const string ChannelOptionalSettingPrefix = "ChannelID_Optional_";
        const string EnteredCableProviders = "EnteredCableProviders";
        const string IsRestrictedMode = "IsRestrictedMode";
        const string IsAlphaVersionKey = "IsAlphaVersionKey";
        const string CachedAppVersionKey = "CachedAppVersionKey";
        const string IsRemoteNotificationsRegisteredOnceKey = "IsRemoteNotificationsRegisteredOnce";
        const string DeviceTokenKey = "DeviceToken";
        const string WatchNowCountKey = "WatchNowCount";

        /// <summary>
        /// Supplied by the constructor and not null-checked, so a null service fails on its first
        /// use.
        /// </summary>
        private readonly IAnalyticsEventTracker analyticsEventTrackerService;
        private readonly IUserStorePlatformService userStorePlatformService;
        private readonly IDeviceInfo deviceInfoService;
        private readonly ISharedSettings sharedSettingsService;

        /// <summary>
        /// bool.TryParse accepts "True" or "false" in any case and fails on null or other text, so
        /// a missing key yields defaultValue, and a thrown exception is logged and also yields
        /// defaultValue.
        /// </summary>
        private bool getSetting(string serviceID, string key, bool defaultValue)
        {
            try
            {
                bool isSet;
                if (!bool.TryParse(userStorePlatformService.GetServiceSetting(UserStoreType.Private, serviceID, key), out isSet))
                    isSet = defaultValue;
                return isSet;
            }
            catch (Exception e)
            {
                Logger.Log(String.Format(CultureInfo.InvariantCulture, "ERROR: UserStoreService.getSetting({0}): {1}", key, e));
            }
            return defaultValue;
        }

        /// <summary>
        /// Writes "True" or "False" in the invariant culture, which getSetting parses back; a
        /// failure is only logged, so callers cannot tell the write was lost.
        /// </summary>
        private void setSetting(string serviceID, string key, bool value, bool synchronizable)
        {
            try
            {
                userStorePlatformService.SetServiceSetting(UserStoreType.Private, serviceID, key, value.ToString(CultureInfo.InvariantCulture), synchronizable);
            }
            catch (Exception e)
            {
                Logger.Log(string.Format(CultureInfo.InvariantCulture, "ERROR: UserStoreService.setSetting({0}): {1}", key, e));
            }
        }

        /// <summary>
        /// Defaults to false, so cellular downloads stay off while the flag has never been written.
        /// </summary>
        public bool HasCellularAccess()
        {
            return getSetting(ServiceShared, AllowCellularAccessKey, false);
        }

        /// <summary>
        /// Persists, then logs analytics, then broadcasts; MessagingCenter delivers only to
        /// subscribers registered with sender type object and argument type bool under this exact
        /// message name, which holds for the other typed Send calls here too.
        /// </summary>
        public void SetCellularAccess(bool value)
        {
            setSetting(ServiceShared, AllowCellularAccessKey, value, false);
            analyticsEventTrackerService.LogCustomEvent("Settings_Download_Options_Download_Cellular_Toggled", new Dictionary<string, object>(){{"On", value}});
            Xamarin.Forms.MessagingCenter.Send<object, bool>(new object(), "Settings.CellularAccessChanged", value);
        }

        public bool HasAutoDownloadCellularAccess()
        {
            return getSetting(ServiceShared, AllowAutoDownloadCellularAccessKey, false);
        }

        /// <summary>
        /// Same persist, analytics and broadcast sequence as SetCellularAccess, under its own key
        /// and message name.
        /// </summary>
        public void SetAutoDownloadCellularAccess(bool value)
        {
            setSetting(ServiceShared, AllowAutoDownloadCellularAccessKey, value, false);
            analyticsEventTrackerService.LogCustomEvent("Settings_Download_Options_Auto_Download_Cellular_Toggled", new Dictionary<string, object>(){ {"On", value} });
            Xamarin.Forms.MessagingCenter.Send<object, bool>(new object(), "Settings.AutoDownloadCellularAccessChanged", value);
        }

        public bool GetAutoDownload()
        {
            return getSetting(ServiceShared, AutoDownloadKey, true); // by default Auto Download setting is turned ON
        }

        public void SetAutoDownload(bool value)
        {
            setSetting(ServiceShared, AutoDownloadKey, value, false);
            analyticsEventTrackerService.LogCustomEvent("Settings_Download_Options_Auto_Download_WiFi_Toggled", new Dictionary<string, object>(){ {"On", value} });
            Xamarin.Forms.MessagingCenter.Send<object, bool>(new object(), "Settings.AutoDownloadChanged", value);
        }

        /// <summary>
        /// ISharedSettings calls are not wrapped in try blocks, so anything it throws reaches the
        /// caller, and an unset flag reads as whatever GetBoolValue returns for a missing key.
        /// </summary>
        public bool GetUserWatchedVideo()
        {
            return sharedSettingsService.GetBoolValue(UserWatchedVideoKey);
        }

        public void SetUserWatchedVideo(bool value)
        {
            sharedSettingsService.SetBoolValue(UserWatchedVideoKey, value);
            Xamarin.Forms.MessagingCenter.Send<object, bool>(new object(), "Settings.UserWatchedVideoChanged", value);
        }

        public bool GetUserMadeFirstRecording()
        {
            return sharedSettingsService.GetBoolValue(UserMadeFirstRecordingKey);
        }

        public void SetUserMadeFirstRecording(bool value)
        {
            sharedSettingsService.SetBoolValue(UserMadeFirstRecordingKey, value);
        }

        /// <summary>
        /// Enum.TryParse without ignoreCase is case-sensitive and fails on null, so only a stored
        /// member name (as SetVideoQuality writes) or a numeric string parses, and anything else
        /// gives HD.
        /// </summary>
        public VideoQuality GetVideoQuality()
        {
            VideoQuality value;
            if (Enum.TryParse(sharedSettingsService.GetStringValue(VideoQualityKey), out value))
                return value;
            return VideoQuality.HD; // by default video quality is set to high
        }

        /// <summary>
        /// Stores the member name, e.g. VideoQuality.HD becomes "HD", which GetVideoQuality parses
        /// back.
        /// </summary>
        public void SetVideoQuality(VideoQuality value)
        {
            sharedSettingsService.SetStringValue(VideoQualityKey, value.ToString());
            analyticsEventTrackerService.LogCustomEvent("Settings_Video_Quality_Changed", new Dictionary<string, object>(){ {"Video_Quality", value.ToString()} });
            Xamarin.Forms.MessagingCenter.Send<object, VideoQuality>(new object(), "Settings.VideoQualityChanged", value);
        }

        public AdSkipMode GetAdSkipMode()
        {
            AdSkipMode value;
            if (Enum.TryParse(sharedSettingsService.GetStringValue(AdSkipModeKey), out value))
                return value;
            // Manual is returned when nothing parsable is stored.
            return AdSkipMode.Manual;
        }

        public void SetAdSkipMode(AdSkipMode value)
        {
            sharedSettingsService.SetStringValue(AdSkipModeKey, value.ToString());
            analyticsEventTrackerService.LogCustomEvent("Settings_Ad_Skip_Mode_Changed", new Dictionary<string, object>(){ {"Ad_Skip_Mode", value.ToString()} });
            Xamarin.Forms.MessagingCenter.Send<object, AdSkipMode>(new object(), "Settings.AdSkipModeChanged", value);
        }

        /// <summary>
        /// Unlike the video-quality and ad-skip setters, this sends no message or analytics event.
        /// </summary>
        public void SetHomeDeviceStatus(HomeDeviceStatus value)
        {
            sharedSettingsService.SetStringValue(HomeDeviceStatusKey, value.ToString());
        }

        public HomeDeviceStatus GetHomeDeviceStatus()
        {
            HomeDeviceStatus result;
            if (Enum.TryParse(sharedSettingsService.GetStringValue(HomeDeviceStatusKey), out result))
                return result;
            return HomeDeviceStatus.NeverHadRecordings;
        }

        public void SetFirstLocalPlaying(bool value)
        {
            sharedSettingsService.SetBoolValue(FirstLocalPlayingKey, value);
        }

        public bool GetFirstLocalPlaying()
        {
            return sharedSettingsService.GetBoolValue(FirstLocalPlayingKey);
        }

        public void SetFirstCastingOrHomePlaying(bool value)
        {
            sharedSettingsService.SetBoolValue(FirstCastingOrHomePlayingKey, value);
        }

        public bool GetFirstCastingOrHomePlaying()
        {
            return sharedSettingsService.GetBoolValue(FirstCastingOrHomePlayingKey);
        }

        /// <summary>
        /// On Android TV the stored value is never read, so SetDownloadLocation still records a
        /// choice but this keeps returning SDCard there.
        /// </summary>
        public DownloadLocation GetDownloadLocation()
        {
            if (deviceInfoService.IsAndroidTV)
                return DownloadLocation.SDCard; // on AndroidTV device it is hard to access internal shared storage, make it save to SD Card by default
            DownloadLocation result;
            if (Enum.TryParse(sharedSettingsService.GetStringValue(DownloadLocationKey), out result))
                return result;
            return DownloadLocation.InternalStorage; // by default download to internal shared storage
        }

        public void SetDownloadLocation(DownloadLocation value)
        {
            sharedSettingsService.SetStringValue(DownloadLocationKey, value.ToString());
        }

        /// <summary>
        /// Reads JSON from the private store; an empty value, a JSON null or a thrown exception all
        /// fall through to the device-specific defaults at the end.
        /// </summary>
        public OffPeakSettings GetOffPeakSettings()
        {
            try
            {
                var json = userStorePlatformService.GetServiceSetting(UserStoreType.Private, ServiceShared, OffPeakSettingsKey);
                if (!string.IsNullOrEmpty(json))
                {
                    var result = JsonConvert.DeserializeObject<OffPeakSettings>(json);
                    if (result != null)
                    {
                        Logger.Log("INFO: UserStoreService.GetOffPeakSettings: Current local time: " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                        Logger.Log("INFO: UserStoreService.GetOffPeakSettings: Enabled='" + result.IsEnabled.ToString() + "', Begin='" + result.Begin.ToString() + "', End='" + result.End.ToString() + "'");
                        return result;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetOffPeakSettings: " + e);
            }

            if (deviceInfoService.IsAndroidTV) // on AndroidTV device set by default to special 2AM-7AM style off peak range
                return new OffPeakSettings() { Begin = TimeSpan.FromHours(2), End = TimeSpan.FromHours(7), IsEnabled = true };
            // Non-TV default is 2:00 to 8:00 with IsEnabled left at the OffPeakSettings default,
            // whereas the TV default explicitly enables a 2:00 to 7:00 window.
            return new OffPeakSettings() { Begin = TimeSpan.FromHours(2), End = TimeSpan.FromHours(8) };
        }

        /// <summary>
        /// events is tested as flags: Enable | Range logs both analytics events, and a value with
        /// neither flag stores the settings without any event.
        /// </summary>
        public void SetOffPeakSettings(OffPeakSettings settings, OffPeakSettingsChangeReason events)
        {
            try
            {
                // A null settings object skips storage and analytics, but the change message below
                // still goes out carrying null.
                if (settings != null)
                {
                    userStorePlatformService.SetServiceSetting(UserStoreType.Private, ServiceShared, OffPeakSettingsKey, JsonConvert.SerializeObject(settings), false);

                    Logger.Log("INFO: UserStoreService.SetOffPeakSettings: Current local time: " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    Logger.Log("INFO: UserStoreService.SetOffPeakSettings: Enabled='" + settings.IsEnabled.ToString() + "', Begin'" + settings.Begin.ToString() + "', End='" + settings.End.ToString() + "'");

                    if (events.HasFlag(OffPeakSettingsChangeReason.Enable))
                    {
                        analyticsEventTrackerService.LogCustomEvent("Settings_Download_Options_Off_Peak_Toggled", new Dictionary<string, object>() { { "On", settings.IsEnabled } });
                    }

                    if (events.HasFlag(OffPeakSettingsChangeReason.Range))
                    {
                        analyticsEventTrackerService.LogCustomEvent("Settings_Download_Options_Off_Peak_Range_Changed", new Dictionary<string, object>() { { "Begin", settings.Begin }, { "End", settings.End } });
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetOffPeakSettings: " + e);
            }
            // This runs outside the try, so subscribers are notified even when the write threw;
            // they receive the object as passed.
            Xamarin.Forms.MessagingCenter.Send<object, OffPeakSettings>(new object(), "Settings.OffPeakSettingsChanged", settings);
        }

        public bool GetIsLegalDisclaimerAccepted()
        {
            return sharedSettingsService.GetBoolValue(IsLegalDisclaimerAcceptedKey);
        }

        public void SetIsLegalDisclaimerAccepted(bool value)
        {
            sharedSettingsService.SetBoolValue(IsLegalDisclaimerAcceptedKey, value);
        }

        public bool GetUserDeclinedNotifications()
        {
            return sharedSettingsService.GetBoolValue(UserDeclinedNotificationsKey);
        }

        public void SetUserDeclinedNotifications(bool value)
        {
            sharedSettingsService.SetBoolValue(UserDeclinedNotificationsKey, value);
        }

        /// <summary>
        /// Lowercasing the email maps differently cased spellings of one address to a single key.
        /// </summary>
        public bool GetAutoDownloadDBCreated(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;
            return sharedSettingsService.GetBoolValue(AutoDownloadDBCreatedPrefix + email.ToLowerInvariant());
        }

        public void SetAutoDownloadDBCreated(string email, bool value)
        {
            if (string.IsNullOrEmpty(email))
                return;
            sharedSettingsService.SetBoolValue(AutoDownloadDBCreatedPrefix + email.ToLowerInvariant(), value);
        }

        public bool GetNotificationsDBCreated(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;
            return sharedSettingsService.GetBoolValue(NotificationsDBCreatedPrefix + email.ToLowerInvariant());
        }

        public void SetNotificationsDBCreated(string email, bool value)
        {
            if (string.IsNullOrEmpty(email))
                return;
            sharedSettingsService.SetBoolValue(NotificationsDBCreatedPrefix + email.ToLowerInvariant(), value);
        }

        public string GetSubtitlesLanguage()
        {
            return sharedSettingsService.GetStringValue(SubtitlesLanguageKey);
        }

        public void SetSubtitlesLanguage(string lang)
        {
            sharedSettingsService.SetStringValue(SubtitlesLanguageKey, lang);
            Xamarin.Forms.MessagingCenter.Send<object, string>(new object(), "Settings.SubtitlesLanguageChanged", lang);
        }

        public string GetLibrarySort()
        {
            return sharedSettingsService.GetStringValue(LibrarySortKey);
        }

        public void SetLibrarySort(string sort)
        {
            sharedSettingsService.SetStringValue(LibrarySortKey, sort);
        }

        /// <summary>
        /// Only keeps the injected services; no store access happens until a getter or setter runs.
        /// </summary>
        public UserStoreService(IUserStorePlatformService userStorePlatformService, IAnalyticsEventTracker analyticsEventTrackerService, IDeviceInfo deviceInfoService, ISharedSettings sharedSettingsService)
        {
            this.userStorePlatformService = userStorePlatformService;
            this.analyticsEventTrackerService = analyticsEventTrackerService;
            this.deviceInfoService = deviceInfoService;
            this.sharedSettingsService = sharedSettingsService;
        }

        /// <summary>
        /// Returns null when nothing is stored, when the stored JSON is null, or when reading or
        /// deserializing throws.
        /// </summary>
        public UserAccount GetUserAccount()
        {
            try
            {
                var serializedJSon = userStorePlatformService.GetServiceSetting(UserStoreType.Private, ServiceAccount, UserAccountKey);
                if (!string.IsNullOrEmpty(serializedJSon))
                    return JsonConvert.DeserializeObject<UserAccount>(serializedJSon);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetUserAccount: " + e);
            }
            return null;
        }

        /// <summary>
        /// Writes only when the user and its Email are non-empty; a null user short-circuits
        /// through ?. to false with no write. The account is stored synchronizable, unlike the
        /// flags written through setSetting.
        /// </summary>
        public bool SetUserAccount(UserAccount user)
        {
            try
            {
                if (!string.IsNullOrEmpty(user?.Email))
                {
                    userStorePlatformService.SetServiceSetting(UserStoreType.Private, ServiceAccount, UserAccountKey, JsonConvert.SerializeObject(user), true);
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetUserAccount: " + e);
            }
            return false;
        }

        /// <summary>
        /// Asks the platform store to delete the settings under the account service ID rather than
        /// the single UserAccount key, and returns true whenever that call does not throw.
        /// </summary>
        public bool DeleteUserAccount()
        {
            try
            {
                userStorePlatformService.DeleteServiceSettings(UserStoreType.Private, ServiceAccount);
                return true;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.DeleteUserAccount: " + e);
            }
            return false;
        }

        /// <summary>
        /// Returns the stored string as is, null when the read throws.
        /// </summary>
        public string GetCachedAppVersion()
        {
            try
            {
                return userStorePlatformService.GetServiceSetting(UserStoreType.Private, ServiceShared, CachedAppVersionKey);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetCachedAppVersion: " + e);
            }
            return null;
        }

        /// <summary>
        /// The version is logged only after a successful write; a failure logs just the error.
        /// </summary>
        public void SetCachedAppVersion(string version)
        {
            try
            {
                userStorePlatformService.SetServiceSetting(UserStoreType.Private, ServiceShared, CachedAppVersionKey, version, false);
                Logger.Log("INFO: UserStoreService.SetCachedAppVersion: version='" + version + "'");
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetCachedAppVersion: " + e);
            }
        }

        public string GetDeviceToken()
        {
            return sharedSettingsService.GetStringValue(DeviceTokenKey);
        }

        public void SetDeviceToken(string value)
        {
            sharedSettingsService.SetStringValue(DeviceTokenKey, value);
        }

        /// <summary>
        /// Tri-state read: SetIsAlphaVersion(null) stores the text "&lt;null&gt;", which
        /// bool.TryParse rejects, so this returns null in that case as well as for a missing value
        /// or a read error.
        /// </summary>
        public bool? GetIsAlphaVersion()
        {
            try
            {
                var isAlphaVersionStr = userStorePlatformService.GetServiceSetting(UserStoreType.Private, ServiceShared, IsAlphaVersionKey);
                bool isAlphaVersion;
                if (isAlphaVersionStr != null && bool.TryParse(isAlphaVersionStr, out isAlphaVersion))
                {
                    return isAlphaVersion;
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetIsAVersion: " + e);
            }
            return null;
        }

        public void SetIsAlphaVersion(bool? isAlphaVersion)
        {
            try
            {
                userStorePlatformService.SetServiceSetting(UserStoreType.Private, ServiceShared, IsAlphaVersionKey,
                    (isAlphaVersion?.ToString(CultureInfo.InvariantCulture)) ?? "<null>", false);
                Logger.Log("INFO: UserStoreService.SetIsAVersion: AVersion='" + isAlphaVersion.ToString() + "'");
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetIsAVersion: " + e);
            }
        }

        /// <summary>
        /// Reads straight from the platform store instead of through getSetting, with the same
        /// outcome: false when missing, unparsable or on error.
        /// </summary>
        public bool GetIsRestrictedMode()
        {
            try
            {
                var isRestrictedModeStr = userStorePlatformService.GetServiceSetting(UserStoreType.Private, ServiceShared, IsRestrictedMode);
                bool isRestrictedMode;
                if (isRestrictedModeStr != null && bool.TryParse(isRestrictedModeStr, out isRestrictedMode))
                {
                    return isRestrictedMode;
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetIsRM: " + e);
            }
            return false;
        }

        public void SetIsRestrictedMode(bool isRestrictedMode)
        {
            try
            {
                // Stored synchronizable, unlike the cellular and auto-download flags written
                // through setSetting.
                userStorePlatformService.SetServiceSetting(UserStoreType.Private, ServiceShared, IsRestrictedMode, isRestrictedMode.ToString(CultureInfo.InvariantCulture), true);
                Logger.Log("INFO: UserStoreService.SetIsRM: RM='" + isRestrictedMode.ToString() + "'");
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetIsRM: " + e);
            }
        }

        public bool GetIsRemoteNotificationsRegisteredOnce()
        {
            return sharedSettingsService.GetBoolValue(IsRemoteNotificationsRegisteredOnceKey);
        }

        public void SetIsRemoteNotificationsRegisteredOnce(bool value)
        {
            sharedSettingsService.SetBoolValue(IsRemoteNotificationsRegisteredOnceKey, value);
        }

        /// <summary>
        /// The platform service produces the ID for the shared service ID; an exception yields
        /// null, so callers must handle a missing ID.
        /// </summary>
        public string GetUniqueDeviceID()
        {
            try
            {
                return userStorePlatformService.GetUniqueDeviceID(ServiceShared);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetUniqueDeviceID: " + e);
            }
            return null;
        }

        public bool GetUserRatedApp()
        {
            return sharedSettingsService.GetBoolValue(UserRatedAppKey);
        }

        public void SetUserRatedApp(bool value)
        {
            sharedSettingsService.SetBoolValue(UserRatedAppKey, value);
        }

        public int GetWatchNowCount()
        {
            return sharedSettingsService.GetIntValue(WatchNowCountKey);
        }

        public void SetWatchNowCount(int value)
        {
            sharedSettingsService.SetIntValue(WatchNowCountKey, value);
        }

        /// <summary>
        /// The message carries no value and uses the Dorlevik prefix rather than Settings. Listeners
        /// re-read GetWatchNowCount.
        /// </summary>
        public void IncrementWatchNowCount()
        {
            // Reads, adds one and writes back, e.g. a stored 3 becomes 4.
            var count = sharedSettingsService.GetIntValue(WatchNowCountKey) + 1;
            sharedSettingsService.SetIntValue(WatchNowCountKey, count);
            Xamarin.Forms.MessagingCenter.Send<object>(new object(), "Dorlevik.WatchNowCountChanged");
        }

        /// <summary>
        /// Channel data uses UserStoreType.Shared rather than the private store; null is returned
        /// for no value, a JSON null or a failure.
        /// </summary>
        public ChannelLoginInfo GetChannelLoginInfo(string channelID)
        {
            try
            {
                var json = userStorePlatformService.GetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelSettingPrefix + channelID);
                if (!string.IsNullOrEmpty(json))
                    return JsonConvert.DeserializeObject<ChannelLoginInfo>(json);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetChannelLoginInfo: " + e);
            }
            return null;
        }

        /// <summary>
        /// channelName and hasCredentials only feed the analytics event; a null loginInfo is stored
        /// as the JSON text "null", which GetChannelLoginInfo turns back into null.
        /// </summary>
        public bool SetChannelLoginInfo(string channelID, string channelName, bool hasCredentials, ChannelLoginInfo loginInfo)
        {
            try
            {
                userStorePlatformService.SetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelSettingPrefix + channelID, JsonConvert.SerializeObject(loginInfo), true);
                analyticsEventTrackerService.LogCustomEvent("User_Store_Channel_Login_Info_Changed", new Dictionary<string, object>(){ {"Channel_ID", channelID}, {"Channel_Name", channelName}, {"Is_Valid", hasCredentials.ToString(CultureInfo.InvariantCulture)} });
                return true;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetChannelLoginInfo: " + e);
            }
            return false;
        }

        /// <summary>
        /// Forces ValidationSuccessful to true before storing and logs no analytics event. Any
        /// exception, including the null dereference when json is the literal "null", is swallowed
        /// and reported only as false.
        /// </summary>
        public bool ImportChannelLoginInfoJson(string channelID, string json)
        {
            try
            {
                ChannelLoginInfo element = JsonConvert.DeserializeObject<ChannelLoginInfo>(json);
                element.ValidationSuccessful = true;
                userStorePlatformService.SetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelSettingPrefix + channelID, JsonConvert.SerializeObject(element), true);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns the deserialized object even when its InputElements is null (only a warning is
        /// logged), and null when nothing is stored or on error.
        /// </summary>
        public WebViewInputElementsData GetChannelWebViewInputFieldsInfo(string channelID)
        {
            try
            {
                var json = userStorePlatformService.GetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelWebViewInputFieldsPrefix + channelID);
                if (!string.IsNullOrEmpty(json))
                {
                    var webViewUserCredentialsData = JsonConvert.DeserializeObject<WebViewInputElementsData>(json);
                    if (webViewUserCredentialsData == null || webViewUserCredentialsData.InputElements == null)
                    {
                        Logger.Log("WARNING: UserStoreService.GetChannelWebViewInputFieldsInfo: deserialized credentials data is null: Channel: " + channelID);
                    }
                    else
                    {
                        Logger.Log("INFO: UserStoreService.GetChannelWebViewInputFieldsInfo: Channel: " + channelID + ": IDs: " + string.Join(",", webViewUserCredentialsData.InputElements.Select(i => i.ID)));
                        Logger.Log("INFO: UserStoreService.GetChannelWebViewInputFieldsInfo: Channel: " + channelID + ": Names: " + string.Join(",", webViewUserCredentialsData.InputElements.Select(i => i.Name)));
                    }
                    return webViewUserCredentialsData;
                }
                else
                {
                    Logger.Log("WARNING: UserStoreService.GetChannelWebViewInputFieldsInfo: credentials data is null: Channel: " + channelID);
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetChannelWebViewLoginFieldsInfo: " + e);
            }
            return null;
        }

        public bool SetChannelWebViewInputFieldsInfo(string channelID, WebViewInputElementsData webViewUserCredentialsData)
        {
            try
            {
                // The write comes before the null check, so null data is stored as the JSON text
                // "null", which GetChannelWebViewInputFieldsInfo later deserializes to null with a
                // warning.
                userStorePlatformService.SetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelWebViewInputFieldsPrefix + channelID, JsonConvert.SerializeObject(webViewUserCredentialsData), true);
                if (webViewUserCredentialsData == null || webViewUserCredentialsData.InputElements == null)
                {
                    Logger.Log("WARNING: UserStoreService.SetChannelWebViewInputFieldsInfo: credentials data is null: Channel: " + channelID);
                }
                else
                {
                    Logger.Log("INFO: UserStoreService.SetChannelWebViewInputFieldsInfo: Channel: " + channelID + ": IDs: " + string.Join(",", webViewUserCredentialsData.InputElements.Select(i => i.ID)));
                    Logger.Log("INFO: UserStoreService.SetChannelWebViewInputFieldsInfo: Channel: " + channelID + ": Names: " + string.Join(",", webViewUserCredentialsData.InputElements.Select(i => i.Name)));
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetChannelWebViewLoginFieldsInfo: " + e);
            }
            return false;
        }

        /// <summary>
        /// A missing or empty value and any exception yield a new empty list, but stored JSON
        /// "null" deserializes to null, which is why SetCableProviderLoginInfo checks for null.
        /// </summary>
        public List<ExtendedProviderCode> GetEnteredCableProviders()
        {
            try
            {
                var serializedJSon = userStorePlatformService.GetServiceSetting(UserStoreType.Shared, ServiceShared, EnteredCableProviders);
                if (!string.IsNullOrEmpty(serializedJSon))
                    return JsonConvert.DeserializeObject<List<ExtendedProviderCode>>(serializedJSon);
            }
            catch
            {
            }
            return new List<ExtendedProviderCode>();
        }

        /// <summary>
        /// Code and name are lowercased, so casing differences still match an existing entry; a
        /// null code or name throws inside the try and returns false. Username and password are
        /// kept as given.
        /// </summary>
        public bool SetCableProviderLoginInfo(string channelID, string cableProviderCode, string cableProviderName, string username, string password)
        {
            try
            {
                ExtendedProviderCode element = new ExtendedProviderCode();
                element.Code = cableProviderCode.ToLowerInvariant();
                element.Name = cableProviderName.ToLowerInvariant();
                element.UserName = username;
                element.Password = password;
                var df = GetEnteredCableProviders();
                if (df != null)
                {
                    List<string> channels = new List<string>() { channelID };
                    // Finds the first entry equal to the new one by ExtendedProviderCode.Equals;
                    // on a match the new entry takes over that entry's channel list with channelID
                    // appended, e.g. ["a"] plus "b" gives a fresh entry with ["a","b"] and the new
                    // credentials. IDs are appended without a duplicate check.
                    for (int i = 0; i < df.Count; i++)
                    {
                        if (df[i].Equals(element))
                        {
                            channels = df[i].Channels;
                            channels.Add(channelID);
                            // List.Remove also matches by Equals, so it drops the same first
                            // matching entry the loop found.
                            df.Remove(element);
                            break;
                        }
                    }
                    element.Channels = channels;
                    // The new or replacing entry is appended, so it moves to the end of the list
                    // before the whole list is saved.
                    df.Add(element);
                    userStorePlatformService.SetServiceSetting(UserStoreType.Shared, ServiceShared, EnteredCableProviders, JsonConvert.SerializeObject(df), true);
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetCableProviderLoginInfo: " + e);
            }
            return false;
        }

        /// <summary>
        /// Rewrites the list even when channelID was not found in any provider.
        /// </summary>
        public void RemoveEnteredCableProviderIfNeeded(string channelID)
        {
            try
            {
                List<ExtendedProviderCode> providerCodes = GetEnteredCableProviders();
                // Both loops run from the end, so removing the current element leaves the indexes
                // still to be visited unchanged.
                for (int i = providerCodes.Count - 1; i >= 0; i--)
                {
                    ExtendedProviderCode providerElt = providerCodes[i];
                    for (int j = providerElt.Channels.Count - 1; j >= 0; j--)
                    {
                        // Ordinal, case-sensitive match: channel IDs are not lowercased the way
                        // provider codes are.
                        if (providerElt.Channels[j].Equals(channelID, StringComparison.Ordinal))
                        {
                            providerElt.Channels.RemoveAt(j);
                        }
                    }
                    if (providerElt.Channels.Count <= 0)
                    {
                        providerCodes.Remove(providerElt);
                    }
                }
                userStorePlatformService.SetServiceSetting(UserStoreType.Shared, ServiceShared, EnteredCableProviders, JsonConvert.SerializeObject(providerCodes), true);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.RemoveEnteredCableProviderIfNeeded: " + e);
            }
        }

        /// <summary>
        /// The key is prefix plus channelID plus optionalName with no separator, e.g. channel "12"
        /// and name "x" give "ChannelID_Optional_12x".
        /// </summary>
        public string GetOptionalSetting(string channelID, string optionalName)
        {
            try
            {
                return userStorePlatformService.GetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelOptionalSettingPrefix + channelID + optionalName);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.GetOptionalSetting: " + e);
            }
            return null;
        }

        /// <summary>
        /// Stored synchronizable in the shared store like the other per-channel data; returns false
        /// only if the write throws.
        /// </summary>
        public bool SetOptionalSetting(string channelID, string optionalName, string optionalValue)
        {
            try
            {
                userStorePlatformService.SetServiceSetting(UserStoreType.Shared, ServiceShared, ChannelOptionalSettingPrefix + channelID + optionalName, optionalValue, true);
                return true;
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: UserStoreService.SetOptionalSetting: " + e);
            }
            return false;
        }
    }
}
