namespace ZendaNex
{
	/// <summary>
	/// Message keys. Subscribers match on the exact string value, not on the constant name. Most
	/// values use a ZendaNex prefix, while the settings keys, the orientation keys and
	/// WatchNowCountChanged differ.
	/// </summary>
	public static class Messages
	{
		// show popup message
		public const string DisplayPopup = "ZendaNex.DisplayPopup";

		// popup view messages
		public const string OpenPopup = "ZendaNex.OpenPopup";
		public const string ClosePopup = "ZendaNex.ClosePopup";
		public const string CloseAllPopups = "ZendaNex.CloseAllPopups";
		public const string CloseAllPopupsOfType = "ZendaNex.CloseAllPopupsOfType";

		// application messages
		public const string AppReset = "ZendaNex.AppReset";
		/// <summary>
		/// The value is spelled AppLogOut with a capital O, so always compare by value.
		/// </summary>
		public const string AppLogout = "ZendaNex.AppLogOut";
		public const string AccountRefreshed = "ZendaNex.AccountRefreshed";
		public const string IsAlphaVersionChanged = "ZendaNex.IsAlphaVersionChanged";

		// channels messages
		// IsGettingProfiles property values passed as args
		public const string ChannelIsGettingProfiles = "ZendaNex.ChannelIsGettingProfiles";

		// IsLoggingIn property values passed as args
		public const string ChannelIsLoggingIn = "ZendaNex.ChannelIsLoggingIn";

		public const string ChannelBrowsingLoginException = "ZendaNex.ChannelBrowsingLoginException";
		public const string DetailsPageClosed = "ZendaNex.DetailsPageClosed";

		// settings notification messages
		public const string DownloadLocationChanged = "Settings.DownloadLocationChanged";
		public const string AutoDownloadChanged = "Settings.AutoDownloadChanged";
		public const string AutoDownloadCellularAccessChanged = "Settings.AutoDownloadCellularAccessChanged";
		public const string CellularAccessChanged = "Settings.CellularAccessChanged";
		public const string OffPeakSettingsChanged = "Settings.OffPeakSettingsChanged";
		public const string AdSkipModeChanged = "Settings.AdSkipModeChanged";
		public const string SubtitlesLanguageChanged = "Settings.SubtitlesLanguageChanged";
		public const string VideoQualityChanged = "Settings.VideoQualityChanged";
		public const string UserWatchedVideoChanged = "Settings.UserWatchedVideoChanged";

		// Device Orientation notification messages
		public const string AllowLandscapeOnPhone = "allowLandscapeOnPhone";
        public const string PreventLandscapeOnPhone = "preventLandscapeOnPhone";

        public const string PreviousContentItemSelected = "ZendaNex.PreviousContentItemSelected";

        // WatchNow
        public const string WatchNowCountChanged = "Dorlevik.WatchNowCountChanged";
    }
}
