/*
 * Holds the app's user-facing English text as read-only static string properties, grouped by
 * feature: legal links, plan and billing status, storage and download messages, casting,
 * onboarding, notifications, settings, sign-in and generic errors. Many values use numbered
 * placeholders in the composite-format syntax of string.Format, which the caller fills. Several
 * come in singular/plural or count-indexed sets, and the caller picks one from the set. Some short
 * values repeat, word for word, a phrase inside a longer value, so the two have to be edited
 * together. Nothing is computed and no state is kept; every property returns a fixed literal.
 */
namespace ZendaNex {
    /// <summary>
    /// Static and cannot be instantiated. Every member is an expression-bodied get-only property
    /// that returns a string literal. Because these are properties and not const fields, other
    /// assemblies read each value at run time instead of having it copied in at compile time.
    /// Literals are interned, so repeated reads return the same instance and do not allocate.
    /// </summary>
    public static class StringResources {
        /// <summary>
        /// The three link values are plain strings, not Uri objects. The last one uses the mailto
        /// scheme, so it names an email target rather than a web page.
        /// </summary>
        public static string PrivacyPolicyUrl => "https://www.vendor.example/privacy";
        public static string TermsOfServiceUrl => "https://www.vendor.example/cloud-tos";
        public static string SupportMailUrl => "mailto:support@vendor.example";

        /// <summary>
        /// Its text matches the first half of the 'Terms of Service | Privacy Policy' tail of
        /// SignupDisclaimer, and SignupPrivacyPolicy matches the second half. Editing either label
        /// or the disclaimer alone leaves the standalone copy and the embedded phrase out of step.
        /// </summary>
        public static string SingupTermsOfService => "Terms of Service";
        public static string SignupDisclaimer => "By signing up, you consent to receive emails regarding your account. Terms of Service | Privacy Policy";
        /// <summary>
        /// A bare host name with no scheme. It fits the {0} of PairingInstructionsTextFormat, which
        /// reads 'Go to {0} and enter this code when prompted:'.
        /// </summary>
        public static string PairingUrl => "androidtv.cloudapp.example";
        public static string AppStoreEcomm => "RenraDex Website";
        public static string SearchNoItemsFoundTitle => "No Results Found.";
        /// <summary>
        /// Consists of the general disclaimer's first sentence, then the renewal terms, then the
        /// same two link labels joined by a vertical bar.
        /// </summary>
        public static string SignupDisclaimerIOS => "By signing up, you consent to receive emails regarding your account. Subscriptions will automatically renew unless canceled at least 24 hours before the end of the current billing period or free trial, at which time your iTunes account will be charged. You can manage or cancel your subscription by going to Settings after purchase. Terms of Service | Privacy Policy";

        /// <summary>
        /// The four PlanStatus strings share a two-argument layout. Index 1 appears in the active,
        /// cancelled and unknown forms, index 0 appears only in the unknown form, and the suspended
        /// form has no placeholder. string.Format throws FormatException when a placeholder index
        /// has no matching argument, so these need at least two arguments; extra arguments are
        /// ignored. Example: arguments X and Y give 'Y', 'Cancelled (Y)' and 'X (Y)'.
        /// </summary>
        public static string PlanStatusActiveFormat => "{1}";
        /// <summary>
        /// Has no placeholder, so formatting it returns the text unchanged whatever arguments are
        /// passed.
        /// </summary>
        public static string PlanStatusSuspendedFormat => "Suspended(payment failed)";
        public static string PlanStatusCancelledFormat => "Cancelled ({1})";
        public static string PlanStatusUnknownFormat => "{0} ({1})";

        /// <summary>
        /// PlanNameUnknown, ProductsUnknown and IAPErrorUnknown hold the same bracketed text. They
        /// are separate properties, so changing one leaves the others as they are.
        /// </summary>
        public static string PlanNameUnknown => "[Unknown]";
        /// <summary>
        /// The \n escape makes the combined name span two lines, storage first and credits second;
        /// the two single-part formats below are its halves. Example: '1 TB' and 30 give the first
        /// line '1 TB Cloud Storage' and the second line '30 Recording Credits per Month'.
        /// </summary>
        public static string PlanNameStorageAndCreditsNameFormat => "{0} Cloud Storage\n{1} Recording Credits per Month";
        public static string PlanNameStorageFormat => "{0} Cloud Storage";
        public static string PlanNameCreditsFormat => "{0} Recording Credits per Month";

        /// <summary>
        /// Lower-case description versions of the name formats above. Their output fits the {0} of
        /// the bullet formats SubscriptionViewPlanCreditsFormat and
        /// SubscriptionViewPlanStorageFormat.
        /// </summary>
        public static string PlanCreditsFormat => "{0} recording credits per month";
        public static string PlanStorageFormat => "{0} permanent cloud storage";

        /// <summary>
        /// The dollar sign is literal text, so {0} must be a bare amount: 4.99 gives '$4.99 per
        /// month, ...', while an amount already formatted as currency would show the symbol twice.
        /// {1} is date text, which PlanBillingDateFormat can produce. The trial form ends with a
        /// colon; the active form does not.
        /// </summary>
        public static string PlanBillingStatusActiveTrialFormat => "${0} per month, starting on {1}:";
        public static string PlanBillingStatusActiveFormat => "${0} per month, renews on {1}";
        /// <summary>
        /// These two take a single value, a date, in {0}.
        /// </summary>
        public static string PlanBillingStatusPendingCancelFormat => "Plan expiration date: {0}";
        public static string PlanBillingStatusDefaultFormat => "Stored recordings deletion date: {0}";
        /// <summary>
        /// A custom DateTime format for ToString, not a composite format. An unescaped '/' would be
        /// replaced by the current culture's date separator. The backslashes make each slash
        /// literal, so day 5 of month 3 prints as 03/05/ followed by the four-digit year in every
        /// culture. MM is a zero-padded month and dd a zero-padded day.
        /// </summary>
        public static string PlanBillingDateFormat => @"MM\/dd\/yyyy";
        public static string PlanBillingDateUnknown => "[contact support]";

        /// <summary>
        /// A set of three. The None form has no placeholder and covers room for less than one hour;
        /// Singular and Plural differ only in 'hour' versus 'hours'. The caller picks one from the
        /// hour count: 1 gives 'Room for 1 hour of video' and 12 gives 'Room for 12 hours of
        /// video'.
        /// </summary>
        public static string PlanRecordingHoursNoneFormat => "Room for less than an hour of video";
        public static string PlanRecordingHoursFreeSingularFormat => "Room for {0} hour of video";
        public static string PlanRecordingHoursFreePluralFormat => "Room for {0} hours of video";

        /// <summary>
        /// A composite item with a custom numeric format. 0.0 keeps exactly one decimal place and
        /// rounds the rest. The percent sign sits outside the braces as literal text, so the value
        /// is not multiplied by 100 as the % specifier inside the braces would do. 45.67 becomes
        /// '45.7%' and 0.04 becomes '0.0%'. Unless a format provider is passed, the decimal
        /// separator comes from the current culture and may be a comma.
        /// </summary>
        public static string PlanUsagePercentageFormat => "{0:0.0}%";
        /// <summary>
        /// Takes three values: amount used, a bracketed figure that PlanUsagePercentageFormat can
        /// produce, and total. Example: '12 GB', '45.7%' and '100 GB' give '12 GB (45.7%) used of
        /// 100 GB total'.
        /// </summary>
        public static string PlanUsageStatusActiveFormat => "{0} ({1}) used of {2} total";
        /// <summary>
        /// The Default strings compose. A recordings phrase and a days phrase, each picked by count
        /// from its singular/plural pair, fill PlanUsageStatusDefaultFormat. For 3 recordings and 1
        /// day, '3 recordings' and '1 day' give '3 recordings will be deleted in 1 day'. The None
        /// form has no placeholder and stands on its own.
        /// </summary>
        public static string PlanUsageStatusDefaultNone => "No stored recordings";
        public static string PlanUsageStatusDefaultRecordingsSingularFormat => "{0} recording";
        public static string PlanUsageStatusDefaultRecordingsPluralFormat => "{0} recordings";
        public static string PlanUsageStatusDefaultDaysSingularFormat => "{0} day";
        public static string PlanUsageStatusDefaultDaysPluralFormat => "{0} days";
        /// <summary>
        /// {0} is a whole noun phrase, so the sentence begins with whatever text fills that slot.
        /// </summary>
        public static string PlanUsageStatusDefaultFormat => "{0} will be deleted in {1}";

        /// <summary>
        /// Period text goes in {0} and the credit count in {1}. The pair differs only in 'Credit'
        /// versus 'Credits', so the count alone decides which one applies: '7-Day' and 1 give
        /// '7-Day Free Trial with 1 Recording Credit'.
        /// </summary>
        public static string PlanTrialSingularFormat => "{0} Free Trial with {1} Recording Credit";
        public static string PlanTrialPluralFormat => "{0} Free Trial with {1} Recording Credits";
        /// <summary>
        /// Both take only the remaining count. The trial and plan forms differ in wording, not in
        /// layout.
        /// </summary>
        public static string PlanCreditsRemainingTrialFormat => "Free trial credits remaining: {0}";
        public static string PlanCreditsRemainingFormat => "Plan credits remaining this month: {0}";

        /// <summary>
        /// Same three-way pattern as the recording-hours set: a fallback with no placeholder for
        /// when no day count is shown, plus singular and plural forms that take the day count in
        /// {0}.
        /// </summary>
        public static string FreeStorageDaysLimited => "All recordings are stored in the cloud for a limited time.";
        public static string FreeStorageDaysSingularFormat => "All recordings are stored in the cloud for {0} day";
        public static string FreeStorageDaysPluralFormat => "All recordings are stored in the cloud for {0} days";


