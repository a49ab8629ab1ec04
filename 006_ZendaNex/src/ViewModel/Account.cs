/*
 * Account settings view model: it builds the commands that open each settings section and keeps
 * the download, playback and off-peak preferences in sync with the user store. In landscape a
 * section is shown by switching SettingsView to a side panel. In portrait, and on Android TV for
 * most sections, a page is pushed onto the navigation stack and SettingsView is then reset to
 * None. Each preference field is loaded from userStoreService when the object is built. Setters
 * write changes back to the store, while MessagingCenter messages refresh the fields without
 * writing back. Derived flags such as SupportRedeemCode and HideSubscriptions read UserInfo,
 * IsOnDev and IsAlphaVersion, so a change to any of those raises them again.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using ZendaNex.Model;
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Essentials;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex.ViewModel
{
    public class Account : AccountBase<AccountSettingsView>
    {
        /// <summary>
        /// Given to the constructor, exposed through Notifications and disposed together with this
        /// object.
        /// </summary>
        private Notifications notificationsViewModel;
        private bool isOnDev;
        /// <summary>
        /// Backing fields for the settings below. The constructor seeds them from userStoreService.
        /// MessagingCenter handlers then update them through SetField, which notifies bindings
        /// without calling the public setters.
        /// </summary>
        private VideoQuality queueVideoQuality;
        private string librarySubtitlesLanguage;
        private AdSkipMode libraryAdSkipMode;
        private bool autoDownload;
        private bool hasCellularAccess;
        private bool hasAutoDownloadCellularAccess;
        private DownloadLocation downloadLocation;
        /// <summary>
        /// One instance is shared by the off-peak setters: they change its members and hand it back
        /// to the store. A Settings.OffPeakSettingsChanged message replaces the whole instance.
        /// </summary>
        private OffPeakSettings offPeakSettings;
        private bool offPeakIsEnabled;
        private TimeSpan offPeakBegin;
        private TimeSpan offPeakEnd;
        /// <summary>
        /// Field initializers run before the constructor body, so every service is resolved first.
        /// GetRequiredService throws when a service is not registered, and construction then fails.
        /// </summary>
        private readonly IAccountSubscriptionService accountSubscriptionService = App.Host.Services.GetRequiredService<IAccountSubscriptionService>();
        private readonly IVideoPlayer videoPlayerService = App.Host.Services.GetRequiredService<IVideoPlayer>();
        private readonly IAlertView alertViewService = App.Host.Services.GetRequiredService<IAlertView>();
        private readonly IDeviceInfo deviceInfoService = App.Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IThreadingHelper threadingHelperService = App.Host.Services.GetRequiredService<IThreadingHelper>();
        private readonly IRemoteNotifications remoteNotificationsService = App.Host.Services.GetRequiredService<IRemoteNotifications>();
        private readonly IItemDownloader itemDownloaderService = App.Host.Services.GetRequiredService<IItemDownloader>();
        private readonly ILocalLibrary localLibraryService = App.Host.Services.GetRequiredService<ILocalLibrary>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = App.Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IUserStoreService userStoreService = App.Host.Services.GetRequiredService<IUserStoreService>();
        private readonly IAppVersionService appVersionService = App.Host.Services.GetRequiredService<IAppVersionService>();
        /// <summary>
        /// Starts true and keeps that value until InitAsync or an IsAlphaVersionChanged message
        /// supplies another one, so the restrictive branches of SupportRedeemCode and
        /// HideSubscriptions apply until then.
        /// </summary>
        private bool isAlphaVersion = true;

        public Account(Products products, Notifications notifications)
        {
            // Only ChannelEx instances whose IsRecordable is true pass. Any other type, or a null
            // IsRecordable, becomes null and GetValueOrDefault turns it into false.
            ChannelSettings.ChannelsFilter = (c) => ((c as ChannelEx)?.IsRecordable).GetValueOrDefault();
            // Android TV opens with the remote settings panel. Other devices start with no panel.
            SettingsView = IsAndroidTV ? AccountSettingsView.RemoteSettings : AccountSettingsView.None;
            notificationsViewModel = notifications;
            OpenSubscription = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Cloud_Plan_Clicked");
                SettingsView = AccountSettingsView.Subscription;

                // Unlike the other Open commands, this check ignores Android TV, so a landscape
                // Android TV shows the subscription panel instead of a page.
                if (DeviceOrientation != DeviceOrientation.Landscape)
                {
                    // The pushed page binds to the application's BindingContext. Resetting
                    // SettingsView after the push keeps the side panel from also showing that
                    // section.
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new SubscriptionPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }));
            OpenProducts = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(() =>
             {
                 analyticsEventTrackerService.LogCustomEvent("Settings_Credits_Clicked");
                 SettingsView = AccountSettingsView.None;

                 // Credits use a popup, not a panel or page. Returning the popup task keeps the
                 // activity indicator up while it is shown.
                 return products.ShowPopupAsync(ProductSet.Consumables);
             }));

            OpenDownloadSettings = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Download_Options_Clicked");
                // Storage fields are re-raised before the downloads section opens, so SD card
                // availability is current when it appears.
                LibraryRefreshStorageInfoFields();
                SettingsView = AccountSettingsView.Downloads;

                // Android TV always gets a pushed page, even in landscape.
                if (DeviceOrientation != DeviceOrientation.Landscape || deviceInfoService.IsAndroidTV)
                {
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new DownloadSettingsPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }));

            OpenVideoQuality = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Video_Quality_Clicked");
                SettingsView = AccountSettingsView.VideoQuality;

                if (DeviceOrientation != DeviceOrientation.Landscape || deviceInfoService.IsAndroidTV)
                {
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new VideoQualityPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }));

            OpenAdSkip = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Ad_Skip_Clicked");
                SettingsView = AccountSettingsView.AdSkip;

                if (DeviceOrientation != DeviceOrientation.Landscape || deviceInfoService.IsAndroidTV)
                {
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new AdSkipPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }));

            OpenSubtitles = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Closed_Captions_Clicked");
                // Captions are handed to the platform's captioning settings. The completed task
                // only gives the async lambda something to await.
                videoPlayerService.TryToLaunchCaptioningSettingsView();

                await Task.CompletedTask.ConfigureAwait(true);
            }));

            // RedeemCode is assigned after this lambda is created. That works because the lambda
            // reads the property when it runs, not when it is built.
            Settings_RedeemCode = new Command((p) =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Redeem_Clicked");
                RedeemCode.Execute(p);
            });

            RedeemCode = new AsyncCommand((p) =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                // A parameter that is not a string becomes null and is logged and passed on as
                // null.
                var code = p as string;
                Logger.Log("INFO: Account.RedeemCode: " + code);

                await RegisterNew.ShowRedeemCodeAsync(code).ConfigureAwait(true);
                // After a redemption the subscription panel opens, unless subscriptions are hidden
                // for this user.
                if (!HideSubscriptions)
                {
                    SettingsView = AccountSettingsView.Subscription;
                }
            }));

            OpenMessages = new AsyncCommand(() =>
                AwaitTaskWithActivityIndicatorAsync(async () =>
            {
                analyticsEventTrackerService.LogCustomEvent("Settings_Messages_Clicked");
                SettingsView = AccountSettingsView.Messages;
                if (DeviceOrientation != DeviceOrientation.Landscape || deviceInfoService.IsAndroidTV)
                {
                    await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new MessagesPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }));

            PullUserCreditsAsync = new Command(() =>
            {
                // The returned task is not awaited, so the command returns before the fetch
                // completes.
                FetchAccountStatusWithRefreshAsync();
            });

            NavigateSubscriptionUrl = new AsyncCommand<SubscriptionUrlType>(
                (p) => 
                {
                    // Each known URL type logs its own analytics event. Any other value logs
                    // nothing but still opens the web page.
                    switch (p)
                    {
                        case SubscriptionUrlType.LearnMore:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Learn_More_Clicked");
                            break;
                        case SubscriptionUrlType.Uncancel:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Uncancel_Clicked");
                            break;
                        case SubscriptionUrlType.Restart:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Restart_Clicked");
                            break;
                        case SubscriptionUrlType.Upgrade:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Upgrade_Clicked");
                            break;
                        case SubscriptionUrlType.Cancel:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Cancel_Clicked");
                            break;
                        case SubscriptionUrlType.Purchase:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Subscription_Purchase_Clicked");
                            break;
                    }

                    return AwaitTaskWithActivityIndicatorAsync(() => accountSubscriptionService.OpenSubscriptionWebPageAsync(p)); 
                }
            );

            MessagingCenter.Subscribe<object, bool?>(this, "ZendaNex.IsAlphaVersionChanged", (s, x) => Device.BeginInvokeOnMainThread(() =>
            {
                // A null payload counts as alpha (true). The update is posted to the main thread
                // because the setter raises bound property changes.
                IsAlphaVersion = x.HasValue ? x.GetValueOrDefault() : true;
            }));

            #region === Alternate HomeScreen Settings ===

            // Queue (HomeScreen) Video Quality
            MessagingCenter.Subscribe<object, VideoQuality>(this, "Settings.VideoQualityChanged", (x, y) =>
                SetField(ref queueVideoQuality, y, nameof(QueueVideoQuality)));

            // Each setting subscribes to its change message first and then reads its stored value.
            // Because the handlers use SetField, a message never triggers the setter's store write
            // or side effects, such as the recording-hours refresh.
            queueVideoQuality = userStoreService.GetVideoQuality();

            QueueSetVideoQuality = new Command<VideoQuality>((p) =>
            {
                QueueVideoQuality = p;
            });

            // AdSkip (Library settings)
            MessagingCenter.Subscribe<object, AdSkipMode>(this, "Settings.AdSkipModeChanged", (x, y) =>
                SetField(ref libraryAdSkipMode, y, nameof(LibraryAdSkipMode)));

            libraryAdSkipMode = userStoreService.GetAdSkipMode();

            LibrarySetAdSkipMode = new Command<AdSkipMode>((p) => LibraryAdSkipMode = p);

            // Subtitles (Library settings)
            MessagingCenter.Subscribe<object, string>(this, "Settings.SubtitlesLanguageChanged", (x, y) =>
                SetField(ref librarySubtitlesLanguage, y, nameof(LibrarySubtitlesLanguage)));

            librarySubtitlesLanguage = userStoreService.GetSubtitlesLanguage();

            // Downloads Settings

            MessagingCenter.Subscribe<object, DownloadLocation>(this, "Settings.DownloadLocationChanged", (x, y) =>
                SetField(ref downloadLocation, y, nameof(LibraryDownloadLocation)));

            downloadLocation = userStoreService.GetDownloadLocation();

            MessagingCenter.Subscribe<object, bool>(this, "Settings.CellularAccessChanged", (x, y) =>
                SetField(ref hasCellularAccess, y, nameof(LibraryHasCellularAccess)));

            hasCellularAccess = userStoreService.HasCellularAccess();

            MessagingCenter.Subscribe<object, bool>(this, "Settings.AutoDownloadChanged", (x, y) =>
                SetField(ref autoDownload, y, nameof(LibraryAutoDownload)));

            autoDownload = userStoreService.GetAutoDownload();

            MessagingCenter.Subscribe<object, bool>(this, "Settings.AutoDownloadCellularAccessChanged", (x, y) =>
               SetField(ref hasAutoDownloadCellularAccess, y, nameof(LibraryHasAutoDownloadCellularAccess)));

            hasAutoDownloadCellularAccess = userStoreService.HasAutoDownloadCellularAccess();

            // Replaces the shared settings object, then notifies each of the three derived fields
            // one by one.
            MessagingCenter.Subscribe<object, OffPeakSettings>(this, "Settings.OffPeakSettingsChanged", (x, y) =>
            {
                offPeakSettings = y;
                SetField(ref offPeakBegin, offPeakSettings.Begin, nameof(LibraryOffPeakBegin));
                SetField(ref offPeakEnd, offPeakSettings.End, nameof(LibraryOffPeakEnd));
                SetField(ref offPeakIsEnabled, offPeakSettings.IsEnabled, nameof(LibraryOffPeakIsEnabled));
            });

            // The initial values are copied straight into the fields without notifications, since
            // nothing is bound yet inside the constructor.
            offPeakSettings = userStoreService.GetOffPeakSettings();

            offPeakIsEnabled = offPeakSettings.IsEnabled;
            offPeakBegin = offPeakSettings.Begin;
            offPeakEnd = offPeakSettings.End;

            #endregion
        }

        /// <summary>
        /// Only an explicit Dispose (disposing true) disposes the injected notifications view
        /// model. The base cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                notificationsViewModel?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// SupportRedeemCode and HideSubscriptions both read IsOnDev, so they are raised only when
        /// the value actually changes.
        /// </summary>
        public override bool IsOnDev
        {
            get { return isOnDev; }
            set
            {
                if (SetField(ref isOnDev, value))
                {
                    OnPropertyChanged(nameof(SupportRedeemCode));
                    OnPropertyChanged(nameof(HideSubscriptions));
                }
            }
        }

        /// <summary>
        /// Deletion also needs no active subscription: either none exists, or its status is
        /// anything other than Active.
        /// </summary>
        public override bool CanDeleteAccount => 
            base.CanDeleteAccount && (UserInfo?.Subscription == null || UserInfo?.Subscription?.Status != SubscriptionStatus.Active);

        /// <summary>
        /// Only None and Channels have counterparts here. Any other base view throws
        /// ArgumentException.
        /// </summary>
        protected override AccountSettingsView ConvertSettingsView(AccountBaseSettingsView baseSettingsView)
        {
            switch (baseSettingsView)
            {
                case AccountBaseSettingsView.None:
                    return AccountSettingsView.None;
                case AccountBaseSettingsView.Channels:
                    return AccountSettingsView.Channels;
                default:
                    throw new ArgumentException("Unsupported settings view", nameof(baseSettingsView));
            }
        }

        /// <summary>
        /// The alpha check runs after base initialization. ConfigureAwait(true) returns to the
        /// captured context, so IsAlphaVersion raises its notifications there.
        /// </summary>
        public override async Task InitAsync()
        {
            await base.InitAsync().ConfigureAwait(true);
            var isAlpha = await appVersionService.CheckIsAlphaVersionAsync().ConfigureAwait(true);
            IsAlphaVersion = isAlpha;
        }

        /// <summary>
        /// Removable storage can change while the app is in the background, so storage bindings are
        /// refreshed before the base resume logic runs.
        /// </summary>
        protected override void AppLifecycle_Resumed(object sender, EventArgs e)
        {
            LibraryRefreshStorageInfoFields();

            base.AppLifecycle_Resumed(sender, e);
        }

        /// <summary>
        /// These getters all read UserInfo, so each is raised before the base class raises its own.
        /// </summary>
        protected override void raisePropertyChangedForUserInfoDerivedProperties()
        {
            OnPropertyChanged(nameof(SupportRedeemCode));
            OnPropertyChanged(nameof(HideSubscriptions));
            OnPropertyChanged(nameof(SDRecordingCostText));
            OnPropertyChanged(nameof(HDRecordingCostText));
            OnPropertyChanged(nameof(FHDRecordingCostText));
            OnPropertyChanged(nameof(IsInTrial));

            base.raisePropertyChangedForUserInfoDerivedProperties();
        }

        /// <summary>
        /// Sets the store's per-user flags and counters back to their initial values, and the home
        /// device status to not detected, before the base reset.
        /// </summary>
        protected override void resetAppSettings()
        {
            userStoreService.SetUserRatedApp(false);
            userStoreService.SetUserWatchedVideo(false);
            userStoreService.SetWatchNowCount(0);
            userStoreService.SetUserMadeFirstRecording(false);
            userStoreService.SetFirstLocalPlaying(false);
            userStoreService.SetFirstCastingOrHomePlaying(false);
            userStoreService.SetHomeDeviceStatus(HomeDeviceStatus.HomeDeviceNotDetected);
            userStoreService.SetIsLegalDisclaimerAccepted(false);
            userStoreService.SetUserDeclinedNotifications(false);
            userStoreService.SetIsRemoteNotificationsRegisteredOnce(false);
 
            base.resetAppSettings();
        }

        public ICommand OpenSubscription { get; protected set; }

        public ICommand OpenProducts { get; protected set; }

        public ICommand OpenDownloadSettings { get; protected set; }

        public ICommand OpenVideoQuality { get; protected set; }

        public ICommand OpenAdSkip { get; protected set; }

        public ICommand OpenMessages { get; protected set; }

        public ICommand OpenSubtitles { get; protected set; }

        public ICommand Settings_RedeemCode { get; protected set; }

        public ICommand RedeemCode { get; protected set; }

        public ICommand PullUserCreditsAsync { get; protected set; }

        public ICommand NavigateSubscriptionUrl { get; protected set; }

        /// <summary>
        /// Android TV never allows redemption. Any other non-iOS platform always allows it. On iOS
        /// it is allowed when on dev or not alpha; otherwise it needs a subscription. For example,
        /// iOS, alpha, not dev and HasSubscription false gives false.
        /// </summary>
        public bool SupportRedeemCode
        {
            get
            {
                if (IsAndroidTV)
                {
                    return false;
                }
                else if (Platform != "iOS" || IsOnDev || !IsAlphaVersion)
                {
                    return true;
                }

                return UserInfo?.HasSubscription == true;
            }
        }

        /// <summary>
        /// A real change is persisted and the subscription is asked to raise its recording-hours
        /// change. Setting the same value does neither.
        /// </summary>
        public VideoQuality QueueVideoQuality
        {
            get { return queueVideoQuality; }
            set
            {
                if (SetField(ref queueVideoQuality, value, nameof(QueueVideoQuality)))
                {
                    userStoreService.SetVideoQuality(value);
                    UserInfo?.Subscription?.RaiseRecordingHoursChanged();
                }
            }
        }

        public Command<VideoQuality> QueueSetVideoQuality { get; protected set; }

        public AdSkipMode LibraryAdSkipMode
        {
            get { return libraryAdSkipMode; }
            set
            {
                if (SetField(ref libraryAdSkipMode, value, nameof(LibraryAdSkipMode)))
                {
                    userStoreService.SetAdSkipMode(value);
                }
            }
        }

        public Command<AdSkipMode> LibrarySetAdSkipMode { get; protected set; }

        public string LibrarySubtitlesLanguage
        {
            get { return librarySubtitlesLanguage; }
            set
            {
                SetField(ref librarySubtitlesLanguage, value, nameof(LibrarySubtitlesLanguage));
            }
        }

        public DownloadLocation LibraryDownloadLocation
        {
            get
            {
                return downloadLocation;
            }
            set
            {
                if (SetField(ref downloadLocation, value, nameof(LibraryDownloadLocation)))
                {
                    userStoreService.SetDownloadLocation(value);
                }
            }
        }

        /// <summary>
        /// True only when SD card is the chosen location and removable paths exist. The setter is
        /// ignored without removable paths. It maps true to SDCard and false to InternalStorage,
        /// then raises itself because it is a computed property.
        /// </summary>
        public bool LibraryIsSDCardSelected
        {
            get { return LibraryDownloadLocation == DownloadLocation.SDCard && LibraryHasRemovableStoragePaths; }
            set
            {
                if (LibraryHasRemovableStoragePaths)
                {
                    LibraryDownloadLocation = value ? DownloadLocation.SDCard : DownloadLocation.InternalStorage;
                    OnPropertyChanged(nameof(LibraryIsSDCardSelected));
                }
            }
        }

        public bool LibraryHasRemovableStoragePaths
        {
            // The local library is queried on every read, so the value reflects the storage paths
            // at the time of each binding refresh.
            get { return localLibraryService.GetStoragePaths(StoragePathsType.Removable).Count > 0; }
        }

        public bool LibraryHasRemovableStorageSupport
        {
            get { return deviceInfoService.HasRemovableStorageSupport; }
        }

        /// <summary>
        /// The field changes at once, and confirmation happens afterwards on the main thread. With
        /// active download tasks the user is asked to confirm; for example, 3 tasks and value false
        /// give the plural format with 3 and the Wi-Fi text. A No reverts the field, notifies and
        /// persists the old value, then returns without disposing the session. Otherwise the new
        /// value is persisted and the download session is disposed.
        /// </summary>
        public bool LibraryHasCellularAccess
        {
            get { return hasCellularAccess; }
            set
            {
                if (SetField(ref hasCellularAccess, value, nameof(LibraryHasCellularAccess)))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var count = await itemDownloaderService.GetSessionTasksCountAsync().ConfigureAwait(true);
                        if (count > 0)
                        {
                            string promptMessageFormat = count == 1 ?
                                StringResources.AccountLibraryDownloadWifiSingularPromptMessageFormat :
                                StringResources.AccountLibraryDownloadWifiPluralPromptMessageFormat;
                            var mediumText = value ?
                                StringResources.AccountLibraryDownloadMediumCellular :
                                StringResources.AccountLibraryDownloadMediumWifi;

                            var promptMessage = string.Format(CultureInfo.CurrentCulture, promptMessageFormat, count, mediumText);
                            if (!await alertViewService.ShowAlertAsync(string.Empty, promptMessage, StringResources.YesAction, StringResources.NoAction, Xamarin.Forms.Application.Current.MainPage).ConfigureAwait(true))
                            {
                                hasCellularAccess = !value;
                                OnPropertyChanged(nameof(LibraryHasCellularAccess));

                                setHasCellularAccess(!value);
                                return;
                            }
                        }

                        setHasCellularAccess(value);
                        itemDownloaderService.DisposeSession();
                    });
                }
            }
        }

        /// <summary>
        /// Persists the cellular flag. Turning cellular off also clears cellular auto-download
        /// through its property, so that setting is stored as false too.
        /// </summary>
        private void setHasCellularAccess(bool value)
        {
            userStoreService.SetCellularAccess(value);

            if (!value)
            {
                LibraryHasAutoDownloadCellularAccess = false;
            }
        }

        public bool LibraryHasAutoDownloadCellularAccess
        {
            // Reads as false whenever cellular access is off, whatever the stored flag holds, and
            // the store receives the same combined value.
            get { return hasAutoDownloadCellularAccess && LibraryHasCellularAccess; }
            set
            {
                if (SetField(ref hasAutoDownloadCellularAccess, value, nameof(LibraryHasAutoDownloadCellularAccess)))
                {
                    userStoreService.SetAutoDownloadCellularAccess(value && LibraryHasCellularAccess);
                }
            }
        }

        public bool LibraryAutoDownload
        {
            get { return autoDownload; }
            set
            {
                if (SetField(ref autoDownload, value, nameof(LibraryAutoDownload)))
                {
                    userStoreService.SetAutoDownload(value);
                }
            }
        }

        /// <summary>
        /// When settings are loaded, the change is stored with the Enable reason. Enabling off-peak
        /// also turns on auto-download. On iOS with background refresh off, an information alert is
        /// shown; it is not awaited.
        /// </summary>
        public bool LibraryOffPeakIsEnabled
        {
            get { return offPeakIsEnabled; }
            set
            {
                if (SetField(ref offPeakIsEnabled, value, nameof(LibraryOffPeakIsEnabled)))
                {
                    if (offPeakSettings != null)
                    {
                        offPeakSettings.IsEnabled = value;
                        userStoreService.SetOffPeakSettings(offPeakSettings, OffPeakSettingsChangeReason.Enable);
                    }

                    if (value)
                    {
                        LibraryAutoDownload = true;

                        if (Device.RuntimePlatform == Device.iOS && !remoteNotificationsService.IsBackgoundRefreshEnabled())
                        {
                            alertViewService.ShowAlertAsync(
                                StringResources.BackgroundAppRefreshInfoTitle,
                                StringResources.BackgroundAppRefreshInfoMessage,
                                StringResources.OkAction);
                        }
                    }
                }
            }
        }

        public TimeSpan LibraryOffPeakBegin
        {
            get { return offPeakBegin; }
            set
            {
                // Begin and End are stored independently with the Range reason. Nothing is
                // persisted until the settings object has been loaded.
                if (SetField(ref offPeakBegin, value, nameof(LibraryOffPeakBegin)) && offPeakSettings != null)
                {
                    offPeakSettings.Begin = offPeakBegin;
                    userStoreService.SetOffPeakSettings(offPeakSettings, OffPeakSettingsChangeReason.Range);
                }
            }
        }

        public TimeSpan LibraryOffPeakEnd
        {
            get { return offPeakEnd; }
            set
            {
                if (SetField(ref offPeakEnd, value, nameof(LibraryOffPeakEnd)) && offPeakSettings != null)
                {
                    offPeakSettings.End = offPeakEnd;
                    userStoreService.SetOffPeakSettings(offPeakSettings, OffPeakSettingsChangeReason.Range);
                }
            }
        }

        /// <summary>
        /// Only raises change notifications. The getters recompute their values from the current
        /// storage state and stored location.
        /// </summary>
        public void LibraryRefreshStorageInfoFields()
        {
            OnPropertyChanged(nameof(LibraryHasRemovableStoragePaths));
            OnPropertyChanged(nameof(LibraryDownloadLocation));
            OnPropertyChanged(nameof(LibraryIsSDCardSelected));
        }

        public Notifications Notifications
        {
            get
            {
                return notificationsViewModel;
            }
        }

        /// <summary>
        /// Both derived flags read this value, so they are raised again when it changes.
        /// </summary>
        public bool IsAlphaVersion
        {
            get { return isAlphaVersion; }
            set
            {
                if (SetField(ref isAlphaVersion, value))
                {
                    OnPropertyChanged(nameof(SupportRedeemCode));
                    OnPropertyChanged(nameof(HideSubscriptions));
                }
            }
        }

        /// <summary>
        /// On Android in alpha and not on dev, subscriptions are hidden unless HasSubscription is
        /// true. Otherwise they show when UserInfo.UsesSubscriptions is true, or, with no UserInfo,
        /// on a non-Android platform. Example: Android on dev with UserInfo null gives !isAndroid
        /// false, and null != true gives hidden.
        /// </summary>
        public bool HideSubscriptions
        {
            get
            {
                var isAndroid = Device.RuntimePlatform == Device.Android;
                if (!isAndroid || IsOnDev || !IsAlphaVersion)
                {
                    if (UserInfo != null ? UserInfo.UsesSubscriptions : !isAndroid)
                    {
                        return false;
                    }
                }

                return UserInfo?.HasSubscription != true;
            }
        }

        public string SDRecordingCostText
        {
            get { return GetRecordingCostText(UserInfo?.CreditsPerVideoQuality?.SD); }
        }

        public string HDRecordingCostText
        {
            get { return GetRecordingCostText(UserInfo?.CreditsPerVideoQuality?.HD); }
        }

        public string FHDRecordingCostText
        {
            get { return GetRecordingCostText(UserInfo?.CreditsPerVideoQuality?.FHD); }
        }

        /// <summary>
        /// A null cost gives an empty string. Exactly 1 uses the singular format and any other
        /// value the plural one. The number itself is formatted with the invariant culture, so 12
        /// becomes "12".
        /// </summary>
        public string GetRecordingCostText(int? cost)
        {
            if (!cost.HasValue)
                return string.Empty;

            return string.Format(CultureInfo.CurrentCulture,
                cost.Value == 1 ? 
                StringResources.RecordingCreditCostSingularFormat :
                StringResources.RecordingCreditCostPluralFormat,
                cost.Value.ToString(CultureInfo.InvariantCulture));
        }

        public bool IsInTrial
        {
            // A signed-in user with no subscription whose account uses trials; a null UserInfo
            // gives false.
            get { return SignedIn && UserInfo?.Subscription == null && UserInfo?.UsesTrials == true; }
        }

        /// <summary>
        /// Portrait waits for the queued tasks, then pushes the page only when MainPage is a
        /// NavigationPage showing Main; otherwise nothing is shown. Landscape switches to the
        /// subscription panel instead.
        /// </summary>
        private async Task showSubscriptionsPageInternalAsync()
        {
            Logger.Log("INFO: Account.showSubscriptionsPageInternalAsync");
            if (DeviceOrientation != DeviceOrientation.Landscape)
            {
                await TaskQueue.WaitAllAsync().ConfigureAwait(true);

                if (Xamarin.Forms.Application.Current.MainPage is NavigationPage
                    && (Xamarin.Forms.Application.Current.MainPage as NavigationPage).CurrentPage is Main)
                {
                    var currentPage = (Xamarin.Forms.Application.Current.MainPage as NavigationPage).CurrentPage;
                    await currentPage.Navigation.PushAsync(new SubscriptionPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }
            else
            {
                SettingsView = AccountSettingsView.Subscription;
            }
        }

        /// <summary>
        /// Off the main thread, the work is posted and an already-completed task is returned, so
        /// callers cannot await the navigation. On the main thread the real task is returned.
        /// </summary>
        public Task ShowSubscriptionPageAsync()
        {
            if (threadingHelperService.InvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    showSubscriptionsPageInternalAsync();
                });
                return Task.CompletedTask;
            }

            return showSubscriptionsPageInternalAsync();
        }

        /// <summary>
        /// Follows the same portrait and landscape rules as the subscription variant, with the
        /// video quality page and panel.
        /// </summary>
        private async Task showVideoQualityPageInternalAsync()
        {
            Logger.Log("INFO: Account.showVideoQualityPageInternalAsync");
            if (DeviceOrientation != DeviceOrientation.Landscape)
            {
                await TaskQueue.WaitAllAsync().ConfigureAwait(true);

                if (Xamarin.Forms.Application.Current.MainPage is NavigationPage
                    && (Xamarin.Forms.Application.Current.MainPage as NavigationPage).CurrentPage is Main)
                {
                    var currentPage = (Xamarin.Forms.Application.Current.MainPage as NavigationPage).CurrentPage;
                    await currentPage.Navigation.PushAsync(new VideoQualityPage()
                    {
                        BindingContext = Xamarin.Forms.Application.Current.BindingContext
                    }, false).ConfigureAwait(true);
                    SettingsView = AccountSettingsView.None;
                }
            }
            else
            {
                SettingsView = AccountSettingsView.VideoQuality;
            }
        }

        /// <summary>
        /// Off the main thread this returns before the page is shown, as with
        /// ShowSubscriptionPageAsync.
        /// </summary>
        public Task ShowVideoQualityPageAsync()
        {
            if (threadingHelperService.InvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    showVideoQualityPageInternalAsync();
                });
                return Task.CompletedTask;
            }

            return showVideoQualityPageInternalAsync();
        }
    }
}