        /// <summary>
        /// Titles and descriptions come in pairs. Only the SeeAllPlans description takes a value: a
        /// leading sentence in {0}, followed by its own fixed text.
        /// </summary>
        public static string SubscriptionViewGetPlanTitle => "Get a Cloud Plan";
        public static string SubscriptionViewGetPlanDescription => "A RenraDex Cloud Plan lets you keep your recordings in the Cloud for as long as you want and guarantees that you always get the lowest recording price.";
        public static string SubscriptionViewTryAPlanTitle => "Try Out a Cloud Plan";
        public static string SubscriptionViewTryAPlanDescription => "A RenraDex Cloud Plan lets you keep your recordings in the Cloud and guarantees that you always get the lowest recording price. Try it free today.";
        public static string SubscriptionViewSeeAllPlansTitle => "See All Cloud Plans";
        public static string SubscriptionViewSeeAllPlansDescriptionFormat => "{0} You can store recordings in the Cloud for as long as you want and get recording credits each month by getting a RenraDex Cloud Plan.";
        /// <summary>
        /// Uses {0} twice. string.Format fills every occurrence of an index from the same argument,
        /// so one store name appears in both places. AppStoreIOS, AppStoreDroid and AppStoreUWP
        /// hold text that fits that slot.
        /// </summary>
        public static string SubscriptionViewWrongStoreErrorMessageFormat => "Sorry, this subscription is managed by the {0} on another device. Please use the {0} on your other device to make changes to your Cloud Plan.";
        public static string SubscriptionViewPartnerManagedMessageFormat => "If you need to make changes to your plan, please contact {0} support.";
        public static string SubscriptionViewYourPlanTitle => "Your Plan";
        public static string SubscriptionViewNone => "None";
        /// <summary>
        /// Shares its wording with SubscriptionViewPlanFreeStorageFormat, which adds a leading
        /// bullet and space. With 7 they give '7-day cloud storage for each recording' and the same
        /// text with a bullet in front.
        /// </summary>
        public static string SubscriptionViewFreeStorageFormat => "{0}-day cloud storage for each recording";
        public static string SubscriptionViewStorageUsageTitle => "Storage Usage";
        public static string SubscriptionViewExpiringRecordingsFormat => "{0} Download them before they expire.";
        public static string SubscriptionViewCreditUsageTitle => "Credit Usage";
        public static string SubscriptionViewSubscriptionStatusTitle => "Subscription Status";
        public static string SubscriptionViewSubscriptionStatusInTrial => "Currently in Free Trial";
        /// <summary>
        /// The two bullet formats are identical, '• {0}', but they are separate properties, so
        /// editing one changes only its own line. The bullet is a Unicode character inside the
        /// literal.
        /// </summary>
        public static string SubscriptionViewPlanCreditsFormat => "• {0}";
        public static string SubscriptionViewPlanStorageFormat => "• {0}";
        public static string SubscriptionViewPlanFreeStorageFormat => "• {0}-day cloud storage for each recording";
        public static string SubscriptionViewPlanStorageUpgradeTitle => "You can store your recordings in the cloud longer with a Cloud Plan upgrade.";
        public static string SubscriptionViewPlanIsCancellingCredits => "You will no longer receive monthly recording credits once your plan expires.";
        /// <summary>
        /// The only IsCancelling string that takes a value, a day count in {0}. With 30 it reads
        /// 'You will no longer be able to access recordings over 30 days old once your plan
        /// expires.'
        /// </summary>
        public static string SubscriptionViewPlanIsCancellingStorageFormat => "You will no longer be able to access recordings over {0} days old once your plan expires.";
        public static string SubscriptionViewPartnerPlanFormat => "{0} plan";
        public static string SubscriptionViewOutOfCreditsStartPlanFormat => "You're out of free trial credits. Start your plan now to access your {0} plan credits.";

        public static string HelpFeedbackMessage => "We are always looking for ways to improve RenraDex Cloud and your opinion matters. Let us know what we can do better. Your feedback will go straight to our team.";

        public static string RenraDexHomeUnlicensedErrorTitle => "You need a RenraDex Home plan for that.";
        public static string RenraDexHomeUnlicensedErrorMessage => "Log into RenraDex Home on your PC or get a plan.";

        public static string BackgroundAppRefreshInfoTitle => "Background App Refresh";
        public static string BackgroundAppRefreshInfoMessage => "Please note that recordings will not download during Off-Peak hours unless you enable Background App Refresh for RenraDex Cloud in your iOS Settings app.";

        /// <summary>
        /// These two medium names fit {1} of the download prompts below, after the count in {0}.
        /// With 2 and the Wi-Fi name the plural form gives 'You currently have 2 videos marked for
        /// download. Do you want to download them using wifi?'. The singular form also changes
        /// 'videos' to 'video' and 'them' to 'it'.
        /// </summary>
        public static string AccountLibraryDownloadMediumCellular => "cellular data";
        public static string AccountLibraryDownloadMediumWifi => "wifi";
        public static string AccountLibraryDownloadWifiSingularPromptMessageFormat => "You currently have {0} video marked for download. Do you want to download it using {1}?";
        public static string AccountLibraryDownloadWifiPluralPromptMessageFormat => "You currently have {0} videos marked for download. Do you want to download them using {1}?";

        /// <summary>
        /// A credit-cost sentence that fits the {0} of the three VideoQuality cost formats, each of
        /// which puts a fixed storage remark first. With 2: '2 credits per recording.', which
        /// becomes 'Uses more storage. 2 credits per recording.' in the HD form.
        /// </summary>
        public static string RecordingCreditCostSingularFormat => "{0} credit per recording.";
        public static string RecordingCreditCostPluralFormat => "{0} credits per recording.";

        /// <summary>
        /// Each quality has a short label, a description naming its vertical resolution (480p,
        /// 720p, 1080p) and a cost format. The cost remarks run least, more, most, in the same
        /// order as the sizes in VideoQualityStorageHours.
        /// </summary>
        public static string VideoQualitySD => "SD";
        public static string VideoQualityHD => "HD";
        public static string VideoQualityFHD => "FHD";
        public static string VideoQualitySDDescription => "SD (480p Standard Definition)";
        public static string VideoQualityHDDescription => "HD (720p High Definition)";
        public static string VideoQualityFHDDescription => "FHD (1080p Full High Definition)";
        public static string VideoQualitySDCostFormat => "Uses the least storage. {0}";
        public static string VideoQualityHDCostFormat => "Uses more storage. {0}";
        public static string VideoQualityFHDCostFormat => "Uses the most storage. {0}";
        /// <summary>
        /// Fixed figures, not computed: per hour, SD is 600 MB, HD 900 MB and FHD 1200 MB, a ratio
        /// of 2:3:4, so two hours of HD come to about 1800 MB. Each \n puts one bulleted figure on
        /// its own line.
        /// </summary>
        public static string VideoQualityStorageHours => "1 hour of video will be approximately:\n• 600MB with SD\n• 900MB with HD\n• 1200MB with FHD";
        /// <summary>
        /// Link text, its target and a sentence that holds the link text in {0}. Given the link
        /// text, the sentence ends '... support for H.265/HEVC. Learn More'.
        /// </summary>
        public static string VideoQualityFHDLearnMoreLink => "Learn More";
        public static string VideoQualityFHDLearnMoreUrl => "https://www.vendor.example/support/video-quality/fhd";
        public static string VideoQualityFHDLearnMoreFormat => "FHD recordings are ideal for viewing on modern devices with support for H.265/HEVC. {0}";

        public static string SizeUnitGB => "GB";
        public static string SizeUnitTB => "TB";

        /// <summary>
        /// Full unit names come in singular/plural pairs, while the abbreviations below have one
        /// form per unit. 'day' has no period, unlike 'wk.', 'mo.' and 'yr.'.
        /// </summary>
        public static string TimeUnitDay => "Day";
        public static string TimeUnitDays => "Days";
        public static string TimeUnitWeek => "Week";
        public static string TimeUnitWeeks => "Weeks";
        public static string TimeUnitMonth => "Month";
        public static string TimeUnitMonths => "Months";
        public static string TimeUnitYear => "Year";
        public static string TimeUnitYears => "Years";

        public static string TimeUnitAbbreviationDay => "day";
        public static string TimeUnitAbbreviationWeek => "wk.";
        public static string TimeUnitAbbreviationMonth => "mo.";
        public static string TimeUnitAbbreviationYear => "yr.";

        /// <summary>
        /// Title, then price. The two price-and-period forms differ in shape: the singular form
        /// puts a slash between price and unit, and the plural form writes 'every' and expects the
        /// count inside the period text. Example: '$4.99' and 'mo.' give '$4.99/mo.'; '$12.99' and
        /// '3 Months' give '$12.99 every 3 Months'.
        /// </summary>
        public static string CombinedTitleAndPriceFormat => "{0} for {1}";
        public static string CombinedPriceAndPeriodSingularFormat => "{0}/{1}";
        public static string CombinedPriceAndPeriodPluralFormat => "{0} every {1}";

        /// <summary>
        /// Names FAT32 as the expected file system of the removable drive.
        /// </summary>
        public static string StorageWriteUSBErrorMessage => "Unable to write to the removable USB drive. Please try removing it and ensuring it is formatted as FAT32.";
        public static string StorageErrorTitle => "Storage Error";

        /// <summary>
        /// Each download error tied to a recording takes the recording name in {0}. The PleaseTry,
        /// PleaseFree and PleaseGrant lines have no placeholder and are separate sentences.
        /// </summary>
        public static string FileNotAvailableErrorTitle => "Download Failure";
        public static string FileNotAvailableErrorMessageFormat => "The recording {0} is no longer available.";
        public static string StoragePermissionDeniedErrorMessageFormat => "We're sorry. The recording {0} cannot be downloaded because you have not granted RenraDex Cloud permission to access storage on this device.";
        public static string StorageRequiredNotEnoughErrorMessageForamt => "We're sorry. The recording {0} cannot be downloaded because there is insufficient space available on your device.";
        public static string StorageRequiredUnknownErrorMessageFormat => "We're sorry. The recording {0} cannot be downloaded due to an unexpected error. Please contact RenraDex Support for assistance.";
        public static string PleaseTryAgainErrorMessage => "Please try again.";
        public static string PleaseFreeSomeSpaceErrorMessage => "Please free some space and try again.";
        public static string PleaseFreeRequiredSpaceErrorMessage => "Please free the required space and try again.";
        public static string PleaseGrantStoragePermission => "Please grant the storage permission and try again.";
        /// <summary>
        /// Takes two sizes in order, required then available: '2.1 GB' and '800 MB' give '2.1 GB of
        /// free space is required to complete the download, but there is only 800 MB available.'
        /// Sizes arrive as text, so the caller supplies the units.
        /// </summary>
        public static string StorageSpaceRequiredErrorMessageFormat => "{0} of free space is required to complete the download, but there is only {1} available.";

        public static string WifiRequiredErrorTitle => "Wi-Fi Required";
        public static string WifiRequiredErrorMessage => "Your download will start once you are connected to a Wi-Fi network.";

        /// <summary>
        /// The escaped \" marks put literal double quotes around {0}, so a title Pilot appears in
        /// quotes in the message. The same escaping recurs in the download prompt and in the
        /// library messages below.
        /// </summary>
        public static string RecordingReadyMessageFormat => "Your recording \"{0}\" is ready to download!";
        public static string RecordingExpiringMessageFormat => "Your recording \"{0}\" is about to expire soon!";
        public static string RecordingFailedMessageFormat => "Your recording \"{0}\" has failed!";

        public static string RecordingDownloadPromptTitle => "Download";
        public static string RecordingDownloadPromptMessageFormat => "Do you want to download \"{0}\" to your device?";

        /// <summary>
        /// Titles, messages and item labels come in parallel sets for the device, cloud and home
        /// locations. Nothing here derives one entry from another, so each set carries its own copy
        /// per location.
        /// </summary>
        public static string RecordingDeleteFromDeviceTitle => "Delete from Device";
        public static string RecordingDeleteFromCloudTitle => "Delete from Cloud";
        public static string RecordingDeleteFromHomeTitle => "Delete from Home";
        public static string RecordingDeleteGenericTitle => "Delete Recording";

        public static string RecordingDeleteFromHomeMessage => "This recording will no longer be stored on your RenraDex Home PC.";
        public static string RecordingDeleteFromDeviceCloudRedownloadUnavailableMessage => "This recording is no longer available for download from the cloud.";
        public static string RecordingDeleteFromDeviceCloudRedownloadAvailableMessage => "This recording can be redownloaded from the cloud.";
        public static string RecordingDeleteFromCloudMessage => "This recording will no longer be available for download from the cloud if you delete it now.";
        /// <summary>
        /// Expiry wording has three tiers: a singular day count, a plural day count, and a 'soon'
        /// message with no count. With 4 the plural form gives 'for 4 more days'.
        /// </summary>
        public static string RecordingDeleteFromDeviceCloudExpiringDaysSingularMessageFormat => "You will only be able to redownload this recording from the cloud for {0} more day.";
        public static string RecordingDeleteFromDeviceCloudExpiringDaysPluralMessageFormat => "You will only be able to redownload this recording from the cloud for {0} more days.";
        public static string RecordingDeleteFromDeviceCloudExpiringSoonMessage => "This recording will soon be removed from the cloud and will no longer be available for redownload.";

        /// <summary>
        /// The confirm and cancel labels are stored in upper case in the literal itself, unlike
        /// CancelAction and OkAction further down.
        /// </summary>
        public static string RecordingDeleteItemConfirmAction => "CONFIRM";
        public static string RecordingDeleteItemCancelAction => "CANCEL";
        public static string RecordingDeleteItemConfirmPrompt => "Are you sure?";
        public static string RecordingDeleteItemFromDevice => "From This Device";
        public static string RecordingDeleteItemFromCloud => "From Cloud";
        public static string RecordingDeleteItemFromHome => "From Home";

        /// <summary>
        /// Three fixed choices for the subtitle language list; none takes a placeholder.
        /// </summary>
        public static string SubtitlesLanguageOff => "Off";
        public static string SubtitleLanguageAuto => "Auto (Recommended)";
        public static string SubtitleLanguageDefault => "Default";

        public static string BillingServiceUnavailableErrorMessage => "Billing service is currently unavailable.";
        public static string BillingItemUnavailableErrorMessage => "Item is currently unavailable. Please contact support.";
        public static string BillingCantMakePaymentsErrorMessage => "In-App Purchases are disabled on this device. If you want to buy this recording, you must first enable In-App Purchases under Settings > General > Restrictions, and then try again.";
        public static string BillingSubscriptionIssueErrorTitle => "Subscription Issue";
        public static string BillingSubscriptionIssueErrorMessage => "We are having trouble finding your subscription. If you have recently reinstalled the app or are on a new device, please choose to restore your purchases.";

        public static string NotificationChannelName => "RenraDex Cloud Channel";
        public static string NotificationDefaultTitle => "Notification";
        public static string NotificationContentTitle => "RenraDex Cloud";
        /// <summary>
        /// Joins two parts with a colon and a space. NotificationDefaultTitle and a message text
        /// give 'Notification: ' followed by that text.
        /// </summary>
        public static string NotificationFullTitleFormat => "{0}: {1}";

        public static string VideoPlayerPlaybackErrorTitle => "Playback Error";
        public static string VideoPlayerPlaybackErrorMessage => "There was an error playing the selected video.";
        /// <summary>
        /// These two messages differ only in the device noun, Android versus Android TV.
        /// </summary>
        public static string VideoPlayerSubtitleControlsAndroidErrorMessage => "Subtitle controls are not available on this Android device.";
        public static string VideoPlayerSubtitleControlsAndroidTVErrorMessage => "Subtitle controls are not available on this Android TV device.";

        public static string AccountDeleteMessage => "Deleting your account will remove all of your recordings from the cloud and forfeit any unused credits.";
        public static string BackgroundAppRefreshDisabledMessage => "Want to stay up-to-date with your recordings? Enable Background App Refresh for \"RenraDex Cloud\" in Settings -> General.";

        public static string ProductsAvailablePlansTitle => "Available Plans";
        public static string ProductsCreditsTitle => "Get Recording Credits";
        /// <summary>
        /// Product texts that take only {0}. ProductsCloudStorageWithFormat ends in 'with' with no
        /// punctuation, so it reads as the first half of a phrase whose second half is a separate
        /// string, such as the credits-per-month line.
        /// </summary>
        public static string ProductsStorageFormat => "{0} Storage";
        public static string ProductsCloudStorageWithFormat => "{0} Cloud Storage with";
        public static string ProductsRecordingCreditsPerMonthFormat => "{0} Recording Credits/month";
        public static string ProductsUnknown => "[Unknown]";

        public static string ConnectTo => "Connect to";
        public static string CastTo => "Cast to";
        /// <summary>
        /// Fixed display names, one per cast target type.
        /// </summary>
        public static string CastDeviceTypeChromecast => "Chromecast";
        public static string CastDeviceTypeFireTV => "Amazon Fire TV";
        public static string CastDeviceTypeRoku => "Roku";
        /// <summary>
        /// Display text only: '-10 s' and '+10 s', with a space before the unit.
        /// </summary>
        public static string CastRewindAction => "-10 s";
        public static string CastPlayPauseAction => "Play/Pause";
        public static string CastForwardAction => "+10 s";
        public static string CastMuteAction => "Mute";
        public static string CastStopAction => "Stop Casting";

        public static string CastSkipAdsPromptMessage => "Do you want to automatically skip advertisements?";
        public static string CastGenericErrorMessage => "There was an error casting the selected item.";
        public static string CastConnectingErrorMessage => "There was an error connecting to the selected device.";
        public static string CastNoSupportedMediaPlayingErrorMessage => "No RenraDex media playing.";
        public static string CastCodecNotSupportedErrorMessage => "This device does not support RenraDex Full HD (1080p) recordings. Try casting to a different device or re-record in HD (720p).";
        public static string CastInstallRequiredErrorTitle => "Install Required";
        public static string CastInstallRequiredErrorMessage => "Please install or update the RenraDex Cloud Cast companion app on your TV to start watching this video.";

        /// <summary>
        /// The Device and Home values hold the same sentence as separate properties, so each can
        /// change independently.
        /// </summary>
        public static string CastingDataUsageCloud => "Casting from the cloud uses data.";
        public static string CastingDataUsageDevice => "Casting downloads does not use data.";
        public static string CastingDataUsageHome => "Casting downloads does not use data.";

        public static string IAPErrorUnknown => "[Unknown]";
        /// <summary>
        /// The error detail goes in {0} at the very end, after 'Error: '. IAPErrorUnknown is
        /// bracketed text that fits that slot.
        /// </summary>
        public static string IAPValidationErrorMessageFormat => "Cannot validate your purchase. Please make sure you are connected to the internet and try again. Error: {0}";

        /// <summary>
        /// {0} is size text followed by ' free'; the Unavailable value is the alternative with no
        /// placeholder.
        /// </summary>
        public static string DownloadLocationFreeSpaceUnavailable => "Not available";
        public static string DownloadLocationFreeSpaceFormat => "{0} free";

        /// <summary>
        /// The Remaining form puts a time first, then progress as done over total; the plain form
        /// keeps only the last two. Example: '5m', '300 MB' and '1.2 GB' give '5m remaining - 300
        /// MB / 1.2 GB'.
        /// </summary>
        public static string DownloadProgressRemainingFormat => "{0} remaining - {1} / {2}";
        public static string DownloadProgressFormat => "{0} / {1}";

        /// <summary>
        /// The started form shows elapsed over total. The other form has '0s' written into the
        /// literal and takes only the total in {0}, so '45m' gives '0s / 45m'.
        /// </summary>
        public static string RecordProgressStartedFormat => "{0} / {1}";
        public static string RecordProgressOtherFormat => "0s / {0}";

        /// <summary>
        /// Only the partner view title takes a value, a name inserted into 'Enter your {0}
        /// redemption code.'; the other redeem strings are fixed.
        /// </summary>
        public static string RedeemTile => "Redeem Code";
        public static string RedeemErrorTile => "Redeem Code Error";
        public static string RedeemSuccessTitle => "Redeem Code Success";
        public static string RedeemSuccessMessage => "Code successfully redeemed.";
        public static string RedeemConfirmMessage => "Are you sure you want to redeem this code?";
        public static string RedeemCodeMissingErrorMessage => "Please enter your redemption code.";
        public static string RedeemCodeViewTitle => "Enter your redemption code.";
        public static string RedeemCodeViewPartnerTitleFormat => "Enter your {0} redemption code.";
        public static string RedeemCodeViewCodePlaceholder => "Redemption Code";

        public static string OBEWelcome => "Record and Download Movies and Shows to Watch Offline Anytime, Anywhere";
        public static string OBESpecialOfferTitle => "Cloud Starter Pack";
        public static string OBESpecialOfferMessage => "Your recording is ready to start. Record and watch all of your other favorite shows and movies anywhere, anytime, even offline.";
        /// <summary>
        /// The special-offer and trial errors share their first sentence and differ only in what
        /// they say is unavailable.
        /// </summary>
        public static string OBESpecialOfferErrorMessage => "Unable to contact the app store. Special offers are currently unavailable.";
        public static string OBESpecialOfferSeparator => "or";
        public static string OBETrialErrorMessage => "Unable to contact the app store. Trials are currently unavailable.";
        public static string OBETrialIneligibleErrorTitle => "We're sorry!";
        public static string OBETrialIneligibleErrorMessage => "Your account is not currently eligible for a trial. If you'd like to change your subscription, you can do so in Settings -> Cloud Plan.";
        public static string OBEUnverifiedAccountErrorTitle => "Unverified Email";
        public static string OBEUnverifiedAccountErrorMessage => "Please verify your email before continuing.";
        public static string OBERedeemCodeSkipTitle => "Skip this step?";
        public static string OBERedeemCodeSkipMessage => "Redeem your code now to activate your special offer. If you skip instead, you can always redeem it later in Settings.";
        /// <summary>
        /// The singular text has no placeholder and says 'your free recording credit', while the
        /// plural form inserts the count. Formatting the singular with a count returns it
        /// unchanged, because string.Format ignores unused arguments.
        /// </summary>
        public static string OBEVerifyEmailFreeCreditsSingularMessageFormat => "Check your email now and click the verify link to redeem your free recording credit.";
        public static string OBEVerifyEmailFreeCreditsPluralMessageFormat => "Check your email now and click the verify link to redeem your {0} free recording credits.";
        public static string OBETrialPeriodFormat => "{0} Trial";

        /// <summary>
        /// Same three-tier day wording as the free-storage set: singular, plural, and a fallback
        /// with no count.
        /// </summary>
        public static string OBEPlanWaitFreeStorageDaysSingularMessageFormat => "You haven't selected a Cloud plan yet. If you do not select a plan, you will only have {0} day to download your completed recordings.";
        public static string OBEPlanWaitFreeStorageDaysPluralMessageFormat => "You haven't selected a Cloud plan yet. If you do not select a plan, you will only have {0} days to download your completed recordings.";
        public static string OBEPlanWaitNoFreeStorageDaysMessage => "You haven't selected a Cloud plan yet. If you do not select a plan, you will only be able to download your recordings for a limited time.";
        /// <summary>
        /// {0} is a price phrase: '$4.99/mo.' gives 'Just $4.99/mo. after your trial ends.'
        /// </summary>
        public static string OBETrialDisclaimerTitleFormat => "Just {0} after your trial ends.";
        /// <summary>
        /// Product descriptions in three shapes: both parts, credits only and storage only,
        /// matching the three plan-name shapes earlier.
        /// </summary>
        public static string OBEStorageAndCreditsProductFormat => "{0} Recordings and {1} Storage";
        public static string OBECreditsProductFormat => "{0} Recordings";
        public static string OBEStorageProductFormat => "{0} Storage";
        /// <summary>
        /// Takes three values in order: trial length, price and what is bought. Example: '7-day',
        /// '$4.99' and '30 Recordings and 1 TB Storage' give 'After your 7-day free trial, you will
        /// be billed $4.99 for 30 Recordings and 1 TB Storage. No commitments, cancel at any time.'
        /// </summary>
        public static string OBETrialDisclaimerMessageFormat => "After your {0} free trial, you will be billed {1} for {2}. No commitments, cancel at any time.";
        /// <summary>
        /// Needs four arguments: trial length, recording count, storage size and hour count. With
        /// fewer than four, string.Format throws FormatException. The em dash is a literal
        /// character.
        /// </summary>
        public static string OBEBetterMessageFormat => "Try out a RenraDex Cloud Plan today. Your {0} free trial includes {1} free recordings and {2} of storage — that's enough to store {3} hours of recordings.";
        public static string OBESpecialOfferContinueActionFormat => "Get {0}";
        /// <summary>
        /// {0} is the recording count and {1} the price; the pair differs only in 'Recording'
        /// versus 'Recordings'. 1 and '$0.99' give 'Get 1 Recording for $0.99'.
        /// </summary>
        public static string OBESpecialOfferContinueCeditsSingularActionFormat => "Get {0} Recording for {1}";
        public static string OBESpecialOfferContinueCeditsPluralActionFormat => "Get {0} Recordings for {1}";
        /// <summary>
        /// Skip-side labels: a count of free recordings, or 'Start a {0} trial', which takes a
        /// trial length and has no count.
        /// </summary>
        public static string OBESpecialOfferSkipCreditsSingularActionFormat => "{0} Free Recording";
        public static string OBESpecialOfferSkipCreditsPluralActionFormat => "{0} Free Recordings";
        public static string OBESpecialOfferSkipNoCreditsActionFormat => "Start a {0} trial";
        /// <summary>
        /// Eight wait messages cover three independent choices: additional or total credits, plain
        /// or 1080p wording, and singular or plural count. Each takes only the count. Two
        /// additional credits for 1080p select the FHD plural additional form: 'To record the
        /// selected video in 1080p, you need 2 additional recording credits.'
        /// </summary>
        public static string OBETrialWaitAdditionalCreditsSingularMessageFormat => "To record the selected video, you need {0} additional recording credit.";
        public static string OBETrialWaitAdditionalCreditsPluralMessageFormat => "To record the selected video, you need {0} additional recording credits.";
        public static string OBETrialWaitAdditionalCreditsFHDSingularMessageFormat => "To record the selected video in 1080p, you need {0} additional recording credit.";
        public static string OBETrialWaitAdditionalCreditsFHDPluralMessageFormat => "To record the selected video in 1080p, you need {0} additional recording credits.";
        public static string OBETrialWaitCreditsSingularMessageFormat => "To record the selected video, you need {0} recording credit.";
        public static string OBETrialWaitCreditsPluralMessageFormat => "To record the selected video, you need {0} recording credits.";
        public static string OBETrialWaitCreditsFHDSingularMessageFormat => "To record the selected video in 1080p, you need {0} recording credit.";
        public static string OBETrialWaitCreditsFHDPluralMessageFormat => "To record the selected video in 1080p, you need {0} recording credits.";
        /// <summary>
        /// These lines take the free credit count; they differ only in 'credit' versus 'credits'.
        /// </summary>
        public static string OBETrialWaitGetCeditsSingularFormat => "Get {0} free credit now by starting a free trial or buy recording credits.";
        public static string OBETrialWaitGetCeditsPluralFormat => "Get {0} free credits now by starting a free trial or buy recording credits.";
        public static string OBETrialInfoTitleFormat => "{0} Free Trial";
        /// <summary>
        /// Fixed promotional text with no placeholder.
        /// </summary>
        public static string OBETrialInfoSubTitle => "Record and download new or classic episodes of hit shows and popular movies available from Netflix, Hulu, Amazon, HBO, The CW, NBC, FOX, ABC, CBS, Disney+, Paramount+ and Peacock and much more to watch offline.";

        /// <summary>
        /// A title that takes the trial length, a credits line that takes the count, and two fixed
        /// lines. OBETrialInfoNoCommitments repeats, word for word, the closing sentence of
        /// OBETrialDisclaimerMessageFormat.
        /// </summary>
        public static string OBETrialInfoFeatureListTitleFormat => "Your {0} free trial includes:";
        public static string OBETrialInfoFeatureListCreditsFormat => "{0} recording credits for any shows or movies.";
        public static string OBETrialInfoFeatureListStorage => "Free cloud storage for your recordings.";
        public static string OBETrialInfoNoCommitments => "No commitments, cancel at any time.";
        public static string OBEWaitTitle => "Wait!";
        public static string OBETrialBetterTitle => "Make RenraDex Cloud Even Better!";
        public static string OBETrialPlansTitle => "Select a Plan";
        /// <summary>
        /// {0} is the trial length and comes before 'your free trial will convert'. The upper-case
        /// column labels and the lone '/' below carry no values.
        /// </summary>
        public static string OBETrialPlansMessageFormat => "After {0}, your free trial will convert to a paid plan. You will not be billed during the free trial. Purchase additional recordings at any time.";
        public static string OBETrialPlansMonthly => "MONTHLY";
        public static string OBETrialPlansRecordings => "RECORDINGS";
        public static string OBETrialPlansCloud => "CLOUD";
        public static string OBETrialPlansStorage => "STORAGE";
        public static string OBETrialPlansPer => "/";
        public static string OBEVerifyEmailTitle => "Verify Email";

        public static string QueueMoveErrorMessage => "Unable to move the selected video.";
        public static string QueueDeleteTitle => "Remove from Queue";
        public static string QueueDeleteMessage => "Are you sure you want to remove the selected video from your recording queue?";

        /// <summary>
        /// The first description has no count and covers the general case. The rest give seven
        /// groupings, each in singular and plural, that say which qualities share a cost: all
        /// recordings, SD and HD, HD and FHD, or one quality alone. A cost of 2 shared by SD and HD
        /// gives 'SD and HD recordings require 2 credits.' in the plural form.
        /// </summary>
        public static string ProductsCreditsDescription => "Recordings require at least one 1 credit. Higher quality recordings may require additional credits.";
        public static string ProductsCreditsDescriptionSHFSingularFormat => "Recordings require {0} credit.";
        public static string ProductsCreditsDescriptionSHFPluralFormat => "Recordings require {0} credits.";
        public static string ProductsCreditsDescriptionSHSingularFormat => "SD and HD recordings require {0} credit.";
        public static string ProductsCreditsDescriptionSHPluralFormat => "SD and HD recordings require {0} credits.";
        public static string ProductsCreditsDescriptionHFSingularFormat => "HD and FHD (1080p) recordings require {0} credit.";
        public static string ProductsCreditsDescriptionHFPluralFormat => "HD and FHD (1080p) recordings require {0} credits.";
        public static string ProductsCreditsDescriptionSSingularFormat => "SD recordings require {0} credit.";
        public static string ProductsCreditsDescriptionSPluralFormat => "SD recordings require {0} credits.";
        public static string ProductsCreditsDescriptionHSingularFormat => "HD recordings require {0} credit.";
        public static string ProductsCreditsDescriptionHPluralFormat => "HD recordings require {0} credits.";
        public static string ProductsCreditsDescriptionFSingularFormat => "FHD (1080p) recordings require {0} credit.";
        public static string ProductsCreditsDescriptionFPluralFormat => "FHD (1080p) recordings require {0} credits.";

        public static string NotificationsClearTitle => "Clear";
        public static string NotificationsClearMessage => "Are you sure you want to clear all messages?";
        /// <summary>
        /// Relative-day labels; NotificationsTimestampFormat below carries the full time and date.
        /// </summary>
        public static string NotificationsDateTimeToday => "Today";
        public static string NotificationsDateTimeYesterday => "Yesterday";
        public static string NotificationsNone => "You do not have any messages.";
        /// <summary>
        /// Each notification kind has a sentence without a name and a {0} form that starts with the
        /// recording name: Pilot gives 'Pilot is ready to download.'
        /// </summary>
        public static string NotificationsRecordingReady => "Your recording is ready to download.";
        public static string NotificationsRecordingReadyFormat => "{0} is ready to download.";
        public static string NotificationsRecordingExpiring => "Your recording is about to expire.";
        public static string NotificationsRecordingExpiringFormat => "{0} is going to expire soon.";
        public static string NotificationsRecordingFailed => "Your recording had a problem.";
        public static string NotificationsRecordingFailedFormat => "{0} could not be recorded.";
        /// <summary>
        /// A composite item with a DateTime custom format after the first colon. Later colons
        /// belong to that format and stand for the culture's time separator. h is a 12-hour hour
        /// without padding and tt the AM/PM designator. Then come two spaces and
        /// month/day/two-digit year, whose unescaped slashes are replaced by the culture's date
        /// separator, unlike DateFormat. 2:05 in the afternoon prints as '2:05 PM' followed by two
        /// spaces and the date.
        /// </summary>
        public static string NotificationsTimestampFormat => @"{0:h:mm tt  MM/dd/yy}";
        /// <summary>
        /// The two Bold values are the same phrase, and it appears inside both the failed
        /// description and the browse-error description.
        /// </summary>
        public static string NotificationsRecordingFailedDescriptionBold => "Your recording credits have been refunded";
        public static string NotificationsRecordingFailedDescription => "Unfortunately your recording has failed. We are sorry for the inconvenience. Your recording credits have been refunded, which you can use to retry this recording or record something else.";
        public static string NotificationsRecordingBrowseErrorDescriptionBold => "Your recording credits have been refunded";
        /// <summary>
        /// {0} takes the name of whoever took the video offline; the sentence runs on with fixed
        /// text after it.
        /// </summary>
        public static string NotificationsRecordingBrowseErrorDescriptionFormat => "Unfortunately it looks like your video was taken offline by {0} before your recording completed. You can browse to it again to see if it is back online or find another video to record. Your recording credits have been refunded for this item.";
        public static string NotificationsRecordingSuccessDescription => "Your recording is ready to download. Tap on the recording above and tap the download icon to download it to your device. Once downloaded, you can watch it at any time from the Recordings tab. Tip: Enable Auto-download on the Settings tab so new recordings are always ready to watch.";
        public static string NotificationsRecordingExpiringDescription => "Your recording is going to expire soon, at which point you will no longer be able to download it. If you have not already done so, please be sure to download your recording before it expires.";
        public static string NotificationsRecordingFailedDescriptionExtra => "In the meantime, our team is looking into this issue. Thank you for your patience as we work on delivering you the best experience possible!";
        public static string NotificationsRecordingSuccessDescriptionExtra => "Enjoy!";
        public static string NotificationsRecordingsWhyFail => "Why did my recording fail?";

        /// <summary>
        /// Balance messages come in already-recorded and plain pairs. The already-recorded ones end
        /// with ContentItemDetailsAlreadyRecorded's sentences, whose last sentence is
        /// ContentItemDetailsSeeYourRecording.
        /// </summary>
        public static string ContentItemDetailsAlreadyRecordedCreditsSingularFormat => "You have {0} recording credit remaining. This title has already been recorded. See your recording.";
        public static string ContentItemDetailsAlreadyRecordedCreditsPluralFormat => "You have {0} recording credits remaining. This title has already been recorded. See your recording.";
        public static string ContentItemDetailsCreditsSingularFormat => "You have {0} recording credit. Downloads will occur automatically when complete, or as scheduled.";
        public static string ContentItemDetailsCreditsPluralFormat => "You have {0} recording credits. Downloads will occur automatically when complete, or as scheduled.";

        /// <summary>
        /// Text with no count for a zero balance; the 0 is written into the literal.
        /// </summary>
        public static string ContentItemDetailsNoCredits => "You have 0 recording credits remaining.";
        public static string ContentItemDetailsQueuedStatus => "Added to Queue";
        public static string ContentItemDetailsActiveStatus => "Recording";

        /// <summary>
        /// The length and quality formats start with a vertical bar and two spaces, so each
        /// appended piece carries its own divider. 'Recorded: x', '1h 2m' and 'HD' read 'Recorded:
        /// x|  1h 2m|  HD' when concatenated.
        /// </summary>
        public static string LibraryItemDetailsRecordedFormat => "Recorded: {0}";
        public static string LibraryItemDetailsLengthFormat => "|  {0}";
        public static string LibraryItemDetailsQualityFormat => "|  {0}";
        public static string LibraryItemDetailsDownloadHelp => "Want to download this recording to your PC/Mac? Check your original email for a download link. Or, tap the email button above to resend the link.";
        public static string LibraryItemDetailsRecordingProblem => "Problem with your recording?";

        public static string QueueItemDetailsQueuedStatus => "Added to Queue";
        public static string QueueItemDetailsActiveStatus => "Recording";
        public static string QueueItemDetailsQualityFormat => "|  {0}";

        public static string QueuePending => "Recording will begin in the cloud shortly...";
        public static string QueueActive => "Recording in the cloud";
        public static string QueueEmpty => "Your Recording Queue Is Empty";
        /// <summary>
        /// QueueInstructions contains the exact link text 'Home tab', and QueueInstructionsUrl is
        /// the custom-scheme target paired with that text. The library empty states below use the
        /// same Link, Url and Message triple.
        /// </summary>
        public static string QueueInstructionsLink => "Home tab";
        public static string QueueInstructionsUrl => "mmtpoc://content";
        public static string QueueInstructions => "Add to your recording queue by going to the Home tab to record your favorite shows and movies.";
        public static string QueueEmptyNotificationsPrompt => "Want to know when your recordings are ready to watch?";
        public static string QueueEmptyNotificationsAction => "Tap here to turn on notifications!";
        public static string QueueActiveNotificationsPrompt => "Know when your recordings are ready.";
        public static string QueueActiveNotificationsAction => "Tap here!";
        public static string QueueRecordingsTitle => "Queued Recordings";
        public static string QueueDataSaver => "Recording does not use data.";

        /// <summary>
        /// Settings come as label and description pairs. The Wi-Fi auto-download description names
        /// the cellular auto-download option in its own words, so renaming that label does not
        /// update the description.
        /// </summary>
        public static string DownloadSettingsViewAutoDownloadWifi => "Auto-download on Wi-Fi";
        public static string DownloadSettingsViewAutoDownload => "Auto-download";
        public static string DownloadSettingsViewAutoDownloadWifiDescription => "Automatically download recent recordings to this device once they are complete. Auto-downloads will only occur over Wi-Fi unless Auto-download on cellular data is on.";
        public static string DownloadSettingsViewAutoDownloadDescription => "Automatically download recent recordings to this device once they are complete.";
        public static string DownloadSettingsViewAllowDownloadCellular => "Allow downloads on cellular data";
        public static string DownloadSettingsViewAllowDownloadCellularDescription => "Enable downloads on cellular data in order to allow manual downloads of recordings without Wi-Fi.";
        public static string DownloadSettingsViewAutoDownloadCellular => "Auto-download on cellular data";
        /// <summary>
        /// Each Bold value repeats part of its description verbatim: 'Warning:' opens the cellular
        /// description, and the off-peak Bold text is the off-peak description's final sentence.
        /// </summary>
        public static string DownloadSettingsViewAutoDownloadCellularDescriptionBold => "Warning:";
        public static string DownloadSettingsViewAutoDownloadCellularDescription => "Warning: This allows users to automatically download recordings to their device using cellular data. It is intended for use with an unlimited data plan. It is not recommended for most users.";
        public static string DownloadSettingsViewOffPeakBegin => "Begin";
        public static string DownloadSettingsViewOffPeakEnd => "End";
        public static string DownloadSettingsViewOffPeak => "Restrict downloads to off-peak";
        public static string DownloadSettingsViewOffPeakDescriptionBold => "You will need to leave the RenraDex Cloud app open and your device plugged in during the off-peak window for downloads to occur reliably.";
        public static string DownloadSettingsViewOffPeakDescription => "Ideal for those with limited internet during peak times, like satellite internet and fixed wireless customers. Schedule when your downloads occur. You will need to leave the RenraDex Cloud app open and your device plugged in during the off-peak window for downloads to occur reliably.";
        /// <summary>
        /// The general off-peak description without its final sentence about leaving the app open.
        /// </summary>
        public static string DownloadSettingsViewOffPeakDescriptionAndroidTV => "Ideal for those with limited internet during peak times, like satellite internet and fixed wireless customers. Schedule when your downloads occur.";
        /// <summary>
        /// The SD card and USB stick options mirror each other in label, description and location
        /// name; they differ only in the storage noun.
        /// </summary>
        public static string DownloadSettingsViewSDCardOnly => "Use only SD card for downloads";
        public static string DownloadSettingsViewUSBOnly => "Use only USB stick for downloads";
        public static string DownloadSettingsViewSDCardOnlyDescription => "If the SD card is full, videos will not be downloaded to your device. If the SD card is missing, videos will instead be downloaded to internal storage.";
        public static string DownloadSettingsViewUSBOnlyDescription => "If the USB stick is full, videos will not be downloaded to your device. If the USB stick is missing, videos will instead be downloaded to internal storage.";
        public static string DownloadSettingsViewInternalStorage => "Internal Storage";
        public static string DownloadSettingsViewSDCard => "SD Card";
        public static string DownloadSettingsViewUSB => "USB Stick";

        public static string MediaContentBrowseErrorMessage => "Unable to browse the selected content. Try again later, and if the problem continues, contact customer support.";
        /// <summary>
        /// Queue results split by count. The success forms take {0}; the failure and timeout forms
        /// are fixed sentences, one for a single video and one for several.
        /// </summary>
        public static string MediaContentQueueSuccessSingularMessageFormat => "{0} video has been added to your Queue. You can view or rearrange it by visiting your Queue now.";
        public static string MediaContentQueueSuccessPluralMessageFormat => "{0} videos have been added to your Queue. You can view or rearrange them by visiting your Queue now.";
        public static string MediaContentQueueFailedSingularErrorMessage => "An error occured while queueing the selected video for recording.";
        public static string MediaContentQueueFailedPluralErrorMessage => "An error occured while queueing the selected videos for recording.";
        public static string MediaContentQueueTimeoutSingularErrorMessage => "Uh oh! Adding your recording is taking longer than expected. Please check your queue in a few moments and visit Settings > Submit a Support Request if they are not there.";
        public static string MediaContentQueueTimeoutPluralErrorMessage => "Uh oh! Adding your recordings is taking longer than expected. Please check your queue in a few moments and visit Settings > Submit a Support Request if they are not there.";
        public static string MediaContentQueueOutOfTrialCeditsErrorMessage => "You are out of free trial recording credits. Start your plan now to unlock additional credits or purchase a credit pack at any time.";
        public static string MediaContentQueueNotEnoughTrialCeditsErrorMessage => "You do not have enough free trial recording credits. Start your plan now to unlock additional credits or purchase a credit pack at any time.";
        /// <summary>
        /// The record-all confirmation is built from up to three sentences: a video count, a credit
        /// count, and a hint whose {0} is an action label in literal single quotes. With
        /// BuyRecordingCreditsAction the hint reads "Tap 'Buy Recording Credits' to get more
        /// credits."
        /// </summary>
        public static string MediaContentRecordAllConfirmRecordingsSingularMessageFormat => "You are about to add {0} video to your queue.";
        public static string MediaContentRecordAllConfirmRecordingsPluralMessageFormat => "You are about to add {0} videos to your queue.";
        public static string MediaContentRecordAllConfirmCreditsSingularMessageFormat => "You currently have {0} recording credit available.";
        public static string MediaContentRecordAllConfirmCreditsPluralMessageFormat => "You currently have {0} recording credits available.";
        public static string MediaContentRecordAllConfirmMoreCreditsMessageFormat => "Tap '{0}' to get more credits.";

        public static string ChannelLoginInfoLoginAction => "Log in with channel credentials";
        public static string ChannelLoginInfoVisitAction => "Or, visit";

        public static string OfflinePopupTitle => "Cannot Connect to the Web";
        public static string OfflinePopupMessage => "We were unable to reach the server. Please check your internet connection to make sure you are online.";
        /// <summary>
        /// Begins with 'Or,' and so reads as a follow-on to another choice.
        /// </summary>
        public static string OfflinePopupWatchAction => "Or, watch your recordings";

        public static string LegalDisclaimerTitle => "RenraDex Cloud";
        public static string LegalDisclaimerMessage => "RenraDex Cloud allows you to record streaming videos for offline and time-shifted viewing. When you make a recording using RenraDex Cloud, you are commanding a virtual computer to start a web browser, play the content you've chosen to record, and capture what happens in that browser so you can watch it at a more convenient time or place.";
        public static string LegalDisclaimerAcceptAction => "Got it. Please do it!";

        public static string LoginPopupSignInActionFormat => "Sign in to {0}";
        public static string LoginPopupSignOutActionFormat => "Sign out of {0}";

        public static string NotificationsPermissionTitle => "Notifications.";
        public static string NotificationsPermissionMessage => "We'll notify you when your videos are ready to watch or when new episodes of your favorite shows are available.";

        public static string ShopLayoutRecordingCreditsTitle => "Recording Credits";
        public static string ShopLayoutCloudPlansTitle => "Cloud Plans";
        public static string ShopLayoutCloudPlansDescription => "Keep your recordings in the Cloud for as long as you want and get recording credits each month with a RenraDex Cloud Plan.";

        public static string RateAppLoveApp => "Love RenraDex Cloud?";

        /// <summary>
        /// The Bold part is the exact text that fills {0} of the message, which gives 'Great news!
        /// Playing or casting downloaded recordings on any device never uses your data plan.'
        /// </summary>
        public static string FirstPlayingOrCastingPopupTitle => "You're Saving Data!";
        public static string FirstPlayingOrCastingPopupMessageBoldPart => "downloaded recordings";
        public static string FirstPlayingOrCastingPopupMessageFormat => "Great news! Playing or casting {0} on any device never uses your data plan.";

        /// <summary>
        /// Each \n\n inserts a blank line; the text has three paragraphs and no placeholders.
        /// </summary>
        public static string FailedRecordingTipPopupMessage => "Recordings can fail for many reasons. The streaming service's site may have issues, or there may be a problem with your account. If you are trying to make a recording while streaming from the same channel on any device at the same time, it may fail.\n\nIf you can stream the same video in a web browser or with the channel streaming service's native app, we recommend trying to record it again after waiting a day or so, as that may give us enough time to resolve the issue. If the issue persists, feel free to submit a support request from the Settings tab.\n\nWe have refunded the recording credits that were used for this recording and extend our apologies for any inconvenience.";

        /// <summary>
        /// Location labels. The delete errors numbered 1, 2 and 3 take that many location names.
        /// With 'Device' and 'Cloud' the 2 form gives 'Unable to delete the selected recording from
        /// Device and Cloud.' With three names, the first two are comma-separated and the last
        /// follows 'and'.
        /// </summary>
        public static string LibraryItemLocationDevice => "Device";
        public static string LibraryItemLocationCloud => "Cloud";
        public static string LibraryItemLocationHome => "Home";
        public static string LibraryHomeDeviceName => "Android TV";
        public static string LibraryDeleteRecordingLocations1ErrorMessageFormat => "Unable to delete the selected recording from {0}.";
        public static string LibraryDeleteRecordingLocations2ErrorMessageFormat => "Unable to delete the selected recording from {0} and {1}.";
        public static string LibraryDeleteRecordingLocations3ErrorMessageFormat => "Unable to delete the selected recording from {0}, {1} and {2}.";
        public static string LibraryDeleteRecordingErrorMessage => "Unable to delete the selected recording.";
        public static string LibraryDeleteRecordingFromLocationTitleFormat => "Delete from {0}";
        public static string LibraryDeleteRecordingFromDeviceMessage => "Are you sure you want to delete this recording from your device?";
        public static string LibraryDeleteRecordingFromDeviceCloudNoExpirationMessage => "You can still download it again from the cloud at a later time.";
        /// <summary>
        /// The re-download notes for deleting from the device cover no expiry, far expiry, near
        /// expiry within a day, and a recording missing from the cloud. Only the far form takes a
        /// value, a day count.
        /// </summary>
        public static string LibraryDeleteRecordingFromDeviceCloudFarExpirationMessageFormat => "You can download it again from the cloud within the next {0} days.";
        public static string LibraryDeleteRecordingFromDeviceCloudNearExpirationMessage => "You can download it again from the cloud within the next day.";
        public static string LibraryDeleteRecordingFromDeviceCloudMissingMessage => "It is no longer available to download from the cloud.";
        public static string LibraryDeleteRecordingFromHomeMessageFormat => "Are you sure you want to delete this recording from your {0} device?";
        public static string LibraryDeleteRecordingFromCloudMessage => "Are you sure you want to delete this recording from the cloud?";
        /// <summary>
        /// The two cloud-delete follow-ups differ by device type; the Android TV text drops 'on any
        /// device'.
        /// </summary>
        public static string LibraryDeleteRecordingFromCloudDeviceAndroidTVMessage => "It will no longer be available to download again.";
        public static string LibraryDeleteRecordingFromCloudDeviceOtherMessage => "It will no longer be available for download on any device.";
        public static string LibraryDeleteRecordingFromCloudLocalMissingMessage => "You will need to record it again to download and watch on any device.";
        public static string LibraryDeleteRecordingsMessageFormat => "Are you sure you want to delete the selected recordings from {0}?";
        public static string LibraryDeleteRecordingsErrorMessage => "Unable to delete all of the selected recordings.";
        public static string LibraryDeleteRecordingsTitle => "Delete Recordings";
        public static string LibraryDeleteRecordingsPromptMessage => "Please select one or more recordings to delete.";
        public static string LibraryCastingFromCloudUsesDataMessage => "Casting from the cloud uses data.";
        public static string LibraryCastingNoDevicesErrorMessage => "No casting devices available.";
        public static string LibraryCastingToDeviceNotSupportedErrorMessage => "We're sorry, but this device is not capable of casting downloaded recordings. Please cast from Cloud or Home recording views.";
        public static string LibraryPlaySkipAdsMessage => "Do you want to automatically skip advertisements?";
        public static string LibraryPlayErrorTitle => "Video Playback Error";
        public static string LibraryPlayHomeItemMissingErrorMessage => "The recording you selected is no longer available. Please try again.";
        /// <summary>
        /// These library messages put the title inside literal double quotes.
        /// </summary>
        public static string LibraryStuckRecordingsErrorMessageFormat => "Download Delayed: Please open the RenraDex Cloud app to initiate your download of \"{0}\".";
        public static string LibraryDownloadErrorMessageFormat => "There was a problem downloading your recording of \"{0}\". Please try again!";
        public static string LibraryDownloadSuccessMessageFormat => "Your recording of \"{0}\" was downloaded successfully!";
        public static string LibraryDownloadTimingMessage => "When do you want to download this recording?";
        public static string LibraryGetMoreStorage => "get more storage";
        /// <summary>
        /// The sort, refresh and manage labels start with a space that is part of the value, so
        /// trimming or concatenating them changes the visible spacing.
        /// </summary>
        public static string LibrarySortRecent => " Recent";
        public static string LibrarySortAZ => " A-Z";
        public static string LibraryRefresh => " Refresh";
        public static string LibraryManage => " Manager";
        public static string LibraryCloudEmptyTitle => "You Have No Cloud Recordings";
        /// <summary>
        /// Each empty state pairs a message with the Link text that appears inside it and a Url
        /// target for that text; the device message likewise contains 'Cloud tab'.
        /// </summary>
        public static string LibraryCloudEmptyMessageUrl => "mmtpoc://content";
        public static string LibraryCloudEmptyMessageLink => "Home tab";
        public static string LibraryCloudEmptyMessage => "Go to the Home tab to search for shows and movies to record. Completed cloud recordings will appear here.";
        public static string LibraryDeviceEmptyTitle => "There Are No Recordings On This Device";
        public static string LibraryDeviceEmptyMessageUrl => "mmtpoc://library/cloud";
        public static string LibraryDeviceEmptyMessageLink => "Cloud tab";
        public static string LibraryDeviceEmptyMessage => "Download your cloud recordings from the Cloud tab or enable \"Auto-download\" from Settings to transfer cloud recordings to your device to see here.";
        public static string LibraryHomeEmptyTitle => "No Recordings Available";
        public static string LibraryHomeEmptyMessage => "There are no recordings on your RenraDex Home PC or Android TV. You can make recordings with RenraDex Home or download RenraDex Cloud recordings to your Android TV and they will appear here. Watch your recordings anywhere in your home.";
        /// <summary>
        /// The no-devices message ends with the same text as LibraryHomeNoDevicesMessageLink, and
        /// the Url value is that target with a scheme. \n\n splits the message into two paragraphs.
        /// </summary>
        public static string LibraryHomeNoDevicesTitle => "RenraDex Home PC or Android TV not detected";
        public static string LibraryHomeNoDevicesMessageUrl => "https://www.vendor.example/offers/upgrade";
        public static string LibraryHomeNoDevicesMessageLink => "www.vendor.example/offers/upgrade";
        public static string LibraryHomeNoDevicesMessage => "You are not connected to a network that has a RenraDex Home PC or Android TV.\n\nYou can make unlimited recordings in RenraDex Home for a low monthly fee. Learn more at www.vendor.example/offers/upgrade";
        public static string LibraryHomeNewUserTitle => "Introducing the RenraDex Cloud Whole Home DVR";
        public static string LibraryHomeNewUserMessage => "Watch your RenraDex Home recordings or Android TV RenraDex Cloud downloads on any device in your home. Start a show in one room, resume it in the next. You can control it all from here.";
        public static string LibraryHomeNewUserLearnMoreTitle => "To learn more, visit:";
        public static string LibraryHomeNewUserLearnMoreUrl => "https://vendor.example/whole-home-dvr";
        public static string LibraryHomeNewUserLearnMoreLink => "www.vendor.example/whole-home-dvr";
        /// <summary>
        /// 'Exp in ' followed by remaining-time text, e.g. '3 days' gives 'Exp in 3 days'.
        /// </summary>
        public static string LibraryExpiresFormat => "Exp in {0}";
        public static string LibrarySearchPlaceholder => "Search recordings";
        /// <summary>
        /// Two full-storage texts, the second with an upgrade option; it contains
        /// LibraryGetMoreStorage's 'get more storage' verbatim.
        /// </summary>
        public static string LibraryCloudStorageFullDelete => "Your cloud storage is full. Delete recordings to make more space.";
        public static string LibraryCloudStorageFullDeleteOrUpgrade => "Your cloud storage is full. Delete recordings to make space or get more storage.";

        public static string ResendDownloadEmailTitle => "Resend Email";
        /// <summary>
        /// {0} is the address that the email goes to.
        /// </summary>
        public static string ResendDownloadEmailMessageFormat => "Would you like us to resend an email to {0} with a download link to this recording?";
        public static string ResendDownloadEmailErrorMessage => "There was a problem resending your email. Please try again later, or contact support from the Settings tab.";
        public static string ResendDownloadEmailSuccessMessage => "Check your inbox in a few minutes for an email with the download link.";
        public static string ResendDownloadEmailUnavailableErrorMessage => "Sorry! This recording is no longer available for download.";
        public static string ResendDownloadEmailNotFoundErrorMessage => "We can't find this recording anywhere in the Cloud. Please contact support from the Settings tab.";

        public static string SubtitleSelectionTitle => "Subtitles & CC";

        /// <summary>
        /// Generic titles and action labels follow; none takes a value.
        /// </summary>
        public static string MarkedErrorMessage => "Oops! There is currently an issue with the RenraDex Cloud service. Please try again later.";
        public static string ErrorDeletingTitle => "Error Deleting";
        public static string OopsTitle => "Oops!";
        public static string QueueTitle => "Queue";
        public static string SettingsTitle => "Settings";
        public static string RecordAllTitle => "Record All";
        public static string DownloadUnavailableTitle => "Download Unavailable";
        public static string EmailSentTitle => "Email Sent";
        public static string CloudPlanTitle => "Cloud Plan";
        public static string DownloadOptionsTitle => "Download Options";
        public static string VideoQualityTitle => "Video Quality";
        public static string AdSkipTitle => "AdSkip";
        public static string MessagesTitle => "Messages";

        public static string DisconnectAction => "Disconnect";
        public static string AlwaysAction => "Always";
        public static string SkipAction => "Skip";
        public static string RedeemAction => "Redeem";
        public static string AllowNotificationsAction => "Allow notifications";
        public static string GotItAction => "Got it";
        public static string ChangeCredentialsAction => "Change Service Credentials";
        public static string LearnMoreAction => "Learn more";
        public static string ReportAProblemAction => "Report a Problem";
        public static string BuyRecordingCreditsAction => "Buy Recording Credits";
        public static string SeeCreditPacksAction => "See Credit Packs";
        public static string CreateLinkAction => "Create Link";
        public static string RecordAgainAction => "Record Again";
        public static string RecordNowAction => "Record Now";
        public static string AddToQueueAction => "Add to Queue";
        public static string GetStartedAction => "Get Started";
        public static string SeePlansAction => "See Plans";
        public static string StartNowAction => "Start Now";
        public static string SeeAllPlansAction => "See All Plans";
        public static string ResumePlanAction => "Resume Plan";
        public static string RestartPlanAction => "Restart Plan";
        public static string AddCloudStorageAction => "Add Cloud Storage";
        public static string StartFreeTrialAction => "Start My Free Trial";
        public static string StartPlanNowAction => "Start My Plan Now";
        public static string CancelPlanAction => "Cancel Plan";
        public static string UpgradePlanAction => "Upgrade Plan";
        public static string GetAPlanAction => "Get a Plan";
        public static string MaybeLaterAction => "Maybe Later";
        public static string CastAnywayAction => "Cast Anyway";
        public static string DownloadOffPeakAction => "Download Off-Peak";
        public static string NowAction => "Now";
        public static string OffPeakAction => "Off-Peak";
        public static string DoneAction => "Done";
        public static string ClearAllAction => "Clear All";
        public static string DownloadAction => "Download";
        public static string CancelDownloadAction => "Cancel Download";
        public static string PlayAction => "Play";
        public static string HomeAction => "Home";
        public static string RecordingsAction => "Recordings";
        public static string QueueAction => "Queue";
        public static string SettingsAction => "Settings";
        public static string ShopAction => "Shop";
        public static string ClosedCaptioningAction => "CC";

        public static string UpAction => "Up";
        public static string DownAction => "Down";
        public static string TopAction => "Top";
        public static string BottomAction => "Bottom";

        public static string AccountClosedCaptioning => "Closed Captioning";
        public static string AccountPlanStatusNoPlan => "No Plan";
        /// <summary>
        /// The plan label and the credits line each take one value; the no-plan text is the
        /// alternative to the plan label and has no placeholder.
        /// </summary>
        public static string AccountPlanStatusFormat => "Plan: {0}";
        public static string AccountCreditsFormat => "Credits Available: {0}";
        public static string AccountRestartNoStorage => "Restart to keep recording";
        public static string AccountRestartStorage => "Restart to keep your Cloud recordings";

        /// <summary>
        /// Two modes, each with a label and a description.
        /// </summary>
        public static string AdSkipModeManual => "Manual";
        public static string AdSkipModeAutomatic => "Automatic";
        public static string AdSkipModeManualDescription => "Choose whether or not to skip the ads with each playback session.";
        public static string AdSkipModeAutomaticDescription => "Automatically skip the ads when possible.";

        public static string WhatsHotTitle => "What's Hot";
        public static string ContentItemDetailsSeeYourRecording => "See your recording.";
        public static string ContentItemDetailsAlreadyRecorded => "This title has already been recorded. See your recording.";
        public static string ChannelNotAvailableOverlay => "This service is currently unavailable.";
        /// <summary>
        /// {0} is a service name: 'Search {0}'.
        /// </summary>
        public static string SearchChannelFormat => "Search {0}";

        public static string WalkthroughTipDiscover => "It's nice to see you here! Tap on a streaming service to browse or search for a show or movie.";
        /// <summary>
        /// Uses {0} three times, and all three are filled from one argument. Each \n\n starts a new
        /// paragraph.
        /// </summary>
        public static string WalkthroughTipChannelSigninFormat => "Enter your {0} credentials to access the {0} library.\n\nRenraDex records shows and movies you already have access to. If you don't have a {0} account, you can still record titles from other streaming services that do not require credentials.";
        public static string WalkthroughTipChannelSearch => "Looking for a specific title? Use the search bar. Or, tap on a category to browse.";
        /// <summary>
        /// Contains HTML bold tags as literal characters; they show as markup unless the text is
        /// rendered as HTML.
        /// </summary>
        public static string WalkthroughTipRecord => "Just hit <b>Record</b> and we'll let you know when your recording is complete.";

        /// <summary>
        /// Store names that fit the {0} of the good-rating strings and of
        /// SubscriptionViewWrongStoreErrorMessageFormat; the Android one gives 'Go to the Google
        /// Play Store'.
        /// </summary>
        public static string AppStoreIOS => "App Store";
        public static string AppStoreDroid => "Google Play Store";
        public static string AppStoreUWP => "Microsoft Store";

        public static string GoodRateLove => "We love you too!";
        public static string GoodRateHelpUsFormat => "Help us out by rating us in the {0} too!";
        public static string GoodRateGoToActionFormat => "Go to the {0}";
        public static string RateAppGetKarma => "Get extra karma with a 5-star rating!";
        public static string DismissAction => "Dismiss";
        public static string NoThanksAction => "No, thanks";

        public static string HelpFeedbackTitle => "Help us improve!";
        public static string HelpFeedbackPlaceholder => "Type your message here...";
        public static string SendFeedbackAction => "Send Feedback";
        /// <summary>
        /// The square brackets are literal text. The \n escapes give a header line, a stars line, a
        /// blank line, then the message. 4 and 'Great' give '[Rate app feedback]', '[Stars = 4]',
        /// an empty line and 'Great'.
        /// </summary>
        public static string SupportRequestRateAppFormat => "[Rate app feedback]\n[Stars = {0}]\n\n{1}";

        public static string PrivacyPolicy => "privacy policy";
        /// <summary>
        /// Contains the PrivacyPolicy text 'privacy policy' in lower case; {0} names what accesses
        /// the sites.
        /// </summary>
        public static string PrivacyPolicyDisclaimerFormat => "We will never view or share your third-party account passwords. For more information, please see our privacy policy. We are not necessarily affiliated with or endorsed by the sites {0} accesses or stores login credentials for.";
        public static string SignupPrivacyPolicy => "Privacy Policy";
        /// <summary>
        /// Same pattern as PlanBillingDateFormat; the escaped slashes stay literal in every
        /// culture.
        /// </summary>
        public static string DateFormat => @"MM\/dd\/yyyy";
        /// <summary>
        /// A separator with a space on each side: joining 'TV' and 'Drama' gives 'TV &gt; Drama'.
        /// </summary>
        public static string BrowsePathSeparator => " > ";
        /// <summary>
        /// Both search formats put {0} in literal double quotes; the stripped form drops the word
        /// 'Search'.
        /// </summary>
        public static string SearchResultsFormat => "Search results for \"{0}\"";
        public static string StrippedSearchResultsFormat => "Results for \"{0}\"";

        /// <summary>
        /// Generic error titles and messages; several messages differ only in their closing advice.
        /// </summary>
        public static string GenericErrorTitle => "Error";
        public static string ErrorOccuredTitle => "An error occurred.";
        public static string ErrorOccuredMessage => "Please check your internet connection and try again or contact support.";
        public static string NetworkErrorTitle => "Network Error";
        public static string NetworkErrorMessage => "Unable to contact servers.\nCheck your internet connection and try again.";
        public static string UnknownErrorMessage => "An unknown error occured.";
        public static string UnknownTryAgainErrorMessage => "An unknown error occured. Please try again later.";
        public static string UnknownContactSupportErrorMessage => "An unknown error occurred. Please contact support.";
        public static string ProcessRequestErrorMessage => "An error occured while processing your request. Please check your internet connection and try again.";
        public static string FailedErrorMessage => "Failed.";
        public static string UnableToContactServerErrorMessage => "Unable to contact the server.";
        public static string DeleteAccountWhileNotLoggedInErrorTitle => "Delete Account";
        public static string DeleteAccountWhileNotLoggedInErrorMessage => "Please sign in before attempting to delete your account.";
        public static string RestPasswordErrorTitle => "Reset Password Error";
        public static string LoginWhileLoggedInErrorMessage => "Please sign out before attempting to sign in with a different account.";
        public static string SignUpWhileLoggedInErrorMessage => "Please sign out before attempting to sign up again.";
        public static string LogoutWhileNotLoggedInErrorMessage => "Please sign in before attempting to sign out.";
        public static string SupportRequestSubmissionFailedErrorMessage => "Submission failed.";
        public static string OfflineErrorTitle => "Offline?";
        public static string OfflineErrorMessage => "You appear to be offline. Please check your connection to the internet and try again.";

        /// <summary>
        /// Dialog button labels; DeleteAction is stored in upper case in the literal.
        /// </summary>
        public static string CloseAction => "Close";
        public static string OkAction => "OK";
        public static string RetryAction => "Retry";
        public static string CancelAction => "Cancel";
        public static string YesAction => "Yes";
        public static string NoAction => "No";
        public static string DeleteAction => "DELETE";

        public static string SigningInStatusMessage => "Signing-in";
        public static string SignInRequiredErrorTitle => "Sign In Required";
        public static string OopsErrorMessage => "Oops! Something went wrong. Please try again or contact support.";
        public static string NoProfilesErrorMessage => "Your account does not have any selectable profiles.";
        public static string FurtherInfoNeededErrorTitle => "Further Info Needed";
        public static string LinkCopiedTitle => "Link Copied";
        public static string LinkErrorTitle => "Link Error";
        public static string LinkUnavailableErrorMessage => "Sorry, a link to the requested item is not currently available.";

        public static string GetChannelListErrorMessage => "Unable to get the streaming services list. Please make sure you are online and try again.";
        public static string SignInRequiredErrorMessageFormat => "Please sign in to your {0} account first.";

        /// <summary>
        /// A singular/plural pair by count: 1 gives '1 minute' and 5 gives '5 minutes'.
        /// </summary>
        public static string MinuteFormat => "{0} minute";
        public static string MinutesFormat => "{0} minutes";

        public static string ChannelLoginErrorMessage => "Unable to sign in to the streaming service with the provided username and password.";
        public static string ChannelLoginErrorMessageFormat => "Unable to sign in to {0} with the provided username and password.";

        /// <summary>
        /// Four sign-in validation messages share the same opening sentence and differ only in
        /// their advice.
        /// </summary>
        public static string ValidationExceptionErrorMessage => "An error occurred while signing in. Please try again. If the issue persists, contact support.";
        public static string ValidationCommandNullErrorMessage => "An error occurred while signing in. Please check your connection to the internet and try again.";
        public static string ValidationCommandRequestNullErrorMessage => "An error occurred while signing in. Please contact support.";
        public static string ValidationCommandRequestResponseNullErrorMessage => "An error occurred while signing in. Please check your connection to the internet and try again.";

        public static string UpgradeRequiredErrorTitle => "Upgrade Required";
        public static string UpgradeRequiredErrorMessage => "Please upgrade to the latest version of the app.";

        public static string ScheduledMaintenanceErrorTitle => "Scheduled Maintenance";
        public static string ScheduledMaintenanceErrorMessage => "Thank you for your patience while we improve your app experience. Please try again in a few minutes.";

        /// <summary>
        /// {0} is a wait time as text. The sign-in, sign-up and reset throttle messages share one
        /// structure and spell out the support address inline.
        /// </summary>
        public static string RequestThrottledErrorMessageFormat => "Your request has been throttled. Please wait {0} and try your request again.";
        public static string LoginThrottledErrorMessageFormat => "You've exceeded the maximum signin requests. Please wait {0} and then try again. If you didn't attempt multiple signins, please send an email to support@vendor.example.";
        public static string SignUpThrottledErrorMessageFormat => "You've exceeded the maximum signup requests. Please wait {0} and then try again. If you didn't attempt multiple signups, please send an email to support@vendor.example.";
        public static string PasswordResetThrottledErrorMessageFormat => "You've exceeded the maximum reset requests. Please wait {0} and then try again. If you didn't attempt multiple password resets, please send an email to support@vendor.example.";

        /// <summary>
        /// Pairing screen pieces: a title, an instruction that takes the host from PairingUrl, a
        /// footer, and short texts for expired codes, code errors and the fetching state.
        /// </summary>
        public static string PairingInstructionsTitle => "Complete your sign in using your phone or computer:";
        public static string PairingInstructionsTextFormat => "Go to {0} and enter this code when prompted:";
        public static string PairingInstructionsFooter => "Your screen will refresh once the sign in is completed.";
        public static string PairingExpiredCode => "Expired code? Get a new one.";
        public static string PairingGetNewCode => "Get new code";
        public static string PairingCodeExpiredErrorTitle => "Code Expired";
        public static string PairingCodeExpiredErrorMessage => "This code has expired.";
        public static string PairingCodeError => "[code error - please try again]";
        public static string PairingCodeFetching => "...";

        public static string ExpiredStreamingCredentialsTitle => "Expired Streaming Credentials";
        public static string ExpiredStreamingCredentialsMessage => "Please sign in again to continue seeing titles from this streaming service, or remove the account from the app.";

        public static string ChannelSettingsInstructionsFormat => "Sign in to add {0}.";
        public static string ChannelSettingsInstructionsBonus => "Sign in for bonus content.";
        public static string ChannelSettingsRemoveAccount => "Remove account";

        public static string StreamingServicesTitle => "Streaming Services";
        public static string AccountSettingsTitle => "Settings";
        public static string AccountNotSignedIn => "You are not signed in";
        public static string AccountSignup => "Sign Up";
        public static string AccountSignin => "Sign In";
        public static string AccountSignout => "Sign Out";
        public static string AccountDelete => "Delete Account";
        /// <summary>
        /// The FF db strings belong together: a label, a warning that image loading must be idle,
        /// and success and failure results.
        /// </summary>
        public static string AccountCopyFFDB => "Copy FF db to public folder";
        public static string AccountReset => "Reset";
        public static string AccountSubmitSupportRequest => "Submit a Support Request";
        public static string AccountResetSuccessMessage => "App settings have been reset.";
        public static string AccountSignoutErrorTitle => "Sign out error";
        public static string AccountSignoutConfirmMessage => "Are you sure you want to sign out?";
        public static string AccountCopyFFDBWarningMessage => "Image loading must be idle for db copy to work. Please wait sufficiently before continuing.";
        public static string AccountCopyFFDBSuccessMessage => "Copied";
        public static string AccountCopyFFDBFailedMessage => "Copy Failed";

        public static string SigninAction => "Sign in";
        public static string SignoutAction => "Sign out";
        public static string SigninWithCredentialsAction => "Sign in with credentials";
        public static string HelpAction => "Help";
        public static string SaveAction => "Save";
        public static string ChangeProfileAction => "Change Preferred Profile";
        public static string ForgotPasswordAction => "Forgot your Password?";
        public static string ResetPasswordAction => "Reset password";
        public static string RefreshAction => "Refresh";
        public static string CreateAccountAction => "Create My Account";
        public static string ContinueAction => "Continue";
        /// <summary>
        /// {0} is a sign-in method, and the three SignInType values fit it: 'Continue with Email'.
        /// </summary>
        public static string ContinueWithActionFormat => "Continue with {0}";
        public static string SignInTypeApple => "Apple";
        public static string SignInTypeFacebook => "Facebook";
        public static string SignInTypeEmail => "Email";
        public static string RecordAllAction => "REC";
        public static string SubmitAction => "Submit";
        public static string OkGotItAction => "OK, got it";
        public static string ContactSupportAction => "Contact support";
        public static string SendAction => "Send";
        public static string ClearAction => "Clear";

        public static string PasswordPlaceholder => "Password";
        public static string ConfirmPasswordPlaceholder => "Confirm password";
        public static string PinPlaceholder => "PIN";
        public static string AnswerPlaceholder => "Answer";
        public static string ZipCodePlaceholder => "ZIP Code";
        public static string EmailPlaceholder => "Email";
        public static string FullNamePlaceholder => "Full Name";

        /// <summary>
        /// A fixed run of asterisks, unrelated to the length of any password.
        /// </summary>
        public static string PasswordMask => "***********";
        /// <summary>
        /// These channel sign-in texts take a service name in {0}; ChannelAccountCreationFormat
        /// takes a place to visit.
        /// </summary>
        public static string ChannelSigninFormat => "Sign In to Your {0} Account";
        public static string ChannelPrefers2SVFormat => "For best results, we recommend using two-step verification for your {0} account.";
        public static string ChannelAccountCreationFormat => "Visit {0} to create an account.";
        /// <summary>
        /// Group headings for services by state: broken, active and inactive.
        /// </summary>
        public static string ChannelStateBrokenGroup => "Broken Services";
        public static string ChannelStateActiveGroup => "Active Services";
        public static string ChannelStateInactiveGroup => "Inactive Services";
        public static string ChannelNotAvailableMessage => "This streaming service is currently undergoing maintenance. It will be available again soon. Please check back in a day or two.";

        public static string SignupErrorTitle => "Sign up";
        /// <summary>
        /// Sign-up field errors, one per empty or mismatched field; none takes a value.
        /// </summary>
        public static string SignupNameErrorMessage => "Please enter your full name.";
        public static string SignupEmailErrorMessage => "Please enter your email address.";
        public static string SignupPasswordErrorMessage => "Please enter a password.";
        public static string SignupConfirmPasswordErrorMessage => "Please confirm your password.";
        public static string SignupMismatchedPasswordErrorMessage => "Your passwords do not match.";

        public static string ResetPasswordTitle => "Reset Password";
        /// <summary>
        /// {0} is the email address that the reset link was sent to.
        /// </summary>
        public static string ResetPasswordSuccessMessageFormat => "An email has been sent to {0} with a password reset link.";
        public static string ResetPasswordInstructions => "Please enter the email you used to sign up.\nWe will email you a link to reset your password.";
        public static string ResetPasswordHelp => "Need help? Contact our support team.";
        /// <summary>
        /// This text appears at the end of ResetPasswordHelp, just before the period.
        /// </summary>
        public static string ResetPasswordSupportTeam => "support team";

        /// <summary>
        /// LoginTitle and LoginErrorTitle hold the same text, 'Sign In', as separate properties.
        /// </summary>
        public static string LoginTitle => "Sign In";
        public static string LoginErrorTitle => "Sign In";
        public static string LoginEmailErrorMessage => "Please enter your email address.";
        public static string LoginPasswordErrorMessage => "Please enter your password.";

        public static string ChannelLoginServiceProviderTitle => "TV Provider";

        public static string ChannelLoginServiceProviderInstructions => "Sign in with your TV Provider Account";
        public static string ChannelLoginUsernameErrorMessage => "Please enter your username.";
        public static string ChannelLoginProviderErrorMessage => "Please select your TV provider.";
        public static string ChannelLoginAnswerErrorMessage => "Please enter your answer.";

        public static string ChannelLoginLoadingPreparing => "Preparing your entertainment experience...";
        public static string ChannelLoginLoadingChecking => "We're checking you in and gathering your favorites...";
        public static string ChannelLoginHelpQuestion => "Need some help?";
        public static string ChannelLoginHelpDescription => "Some premium services require account credentials in order to access their content, while others allow you to access personalized media and saved content with a free account. If you're having trouble signing in, double check your username and password by visiting the respective streaming service's website. Or, if you feel like there is a problem signing in through our app, please contact our support team via the link below and we'll help get everything sorted out.";

        public static string ChannelLogoutSignedinStatus => "You Are Signed In";
        public static string ChannelLogoutInstructions => "Sign out to switch to a different account or unlink this account from your app.";
        public static string ChannelLogoutChangeProfile => "Change your preferred profile at any time.";

        public static string ChannelRemoveAccountTitle => "Are you sure?";
        /// <summary>
        /// {0} is the service name of the account being removed.
        /// </summary>
        public static string ChannelRemoveAccountMessageFormat => "You are about to remove your {0} account.";

        public static string NoItemsFoundTitle => "We Were Unable to Find Anything Here";
        public static string NoItemsFoundMessage => "This content may no longer be available, or there may be a temporary network issue, or you may not have access to this content based on your credentials or rental expiration period.";

        public static string ProfileSelectionTitle => "Select your preferred profile";
        /// <summary>
        /// The Close variant uses {0} twice, and both are filled from one argument.
        /// </summary>
        public static string ProfileSelectionPinProtectedErrorMessageFormat => "{0} PIN protected profiles are not yet supported.";
        public static string ProfileSelectionPinProtectedCloseErrorMessageFormat => "{0} PIN protected profiles are not yet supported. Please select non-PIN protected profile to use {0}.";

        public static string SupportRequestTitle => "Support Request";
        public static string SupportRequestSubmittedMessage => "Successfully submitted the support request.";
        /// <summary>
        /// {0} names whose support receives the technical info.
        /// </summary>
        public static string SupportRequestAutomaticAndroidTVPromptFormat => "Would you like to submit technical info to {0} support?";
        public static string SupportRequestAutomaticAndroidTVSubject => "Auto support ticket submission from an Android TV.";
        public static string SupportRequestAutomaticAndroidTVSuccess => "Thank You. We will contact you via email within 24 hours.";
        public static string SupportRequestPlaceholder => "Please describe the issue you need assistance with...";

        public static string NotificationsErrorTitle => "Notifications Subscription Error";

        public static string WarningTitle => "Warning";
        public static string CrashReportAvailableMessage => "Crash Report Available";

        public static string TrademarkDisclaimer => "The use of third-party trademarks is intended to imply neither any endorsement by nor any affiliation with the respective trademark owners.";

        public static string OBEWelcomeAction => "Let's Get Started";
        public static string OBEOptimizedFor => "OPTIMIZED FOR";
        public static string OBESignInTitle => "Sign In";
        public static string OBESignUpTitle => "Create Account";
        public static string OBESignUpInstructions => "Create an account now to get started.";
        public static string OBESkipForNowAction => "Or, skip for now";
        public static string OBESignUpErrorTitle => "Account Creation Error";
        public static string OBESignInErrorTitle => "Sign In Error";
        public static string NotImplementedErrorMessage => "Not Implemented";
        public static string SuccessTitle => "Success";
        /// <summary>
        /// Both import messages take a name in {0}.
        /// </summary>
        public static string ImportSuccessMessageFormat => "Imported {0}.";
        public static string ImportErrorMessageFormat => "Import failed for {0}.";
        /// <summary>
        /// The expander labels carry their own '+' and '-' signs in the text.
        /// </summary>
        public static string MoreExpander => "+ More";
        public static string LessExpander => "- Less";
        public static string FilterAll => "ALL";
        public static string FilterTV => "TV";
        public static string FilterMovies => "MOVIES";
        public static string DetailsNext => "Next";
        public static string DetailsPrevious => "Previous";
        public static string DetailsWatchNow => "Watch Now";
        public static string CategorySeeAll => "See All";
        public static string ChannelRevalidationRequired => "Please revalidate or remove your streaming credentials.";

        /// <summary>
        /// The closing block of texts about adding services; none takes a value.
        /// </summary>
        public static string DorlevikExperience => "Simplify your streaming experience.";
        public static string DorlevikGetStarted => "Add streaming services you already use for the best Dorlevik experience. Once you've added your services, you'll be able to continue watching shows and movies, see what's on your watchlists, and get personalized recommendations all in one place.";
        public static string DorlevikAddServices => "Add My Services";
        public static string DorlevikSearchPlaceholder => "Search Dorlevik";
    }
}
