/*
 * Serves as the root view model of the main screen. It builds and owns the child view models for
 * content, account, library, queue, notifications, products, rating, cast, shop and a channel view
 * model, and switches between them through the SelectedItem tab property, whose setter queues lazy
 * initialization of each child the first time its tab is shown. Outside events come in along three
 * paths: deep links through AppNavigation.AppNavigate into NavigateAsync, push and local
 * notifications through the remote notifications service into handleNotificationReceived, and
 * MessagingCenter messages for reset, logout and watched-video changes. PollAsync refreshes the
 * children one after another and stops after the content step when the user is not signed in. Loss
 * of network, USB changes and REST errors are handled by event handlers wired in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    /// <summary>
    /// Derives from ViewModelBase and relies on its members TaskQueue, SetField, OnPropertyChanged
    /// and CurrentNetworkStatus, and on its network-status handler, which is overridden at the end
    /// of the class.
    /// </summary>
    public class Cloud : ViewModelBase
    {
        /// <summary>
        /// The child view models are created once in the constructor and disposed in Dispose. The
        /// read-only properties near the end of the class return these same instances, so the views
        /// bind to the objects this class polls and navigates.
        /// </summary>
        private readonly MediaContent mediaContentViewModel;
        private readonly Account accountViewModel;
        private readonly Library libraryViewModel;
        private readonly Queue queueViewModel;
        private readonly Notifications notificationsViewModel;
        private readonly Products productsViewModel;
        private readonly RateViewModel rateViewModel;
        private readonly CastViewModel castViewModel;
        private readonly CastVideoViewModel castVideoViewModel;
        private readonly ShopViewModel shopViewModel;
        private readonly DorlevikChannelViewModel dorlevikChannelViewModel;
        /// <summary>
        /// Backing field for SelectedItem. CloudItem.Home is never stored here, because the setter
        /// turns Home into Content before calling SetField.
        /// </summary>
        private CloudItem selectedItem;
        /// <summary>
        /// Null means the value has not been read from userStoreService yet. The getters below load
        /// it on first access, and ShowRateDialog treats null as false.
        /// </summary>
        private bool? userWatchedVideo;
        private bool? userMadeFirstRecording;
        private bool isRegisteredForNotifications;
        /// <summary>
        /// Keeps the notifications-permission nag to at most one showing until the app reset
        /// message clears it in HandleMessage_AppReset.
        /// </summary>
        private bool notificationNagShown;
        /// <summary>
        /// Starts as true and changes only through the HasCellular setter.
        /// </summary>
        private bool hasCellular = true;
        private bool isLocaleAU;

        /// <summary>
        /// These services are resolved in field initializers, which run before the constructor
        /// body. GetRequiredService throws when a service is not registered. The USB receiver on
        /// the line below uses GetService instead and may be null, which is why the constructor
        /// checks it before subscribing.
        /// </summary>
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IContentCompareService contentCompareService = Host.Services.GetRequiredService<IContentCompareService>();
        private readonly IVideoPlayer videoPlayerService = Host.Services.GetRequiredService<IVideoPlayer>();
        private readonly IUsbBroadcastReceiver usbBroadcastReceiverService = Host.Services.GetService<IUsbBroadcastReceiver>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IRemoteNotifications remoteNotificationsService = Host.Services.GetRequiredService<IRemoteNotifications>();
        private readonly ILocalLibrary localLibraryService = Host.Services.GetRequiredService<ILocalLibrary>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IMarkService markService = Host.Services.GetRequiredService<IMarkService>();
        private readonly IRestService restService = Host.Services.GetRequiredService<IRestService>();
        private readonly ISystemClient systemClient = Host.Services.GetRequiredService<ISystemClient>();
        private readonly INotificationClient notificationClient = Host.Services.GetRequiredService<INotificationClient>();
        private readonly ILibraryClient libraryClient = Host.Services.GetRequiredService<ILibraryClient>();
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        private readonly ICastManagerService castManagerService = Host.Services.GetRequiredService<ICastManagerService>();

        public Cloud()
        {
            // The order of construction matters because several constructors take other view
            // models. Products and Notifications must exist before Account, CastViewModel before
            // Library, and Queue, Library and Products before MediaContent and Shop.
            productsViewModel = new Products();
            notificationsViewModel = new Notifications();
            accountViewModel = new Account(productsViewModel, notificationsViewModel);
            castViewModel = new CastViewModel();
            castVideoViewModel = new CastVideoViewModel();
            libraryViewModel = new Library(castViewModel);
            queueViewModel = new Queue();
            mediaContentViewModel = new MediaContent(queueViewModel, libraryViewModel, productsViewModel);
            rateViewModel = new RateViewModel();
            shopViewModel = new ShopViewModel(productsViewModel);

            // GoHome has to be created before the channel view model on the next line, because it
            // is passed to that constructor as an argument.
            GoHome = new Command(() => SelectedItem = CloudItem.Home);

            // Stored through the declared DorlevikChannelViewModel type. It is given the GoHome
            // command and the shared MediaContent instance.
            dorlevikChannelViewModel = new ZendaNexDorlevikChannelViewModel(GoHome, mediaContentViewModel);

            // Plain server errors are only logged, while UI errors show an alert dialog; both
            // handlers are in the Error Handling region.
            restService.ServerError += RestService_ServerError;
            restService.ServerUIError += RestService_ServerUIError;

            // Deep links (LinkRouter) reach the app here.
            AppNavigation.AppNavigate += (s, e) => _ = NavigateAsync(e);
            // Each subscription is registered for this instance. The reset message clears the nag
            // flag, the logout message shows the login or pairing flow, and the watched-video
            // message goes through the UserWatchedVideo setter so that ShowRateDialog is
            // re-raised.
            MessagingCenter.Subscribe<object>(this, "ZendaNex.AppReset", x => HandleMessage_AppReset());
            MessagingCenter.Subscribe<object>(this, "ZendaNex.AppLogOut", x => HandleMessage_AppLogout());
            MessagingCenter.Subscribe<object, bool>(this, "Settings.UserWatchedVideoChanged", (s, x) => UserWatchedVideo = x);

            // True when any device locale ends in _AU, ignoring case. For example, a list holding
            // "en_US" and "en_AU" gives true. A null locale list gives false through the ??
            // operator.
            IsLocaleAU = deviceInfoService.GetLocales()?.Any(x => x.EndsWith("_AU", StringComparison.OrdinalIgnoreCase)) ?? false;

            // The back button is handed to MediaContent only while the Content tab is shown. On
            // every other tab it completes at once and navigates nowhere.
            BackPressed = new AsyncCommand(() =>
            {
                if (SelectedItem == CloudItem.Content)
                {
                    return mediaContentViewModel.GoBackAsync();
                }

                return Task.CompletedTask;
            });

            SelectItem = new Command<CloudItem>(parameter =>
            {
                SelectedItem = parameter;
            });

            // Every push or local notification passes through handleNotificationReceived, which
            // signs in first and then dispatches on the message type.
            remoteNotificationsService.NotificationReceived += handleNotificationReceived;

            // The command parameter is ignored. It pops whichever page is on top of the main
            // navigation stack, without animation.
            GoBack = new Command(page => App.Current.MainPage.Navigation.PopAsync(false));

            OpenUrl = new Command<string>(parameter =>
            {
                // The URL is opened without waiting; the returned task is discarded.
                _ = deviceInfoService.OpenUrlAsync(parameter);
            });

            // The current page is popped and the details page closed before the recording lookup
            // is queued on TaskQueue. navigateToRecordingFromNotificationAsync then skips null,
            // BrowsingError and FailedRecording notifications.
            NavigateToRecording = new Command<Model.Notification>(async parameter =>
            {
                _ = await App.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
                await DetailsPage.CloseAsync().ConfigureAwait(true);
                TaskQueue.Enqueue(() => navigateToRecordingFromNotificationAsync(parameter));
            });

            // CanExecute is true only for a non-null item whose IsRecorded is true. The matching
            // of cloud and local items happens in NavigateToLibraryItemOfContentItemAsync.
            NavigateToLibraryItemOfContentItem = new Command<ContentItemEx>(item => NavigateToLibraryItemOfContentItemAsync(item), item => item != null && item.IsRecorded);

            // Closes the details page first and then switches to the Queue tab through
            // SelectedItem, which queues the queue view model's InitAsync when it has not been
            // initialized.
            NavigateToQueueItemOfContentItem = new Command<ContentItemEx>(async item =>
            {
                await DetailsPage.CloseAsync().ConfigureAwait(true);
                SelectedItem = CloudItem.Queue;
            });

            // The check keeps a second AccountPage from being pushed when one is already on top.
            // The page binds to this Cloud instance, and the queued work matches the Account case
            // of the SelectedItem setter except that it does not remove non-critical local
            // notifications.
            OpenAccountPage = new Command(async () =>
            {
                if (!((App.Current.MainPage as NavigationPage).CurrentPage is AccountPage))
                {
                    libraryViewModel.IsLoading = true;

                    await App.Current.MainPage.Navigation.PushAsync(new AccountPage() { BindingContext = this }, false).ConfigureAwait(true);

                    if (!notificationsViewModel.Initialized)
                    {
                        TaskQueue.Enqueue(() => notificationsViewModel.InitAsync());
                    }

                    if (!productsViewModel.Initialized)
                    {
                        TaskQueue.Enqueue(() => productsViewModel.InitAsync());
                    }

                    if (!accountViewModel.Initialized)
                    {
                        TaskQueue.Enqueue(() => accountViewModel.InitAsync());
                    }

                    TaskQueue.Enqueue(() => accountService.FetchAccountStatusAsync());

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        accountViewModel.LibraryRefreshStorageInfoFields();
                    });

                    // IsLoading is cleared as soon as the page has been pushed and the work
                    // queued. It does not wait for the queued InitAsync and
                    // FetchAccountStatusAsync calls to finish.
                    libraryViewModel.IsLoading = false;
                }
            });

            // The permission popup binds to App.Current.BindingContext rather than to this
            // instance.
            OpenNotificationsSettingsPopup = new Command(() =>
            {
                analyticsEventTrackerService.LogCustomEvent("Notifications_Enable_Clicked");
                MessagingCenterManager.ShowPopupAsync(new NotificationsPermission { BindingContext = App.Current.BindingContext });
            });

            // After a first registration attempt has been made, the button opens the app's system
            // settings; before that, it asks the service to register.
            AllowRemoteNotifications = new Command(() =>
            {
                analyticsEventTrackerService.LogCustomEvent("Notifications_Allow_Clicked");

                if (remoteNotificationsService.IsRemoteNotificationsRegisteredOnce)
                {
                    remoteNotificationsService.OpenGeneralAppSettings();
                }
                else
                {
                    remoteNotificationsService.RegisterForNotifications();
                }
            });

            // The stored decline flag is read in the Content case of the SelectedItem setter,
            // where it suppresses the permission nag.
            DeclineRemoteNotifications = new Command(() =>
            {
                analyticsEventTrackerService.LogCustomEvent("Notifications_Decline_Clicked");
                userStoreService.SetUserDeclinedNotifications(true);
            });

            // Refreshes the content root, passing false to RefreshRootAsync.
            RefreshRoot = new AsyncCommand(async () =>
            {
                await mediaContentViewModel.RefreshRootAsync(false).ConfigureAwait(true);
            });

            // After a purchase, ProductsViewModel_ProductPurchased pops the SubscriptionPage if it
            // is on top.
            productsViewModel.ProductPurchased += ProductsViewModel_ProductPurchased;

            // Listen for USB events only when the USB broadcast receiver service is available.
            if (usbBroadcastReceiverService != null)
            {
                // Attaching and detaching a USB device both start the same local-library refresh.
                // The task is discarded, so the handler returns at once.
                usbBroadcastReceiverService.UsbAttached += (sender, e) =>
                {
                    _ = usbChangedAsync();
                };
                usbBroadcastReceiverService.UsbDetached += (sender, e) =>
                {
                    _ = usbChangedAsync();
                };
            }
        }

        #region View Model Lifecycle

        /// <summary>
        /// When disposing is true, all eleven child view models are disposed, and then the base
        /// class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                productsViewModel?.Dispose();
                castViewModel?.Dispose();
                castVideoViewModel?.Dispose();
                mediaContentViewModel?.Dispose();
                rateViewModel?.Dispose();
                queueViewModel?.Dispose();
                accountViewModel?.Dispose();
                shopViewModel?.Dispose();
                notificationsViewModel?.Dispose();
                dorlevikChannelViewModel?.Dispose();
                libraryViewModel?.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Message Handlers

        /// <summary>
        /// Clearing the flag lets the notifications nag appear again the next time the Content tab
        /// is selected.
        /// </summary>
        private void HandleMessage_AppReset()
        {
            notificationNagShown = false;
        }

        /// <summary>
        /// The loading indicator is shown only while the user is on the Library tab in the device
        /// view. isLoadingSet makes sure the finally block clears only a flag this call set, even
        /// when UpdateLocalItemsAsync throws.
        /// </summary>
        private async Task usbChangedAsync()
        {
            var isLoadingSet = false;

            try
            {
                if (SelectedItem == CloudItem.Library && Library != null && Library.SelectedView == LibraryViewMode.Device)
                {
                    Library.IsLoading = true;

                    isLoadingSet = true;
                }

                await libraryViewModel.UpdateLocalItemsAsync().ConfigureAwait(true);
            }
            finally
            {
                if (isLoadingSet)
                {
                    Library.IsLoading = false;
                }
            }
        }

        /// <summary>
        /// The purchase event may be raised off the UI thread, so the navigation check and the pop
        /// are posted to the main thread.
        /// </summary>
        private void ProductsViewModel_ProductPurchased(object sender, IAPEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Only a SubscriptionPage on top of the stack is popped, so a purchase made from
                // any other page leaves navigation as it is.
                if (App.Current.MainPage is NavigationPage navigationPage && navigationPage.CurrentPage is SubscriptionPage)
                {
                    _ = App.Current.MainPage.Navigation.PopAsync(false);
                }
            });
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Does no work of its own beyond the base call. The child view models are initialized
        /// lazily by SelectedItem, PollAsync and the navigation paths.
        /// </summary>
        public override Task InitAsync()
        {
            return base.InitAsync();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Command properties exposed for binding. The setters are protected, so only this class or
        /// a derived class can replace a command.
        /// </summary>
        public ICommand ChannelTapped { get; protected set; }

        public ICommand BackPressed { get; protected set; }

        public ICommand SelectItem { get; protected set; }

        public ICommand GoHome { get; protected set; }

        public ICommand OpenUrl { get; protected set; }

        public ICommand NavigateToRecording { get; protected set; }

        public ICommand OpenNotificationsSettingsPopup { get; protected set; }

        public ICommand OpenAccountPage { get; protected set; }

        public ICommand AllowRemoteNotifications { get; protected set; }

        public ICommand DeclineRemoteNotifications { get; protected set; }

        public ICommand GoBack { get; protected set; }

        public ICommand NavigateToLibraryItemOfContentItem { get; protected set; }

        public ICommand NavigateToQueueItemOfContentItem { get; protected set; }

        public ICommand RefreshRoot { get; protected set; }

        #endregion

        #region Props

        /// <summary>
        /// The first read loads the stored value and raises a change for ShowRateDialog, because
        /// ShowRateDialog reads the field directly and reports false until this getter or the
        /// setter has filled it. Unlike UserMadeFirstRecording, the setter here changes only the
        /// cached value and writes nothing to userStoreService.
        /// </summary>
        public bool UserWatchedVideo
        {
            get
            {
                if (!userWatchedVideo.HasValue)
                {
                    userWatchedVideo = userStoreService.GetUserWatchedVideo();
                    OnPropertyChanged(nameof(ShowRateDialog));
                }

                return userWatchedVideo.Value;
            }

            set
            {
                if (SetField(ref userWatchedVideo, value))
                {
                    OnPropertyChanged(nameof(ShowRateDialog));
                }
            }
        }

        /// <summary>
        /// Loaded lazily like UserWatchedVideo. A real change is also written back through
        /// SetUserMadeFirstRecording. handleRemoteNotificationAsync sets this to true for a new
        /// recording.
        /// </summary>
        public bool UserMadeFirstRecording
        {
            get
            {
                if (!userMadeFirstRecording.HasValue)
                {
                    userMadeFirstRecording = userStoreService.GetUserMadeFirstRecording();
                    OnPropertyChanged(nameof(ShowRateDialog));
                }

                return userMadeFirstRecording.Value;
            }

            set
            {
                if (SetField(ref userMadeFirstRecording, value))
                {
                    userStoreService.SetUserMadeFirstRecording(value);
                    OnPropertyChanged(nameof(ShowRateDialog));
                }
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when either cached flag holds true.
        /// For example, userWatchedVideo null and userMadeFirstRecording true gives true. Both
        /// flags null gives false.
        /// </summary>
        public bool ShowRateDialog => userWatchedVideo.HasValue && userWatchedVideo.Value || userMadeFirstRecording.HasValue && userMadeFirstRecording.Value;

        public bool HasCellular
        {
            get => hasCellular;
            set => SetField(ref hasCellular, value);
        }

        /// <summary>
        /// Refreshed from the notifications service at the start of every PollAsync.
        /// </summary>
        public bool IsRegisteredForNotifications
        {
            get => isRegisteredForNotifications;
            set => SetField(ref isRegisteredForNotifications, value);
        }

        #endregion

        #region Notification Handling

        /// <summary>
        /// Because this is an async void event handler, any exception is caught and logged here
        /// instead of escaping to the caller's context. The finally block completes WaitHandle with
        /// true on every path, including early returns and failures, so code waiting on the message
        /// is always released.
        /// </summary>
        private async void handleNotificationReceived(object sender, AppNotificationMessage message)
        {
            try
            {
                Logger.Log("INFO: Cloud.handleNotificationReceived: Starting notification processing.");

                // Nothing is processed without a successful sign-in. The finally block still
                // signals the wait handle after this return.
                if (!await accountService.SignInAsNeededAsync().ConfigureAwait(true))
                {
                    Logger.Log("ERROR: Cloud.handleNotificationReceived: Sign-in failed. Exiting.");
                    return;
                }

                // Message types that have no case below fall through the switch and are not
                // handled.
                switch (message.Type)
                {
                    case AppNotificationType.RecordingReady:
                    case AppNotificationType.DownloadComplete:
                    case AppNotificationType.DownloadFailed:
                        // Recording-ready and download messages refresh the library and select the
                        // matching item in handleLocalRecordingsMessageAsync.
                        await handleLocalRecordingsMessageAsync(message).ConfigureAwait(false);
                        break;

                    case AppNotificationType.RecordingFailed:
                    case AppNotificationType.DownloadExpiring:
                        // Failure and expiry messages open the matching entry under Account
                        // messages.
                        await handleNotificationMessageAsync(message).ConfigureAwait(false); // handles Fail/Issue
                        break;

                    case AppNotificationType.RemoteNotification:
                        // get the details of the notification
                        Logger.Log("INFO: Cloud.handleNotificationReceived: Loading Notification item");
                        // The push carries only an ID. The full notification is fetched from the
                        // server together with the device's token type and value.
                        Model.Notification notification = await notificationClient.GetAsync(message.ID, remoteNotificationsService.GetTokenType(), remoteNotificationsService.GetTokenValue()).ConfigureAwait(true);

                        if (notification == null)
                        {
                            Logger.Log($"ERROR: Cloud.handleNotificationReceived: Cannot get notification {message.ID} from server");
                            return;
                        }

                        // Builds a LibraryItem from RecordingID, with empty title and series when
                        // RecordQueueItem is missing. handleRemoteNotificationAsync then returns
                        // early in that case anyway.
                        notification.LibraryItem = new LibraryItem()
                        {
                            ID = notification.RecordingID,
                            Title = notification.RecordQueueItem != null ? notification.RecordQueueItem.Title : string.Empty,
                            Series = notification.RecordQueueItem != null ? notification.RecordQueueItem.Series : string.Empty
                        };

                        await handleRemoteNotificationAsync(notification).ConfigureAwait(false);

                        break;

                    case AppNotificationType.RemoteNotificationSystemHeartbeat:
                        {
                            // Echoes the message ID and data back to the server. A null response
                            // counts as failure; any other response is logged whatever its Success
                            // value.
                            var response = await systemClient.HeartbeatAsync(message.ID, message.Data).ConfigureAwait(false);

                            if (response == null)
                            {
                                Logger.Log($"ERROR: Cloud.handleNotificationReceived: Failed sending heartbeat");
                                return;
                            }

                            Logger.Log($"INFO: Cloud.handleNotificationReceived: Heartbeat response S: {response.Success}, EC: {response.ErrorCode}, EM: {response.ErrorMessageClean}");
                            break;
                        }

                    case AppNotificationType.RemoteNotificationSystemSupportRequest:
                        {
                            // The current log is sent with marks appended only when it is
                            // non-empty. An empty or null log is sent unchanged.
                            string log = Logger.GetLog();

                            if (!string.IsNullOrEmpty(log))
                            {
                                log = await markService.AppendMarksToLogContentsAsync(log).ConfigureAwait(false);
                            }

                            var response = await systemClient.SupportRequestAsync(message.ID, message.Data, log).ConfigureAwait(false);

                            if (response == null)
                            {
                                Logger.Log($"ERROR: Cloud.handleNotificationReceived: Failed sending support request");
                                return;
                            }

                            Logger.Log($"INFO: Cloud.handleNotificationReceived: SupportRequest response S: {response.Success}, EC: {response.ErrorCode}, EM: {response.ErrorMessageClean}");
                            break;
                        }

                    // Expects a "data" entry that holds a JSON object with "rid" and "uid". A
                    // non-object value, or a missing or empty rid or uid, makes the case do
                    // nothing.
                    case AppNotificationType.RemoteNotificationSystemScheduleDownload:
                        {
                            if (message.Data != null)
                            {
                                var data = message.Data["data"];

                                if (data is Newtonsoft.Json.Linq.JObject)
                                {
                                    string rid = (data as Newtonsoft.Json.Linq.JObject)["rid"]?.ToString();
                                    string deviceID = (data as Newtonsoft.Json.Linq.JObject)["uid"]?.ToString();

                                    if (!string.IsNullOrEmpty(rid) && !string.IsNullOrEmpty(deviceID))
                                    {
                                        Logger.Log($"INFO: Cloud.handleNotificationReceived: Calling offpeak ack. rid: {rid}. deviceid: {deviceID}");

                                        // The acknowledgement is sent before the device check, so
                                        // any device that receives the push acknowledges it. Only
                                        // the device whose ID matches goes on to download.
                                        await libraryClient.OffpeakAckAsync(deviceID, rid).ConfigureAwait(true);

                                        string currentDeviceID = userStoreService.GetUniqueDeviceID();

                                        if (deviceID != currentDeviceID)
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: deviceID: {deviceID} is different than current one: {currentDeviceID}");
                                            return;
                                        }

                                        // With auto-download turned off, the server gets a final
                                        // result of AutodownloadIsOff. When auto-download is on
                                        // but GetActiveAutoDownload(false) is false, the method
                                        // returns without sending a final result.
                                        if (!libraryViewModel.AutoDownload)
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: autodownload is off. calling offpeak/final");
                                            await libraryClient.OffpeakFinalAsync(deviceID, rid, ScheduleDownloadResult.AutodownloadIsOff).ConfigureAwait(true);
                                            return;
                                        }

                                        if (!libraryViewModel.GetActiveAutoDownload(false))
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: autodownload is not active");
                                            return;
                                        }

                                        // The cloud list may be refreshed up to twice. An empty
                                        // list is refreshed first, and if rid is still not found
                                        // it is refreshed again. For example, an empty list is
                                        // refreshed, rid is missing, it is refreshed a second
                                        // time, and only then is RecordingNotFound reported.
                                        if (!libraryViewModel.CloudItems.Any())
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: can't find any cloud items. updating");
                                            await libraryViewModel.UpdateCloudItemsAsync().ConfigureAwait(true);
                                        }

                                        var cloudItem = libraryViewModel.CloudItems.FirstOrDefault(i => i.ID == rid);

                                        if (cloudItem == null)
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: can't find cloud item. updating");
                                            await libraryViewModel.UpdateCloudItemsAsync().ConfigureAwait(true);
                                            cloudItem = libraryViewModel.CloudItems.FirstOrDefault(i => i.ID == rid);
                                        }

                                        if (cloudItem == null)
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: cloud item is null. calling offpeak/final");
                                            await libraryClient.OffpeakFinalAsync(deviceID, rid, ScheduleDownloadResult.RecordingNotFound).ConfigureAwait(false);
                                            return;
                                        }

                                        // A recording already added for download is reported as
                                        // DownloadComplete. Otherwise the rid is registered
                                        // through CreateCloudItemId before DownloadItemAsync, the
                                        // same order handleRemoteNotificationAsync uses.
                                        if (!localLibraryService.IsItemAddedForDownload(rid))
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: downloading recording: {rid}");

                                            _ = localLibraryService.CreateCloudItemId(rid);

                                            await libraryViewModel.DownloadItemAsync(cloudItem, false).ConfigureAwait(false);
                                        }
                                        else
                                        {
                                            Logger.Log($"INFO: Cloud.handleNotificationReceived: recording already added to download. calling offpeak/final");
                                            await libraryClient.OffpeakFinalAsync(deviceID, rid, ScheduleDownloadResult.DownloadComplete).ConfigureAwait(false);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: Cloud.handleNotificationReceived: Exception while processing notification: {ex}");
            }
            finally
            {
                message.WaitHandle?.SetResult(true);
            }
        }

        /// <summary>
        /// Turns a fetched server notification into local notifications or downloads.
        /// RecordQueueItem is required because every message text below is built from its
        /// FullTitle.
        /// </summary>
        private async Task handleRemoteNotificationAsync(Model.Notification notification)
        {
            Model.RecordQueueItem record = notification.RecordQueueItem;

            if (record == null)
            {
                Logger.Log("ERROR: Cloud.handleRemoteNotificationAsync: notification.RecordQueueItem is null");
                return;
            }

            Logger.Log($"INFO: Cloud.handleRemoteNotificationAsync: notification.type: {notification.Type}, {record.ID}");

            switch (notification.Type)
            {
                // The new-recording check uses a local record keyed by recording ID and
                // notification type. When the user is signed in and both email and ID are known,
                // the first occurrence is recorded and later ones suppress the local notification.
                // Otherwise shouldSendLocalNotification stays true and no record is written.
                case NotificationType.NewRecording:
                {
                    var availableAccount = Account;
                    var shouldSendLocalNotification = true;

                    if (availableAccount != null && availableAccount.SignedIn)
                    {
                        var email = accountService.UserInfo?.Email;
                        var id = notification.LibraryItem?.ID;

                        if (string.IsNullOrEmpty(email))
                        {
                            Logger.Log($"ERROR: Cloud.handleRemoteNotificationAsync: email is null");
                        }

                        if (string.IsNullOrEmpty(id))
                        {
                            Logger.Log($"ERROR: Cloud.handleRemoteNotificationAsync: id is null");
                        }

                        if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(id))
                        {
                            UserMadeFirstRecording = true;

                            if (!localLibraryService.IsCloudItemNotificationAdded(id, notification.Type))
                            {
                                Logger.Log($"INFO: Cloud.handleRemoteNotificationAsync: marking recording {id} as notified");
                                localLibraryService.AddCloudItemNotification(id, notification.Type);
                            }
                            else
                            {
                                shouldSendLocalNotification = false;
                            }
                        }
                    }

                    // Without active auto-download, the user is told the recording is ready. With
                    // it, the recording is downloaded straight away and no local notification is
                    // raised.
                    if (!libraryViewModel.GetActiveAutoDownload(false))
                    {
                        if (shouldSendLocalNotification)
                        {
                            // The message ID is the library item ID, which
                            // handleNotificationReceived set from RecordingID.
                            // handleLocalRecordingsMessageAsync looks up cloud items by this same
                            // ID for RecordingReady messages.
                            var message = new AppNotificationMessage()
                            {
                                ID = notification.LibraryItem?.ID,
                                Text = string.Format(CultureInfo.CurrentCulture, StringResources.RecordingReadyMessageFormat, notification.RecordQueueItem.FullTitle),
                                Type = AppNotificationType.RecordingReady
                            };

                            Logger.Log("INFO: Cloud.handleRemoteNotificationAsync: triggering local notification");
                            await remoteNotificationsService.TriggerLocalNotificationAsync(message).ConfigureAwait(false);
                            Logger.Log("INFO: Cloud.handleRemoteNotificationAsync: local notification triggered");
                        }
                        else
                        {
                            Logger.Log("INFO: Cloud.handleRemoteNotificationAsync: local notification isn't needed");
                        }
                    }
                    else
                    {
                        // notification triggering is not needed as recording will be downloaded soon
                        Logger.Log("INFO: Cloud.handleRemoteNotificationAsync: skipping local notification triggering because autodownload is enabled");

                        if (libraryViewModel == null)
                        {
                            Logger.Log("ERROR: Cloud.handleRemoteNotificationAsync: libraryViewModel is null");
                            break;
                        }

                        // We can get notification about new recording when download has started or device received
                        // download token from server, so notification.LibraryItem.ID will be not null in this case
                        var libraryItem = notification.LibraryItem;

                        if (libraryItem != null)
                        {
                            var id = libraryItem.ID;

                            // The download is started only when this ID has not already been added
                            // for download. CreateCloudItemId is called before DownloadItemAsync,
                            // as in the scheduled-download path.
                            if (!localLibraryService.IsItemAddedForDownload(id))
                            {
                                _ = localLibraryService.CreateCloudItemId(id);

                                await libraryViewModel.DownloadItemAsync(libraryItem, false).ConfigureAwait(false);
                            }
                            else
                            {
                                Logger.Log("WARNING: Cloud.handleRemoteNotificationAsync: item is already downloading/downloaded or has been ignored before enabling auto download.");
                            }
                        }
                    }

                    break;
                }

                // These four types share one duplicate check keyed by RecordingID and type. The
                // first occurrence is recorded and raised, and repeats are only logged.
                case NotificationType.FailedRecording:
                case NotificationType.RecordingIssue:
                case NotificationType.BrowsingError:
                case NotificationType.DownloadExpiring:
                    {
                        if (localLibraryService.IsCloudItemNotificationAdded(notification.RecordingID, notification.Type))
                        {
                            Logger.Log($"WARNING: Cloud.handleRemoteNotificationAsync: Local notification already raised: notification: {notification.RecordingID}");
                            break;
                        }

                        localLibraryService.AddCloudItemNotification(notification.RecordingID, notification.Type);

                        AppNotificationMessage message = null;

                        // DownloadExpiring gets the expiring text and type. FailedRecording,
                        // RecordingIssue and BrowsingError all become a RecordingFailed message.
                        // The ID is the notification ID, which handleNotificationMessageAsync
                        // passes to notificationsViewModel.SelectItem when it handles those types.
                        if (notification.Type == NotificationType.DownloadExpiring)
                        {
                            message = new AppNotificationMessage()
                            {
                                ID = notification.ID,
                                Text = string.Format(CultureInfo.CurrentCulture, StringResources.RecordingExpiringMessageFormat, notification.RecordQueueItem.FullTitle),
                                Type = AppNotificationType.DownloadExpiring
                            };
                        }
                        else
                        {
                            message = new AppNotificationMessage()
                            {
                                ID = notification.ID,
                                Text = string.Format(CultureInfo.CurrentCulture, StringResources.RecordingFailedMessageFormat, notification.RecordQueueItem.FullTitle),
                                Type = AppNotificationType.RecordingFailed
                            };
                        }

                        await remoteNotificationsService.TriggerLocalNotificationAsync(message).ConfigureAwait(false);
                        Logger.Log("INFO: Cloud.handleRemoteNotificationAsync: Local notification triggered");
                    }

                    break;

                default:
                    {
                        Logger.Log("WARNING: Cloud.handleRemoteNotificationAsync: Unrecognized notification type");
                    }
                    break;
            }
        }

        /// <summary>
        /// Polls the library without a loading indicator and switches to the Library tab, which is
        /// the one tab the SelectedItem setter allows while offline. It then picks the device or
        /// cloud view and selects the item whose ID matches the message.
        /// </summary>
        private async Task handleLocalRecordingsMessageAsync(AppNotificationMessage message)
        {
            Logger.Log("INFO: Cloud.handleLocalRecordingsMessageAsync: notification received, updating recording list");
            await libraryViewModel.PollAsync(false).ConfigureAwait(true);
            Logger.Log("INFO: Cloud.handleLocalRecordingsMessageAsync: update complete");

            SelectedItem = CloudItem.Library;

            {
                LibraryItem localItem, cloudItem;

                switch (message.Type)
                {
                    case AppNotificationType.DownloadComplete:
                        // DownloadComplete selects the matching entry in the device view. The
                        // lookup can return null, and the null is still assigned as the selection
                        // on the main thread.
                        libraryViewModel.SelectedView = LibraryViewMode.Device;

                        localItem = libraryViewModel.LocalItems.FirstOrDefault(c => c.ID == message.ID);

                        Device.BeginInvokeOnMainThread(() =>
                        {
                            libraryViewModel.SelectedLibraryItem = localItem;
                        });
                        break;
                    case AppNotificationType.RecordingReady:
                    case AppNotificationType.DownloadFailed:
                        libraryViewModel.SelectedView = LibraryViewMode.Cloud;

                        // RecordingReady and DownloadFailed look the item up in the cloud list. A
                        // missing item is logged and the selection is still set to null.
                        cloudItem = libraryViewModel.CloudItems.FirstOrDefault(c => c.ID == message.ID);

                        if (cloudItem == null)
                        {
                            Logger.Log($"ERROR: Cloud.handleLocalRecordingsMessageAsync: cannot find cloud item: {message.ID}");
                        }

                        Device.BeginInvokeOnMainThread(() =>
                        {
                            libraryViewModel.SelectedCloudItem = cloudItem;
                        });

                        // The download prompt is considered only for RecordingReady, with
                        // auto-download inactive and a cloud item found. The timer callback
                        // returns false, so it fires once, two seconds later.
                        if (!libraryViewModel.GetActiveAutoDownload(false) && cloudItem != null && message.Type == AppNotificationType.RecordingReady)
                        {
                            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
                            {
                                Task.Run(() => Device.BeginInvokeOnMainThread(async () =>
                                {
                                    // The conditions are checked again when the timer fires. The
                                    // prompt appears only when AutoDownload is off, there is no
                                    // cellular auto-download access, and off-peak is either
                                    // disabled or inside its window. For example, OffPeakIsEnabled
                                    // true with IsOffPeakWindowActive false shows no prompt.
                                    if (!libraryViewModel.AutoDownload && !libraryViewModel.HasAutoDownloadCellularAccess)
                                    {
                                        if (!libraryViewModel.OffPeakIsEnabled || libraryViewModel.IsOffPeakWindowActive)
                                        {
                                            var confirmed = await alertViewService.ShowAlertAsync(StringResources.RecordingDownloadPromptTitle, string.Format(CultureInfo.CurrentCulture, StringResources.RecordingDownloadPromptMessageFormat, cloudItem.FullTitle), StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true);

                                            if (confirmed)
                                            {
                                                await libraryViewModel.DownloadItemAsync(cloudItem, true).ConfigureAwait(false);
                                            }
                                        }
                                    }
                                })).LogExceptions();

                                return false;
                            });
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the "messages" deep link: poll notifications, go to Account,
        /// switch to the messages view and select the message. MessagesPage is pushed only when the
        /// screen is not in landscape.
        /// </summary>
        private async Task handleNotificationMessageAsync(AppNotificationMessage message)
        {
            Logger.Log("INFO: Cloud.handleNotificationMessageAsync: notification received - updating messages");
            await notificationsViewModel.PollAsync(false).ConfigureAwait(true);
            Logger.Log("INFO: Cloud.handleNotificationMessageAsync: message update complete");

            SelectedItem = CloudItem.Account;

            accountViewModel.SettingsView = AccountSettingsView.Messages;

            notificationsViewModel.SelectItem(message.ID);

            if (deviceInfoService.GetScreenOrientation() != DeviceOrientation.Landscape)
            {
                await App.Current.MainPage.Navigation.PushAsync(new MessagesPage() { BindingContext = App.Current.BindingContext }, false).ConfigureAwait(true);
            }
        }

        #region App External Navigation 

        /// <summary>
        /// Runs fire-and-forget from the AppNavigate subscription, so the catch below is where
        /// every error ends up. Popups are closed and navigation is reset to a root first. When the
        /// link needs authentication and the user is signed out, sign-up or login is shown, and the
        /// link continues only if the user is signed in afterwards.
        /// </summary>
        public async Task NavigateAsync(AppNavigationArgs e)
        {
            try
            {
                Logger.Log("INFO: AppNavigation: Navigating to: " + e.Tab);

                _ = await MessagingCenterManager.CloseAllPopupsAsync().ConfigureAwait(true);

                // This step has to come before the Main page check below, so that the check sees
                // the page left on top after the reset.
                await NavigationExtensions.PopToCurrentRootOrCreateNewRootAsync(App.Current.MainPage.Navigation).ConfigureAwait(true);

                if (!accountViewModel.SignedIn && e.AuthMode != AppNavigationAuthMode.None)
                {
                    Logger.Log("INFO: AppNavigation: User not logged in. Requesting " + e.AuthMode);

                    // Authentication is offered only when Main is the current page. In any other
                    // state the link is dropped.
                    if ((App.Current.MainPage as NavigationPage)?.CurrentPage is Main)
                    {
                        Logger.Log("INFO: AppNavigation: Navigating to Register " + e.AuthMode + " app page");

                        // SignUp shows sign-up with the Offer context. Every other mode that needs
                        // authentication shows login.
                        if (e.AuthMode == AppNavigationAuthMode.SignUp)
                        {
                            await RegisterNew.ShowSignUpAsync(RegisterNewContext.Offer).ConfigureAwait(true);
                        }
                        else
                        {
                            await RegisterNew.ShowLoginAsync().ConfigureAwait(true);
                        }
                    }
                    else
                    {
                        Logger.Log("INFO: AppNavigation: Can't " + e.AuthMode + " - app in wrong state");
                        return;
                    }

                    if (!accountViewModel.SignedIn)
                    {
                        Logger.Log("INFO: AppNavigation: " + e.AuthMode + " was canceled or failed");
                        return;
                    }
                    else
                    {
                        Logger.Log("INFO: AppNavigation: " + e.AuthMode + " complete. performing navigation");
                    }
                }

                await performNavigationAsync(e).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: AppNavigation: " + ex);
            }
        }

        /// <summary>
        /// Carries out a deep link once authentication is settled. Tab-specific work is awaited
        /// directly, and the UI-only actions are posted to the main thread. Errors are logged here
        /// as well, because the caller's await is the last step of its own try block.
        /// </summary>
        private async Task performNavigationAsync(AppNavigationArgs e)
        {
            try
            {
                switch (e.Tab)
                {
                    case CloudItem.Home:
                    case CloudItem.Content:
                        // Home and Content both use the Content tab. Both task queues are awaited
                        // before Initialized is checked, so an init the setter has just queued can
                        // finish. If media content is still not initialized, it is initialized
                        // here directly.
                        if (SelectedItem != CloudItem.Content)
                        {
                            SelectedItem = CloudItem.Content;
                        }

                        await TaskQueue.WaitAllAsync().ConfigureAwait(true);
                        await mediaContentViewModel.TaskQueue.WaitAllAsync().ConfigureAwait(true);

                        if (!mediaContentViewModel.Initialized)
                        {
                            Logger.Log("INFO: AppNavigation: init mediacontent");
                            await mediaContentViewModel.InitAsync().ConfigureAwait(true);
                        }

                        if (e.Tab == CloudItem.Home)
                        {
                            mediaContentViewModel.GoHome();
                        }
                        else if (e.Tab == CloudItem.Content)
                        {
                            await mediaContentViewModel.NavigateToDeepLinkAsync(e.Item, e.SubItem).ConfigureAwait(true);
                        }

                        break;
                    // Initializes the library or polls it with loading shown. A link whose item is
                    // "cloud" also selects the cloud item named by SubItem.
                    case CloudItem.Library:
                        Logger.Log("INFO: AppNavigation: init/poll library");

                        if (!libraryViewModel.Initialized)
                        {
                            await libraryViewModel.InitAsync().ConfigureAwait(true);
                        }
                        else
                        {
                            await libraryViewModel.PollAsync(true).ConfigureAwait(true);
                        }

                        SelectedItem = CloudItem.Library;

                        if (e.Item == "cloud")
                        {
                            libraryViewModel.SelectCloudItem(e.SubItem);
                        }
                        break;
                    // The queue item named by SubItem is selected even when SubItem is null or
                    // empty; the queue view model decides what that does.
                    case CloudItem.Queue:
                        Logger.Log("INFO: AppNavigation: init/poll queue");

                        if (!queueViewModel.Initialized)
                        {
                            await queueViewModel.InitAsync().ConfigureAwait(true);
                        }
                        else
                        {
                            await queueViewModel.PollAsync(true).ConfigureAwait(true);
                        }

                        SelectedItem = CloudItem.Queue;

                        queueViewModel.SelectItem(e.SubItem);

                        break;
                    // Account and products are initialized with an await rather than queued,
                    // because the branches below read product and subscription state at once.
                    case CloudItem.Account:
                        if (!accountViewModel.Initialized)
                        {
                            Logger.Log("INFO: AppNavigation: init account");
                            await accountViewModel.InitAsync().ConfigureAwait(true);
                        }

                        if (!productsViewModel.Initialized)
                        {
                            Logger.Log("INFO: AppNavigation: init products");
                            await productsViewModel.InitAsync().ConfigureAwait(true);
                        }

                        if (e.Item == "buy")
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                // Params[0] is the product ID. Params[1] equal to "ecomm" turns on
                                // elevated commerce. An optional Params[2] holds a semicolon list
                                // of platforms that replaces that choice. For example, with
                                // "p1","ecomm","ios" on Android, RuntimePlatform lowers to
                                // "android", which is not in the list, so the result is false.
                                if (e.SubItem == "product" && e.Params != null && e.Params.Any())
                                {
                                    var productID = e.Params.FirstOrDefault();

                                    var options = e.Params.Skip(1);
                                    var hasElevatedCommerce = options.FirstOrDefault() == "ecomm";

                                    var optionsString = options.Skip(1).FirstOrDefault();

                                    if (optionsString != null)
                                    {
                                        var validVersionValues = optionsString.Split(';');

                                        hasElevatedCommerce = validVersionValues.Contains(Device.RuntimePlatform.ToLowerInvariant());
                                    }

                                    await productsViewModel.BuyProductAsync(productID, hasElevatedCommerce, AnalyticsAttributionData.FromQueryString(e.Query)).ConfigureAwait(true);
                                }
                                else if (e.SubItem == "trial")
                                {
                                    await productsViewModel.ShowTrialFlowAsync(accountViewModel.SignedIn, AnalyticsAttributionData.FromQueryString(e.Query)).ConfigureAwait(true);
                                }
                            });
                        }
                        else if (e.Item == "products")
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // Opens the consumables popup, passing SubItem and the attribution
                                // read from the link's query string.
                                _ = productsViewModel.ShowPopupAsync(ProductSet.Consumables, e.SubItem, AnalyticsAttributionData.FromQueryString(e.Query));
                            });
                        }
                        else if (e.Item == "storage")
                        {
                            SelectedItem = CloudItem.Account;
                            await accountViewModel.ShowSubscriptionPageAsync().ConfigureAwait(true);
                        }
                        else if (e.Item == "plan" || e.Item == "plans")
                        {
                            SelectedItem = CloudItem.Account;

                            // An existing active, pending-cancel, cancelled or suspended
                            // subscription opens the subscription page. The break leaves the whole
                            // switch case.
                            if (accountService.UserInfo?.Subscription is Subscription subscription)
                            {
                                if (subscription.IsActiveOrPendingCancel || subscription.Status == SubscriptionStatus.Cancelled || subscription.Status == SubscriptionStatus.Suspended)
                                {
                                    await accountViewModel.ShowSubscriptionPageAsync().ConfigureAwait(true);
                                    break;
                                }
                            }

                            // With no such subscription, the store's subscription list is shown
                            // only when purchases are possible and new subscriptions are managed
                            // on this device. Otherwise the LearnMore subscription URL is opened.
                            // A null UserInfo counts as false.
                            if (productsViewModel.CanMakeSubscriptions && (accountService.UserInfo?.NewSubscriptionsAreThisDeviceManaged ?? false))
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    productsViewModel.ShowSubscriptions.Execute(null);
                                });
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    accountViewModel.NavigateSubscriptionUrl.Execute(SubscriptionUrlType.LearnMore);
                                });
                            }
                        }
                        else if (e.Item == "quality")
                        {
                            var qualityString = e.SubItem;

                            // A SubItem that matches a VideoQuality name in any case is applied
                            // straight away, without changing the tab. An empty or unknown value
                            // opens the quality page on the Account tab instead.
                            if (!string.IsNullOrEmpty(qualityString) && Enum.TryParse(qualityString, true, out VideoQuality quality))
                            {
                                accountViewModel.QueueSetVideoQuality.Execute(quality);
                            }
                            else
                            {
                                SelectedItem = CloudItem.Account;
                                await accountViewModel.ShowVideoQualityPageAsync().ConfigureAwait(true);
                            }
                        }
                        else if (e.Item == "redeem")
                        {
                            SelectedItem = CloudItem.Account;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // SubItem is passed to RedeemCode as the code to redeem.
                                accountViewModel.RedeemCode.Execute(e.SubItem);
                            });
                        }
                        else if (e.Item == "messages")
                        {
                            // The same sequence as handleNotificationMessageAsync, except that the
                            // notifications view model is initialized when needed and polls with
                            // loading shown.
                            Logger.Log("INFO: AppNavigation: init/poll notifications");

                            if (!notificationsViewModel.Initialized)
                            {
                                await notificationsViewModel.InitAsync().ConfigureAwait(true);
                            }
                            else
                            {
                                await notificationsViewModel.PollAsync(true).ConfigureAwait(true);
                            }

                            SelectedItem = CloudItem.Account;

                            accountViewModel.SettingsView = AccountSettingsView.Messages;

                            notificationsViewModel.SelectItem(e.SubItem);

                            if (deviceInfoService.GetScreenOrientation() != DeviceOrientation.Landscape)
                            {
                                await App.Current.MainPage.Navigation.PushAsync(new MessagesPage() { BindingContext = App.Current.BindingContext }, false).ConfigureAwait(true);
                            }
                        }
                        else
                        {
                            Logger.Log("WARNING: AppNavigation: Account item is unknown - " + e.Item);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: AppNavigation: " + ex);
            }
        }
        
        #endregion

        #endregion

        #region Data Collections and Data

        /// <summary>
        /// Changing the tab is guarded against offline use, turns Home into Content, and runs
        /// per-tab side effects only when the stored value actually changes.
        /// </summary>
        public CloudItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // While offline, only Library can be selected, unless the video player is active.
                // Any other choice shows the offline popup, without waiting for it, and leaves the
                // tab unchanged.
                if (CurrentNetworkStatus == NetworkStatus.NotReachable && value != CloudItem.Library && !videoPlayerService.IsActive)
                {
                    MessagingCenterManager.ShowPopupAsync(new OfflinePopup { BindingContext = App.Current.BindingContext });
                    return;
                }

                bool contentInitializing = false;
                bool goingHome = value == CloudItem.Home;

                // Home and Content store as Content. An uninitialized content model gets one
                // queued init, and contentInitializing stops the switch below from queueing
                // another. Re-selecting Content, or going Home, calls GoHome. Arriving from
                // another tab while content is at its root queues a folder refresh. When content
                // is elsewhere, it stays where the user left it.
                if (goingHome || value == CloudItem.Content)
                {
                    value = CloudItem.Content;

                    if (!mediaContentViewModel.Initialized)
                    {
                        contentInitializing = true;
                        TaskQueue.Enqueue(() => mediaContentViewModel.InitAsync());
                    }
                    else if (selectedItem == CloudItem.Content || goingHome)
                    {
                        mediaContentViewModel.GoHome();
                    }
                    else if (mediaContentViewModel.SelectedItem == mediaContentViewModel.Root)
                    {
                        TaskQueue.Enqueue(() => mediaContentViewModel.RefreshSelectedFolderAsync(false, true));
                    }
                }

                // SetField returns true only when the value changes, so selecting the current tab
                // again skips the analytics and init below. For example, choosing Home while on
                // Content stores Content again and returns false, but GoHome has already run
                // above.
                if (SetField(ref selectedItem, value, nameof(SelectedItem)))
                {
                    switch (selectedItem)
                    {
                        case CloudItem.Content:
                            analyticsEventTrackerService.LogCustomEvent("Channels_Clicked");

                            if (!mediaContentViewModel.Initialized && !contentInitializing)
                            {
                                TaskQueue.Enqueue(() => mediaContentViewModel.InitAsync());
                            }

                            // Queued after any content init. It shows the discover tip, then
                            // handles notification permission: when no registration has been
                            // attempted yet it registers at once, and after that it shows the nag
                            // only if the user has not declined and it has not been shown yet.
                            TaskQueue.Enqueue(async () =>
                            {
                                await WalkthroughTipController.OptionallyShowDiscoverTipAsync().ConfigureAwait(true);

                                if (remoteNotificationsService.CanRegisterForNotifications() && !remoteNotificationsService.IsRegisteredForNotifications())
                                {
                                    if (remoteNotificationsService.IsRemoteNotificationsRegisteredOnce)
                                    {
                                        if (!userStoreService.GetUserDeclinedNotifications() && !notificationNagShown)
                                        {
                                            notificationNagShown = true;
                                            analyticsEventTrackerService.LogCustomEvent("Notifications_Nag_Shown");
                                            await MessagingCenterManager.ShowPopupAsync(new NotificationsPermission() { BindingContext = App.Current.BindingContext }).ConfigureAwait(true);
                                        }
                                    }
                                    else
                                    {
                                        remoteNotificationsService.RegisterForNotifications();
                                    }
                                }
                            });
                            break;
                        case CloudItem.Library:
                            analyticsEventTrackerService.LogCustomEvent("Library_Clicked");

                            // The first visit initializes the library. Later visits refresh cast
                            // devices, and start the home device search only on Wi-Fi.
                            if (!libraryViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => libraryViewModel.InitAsync());
                            }
                            else
                            {
                                castManagerService.RequestUpdateDevices(false);
                                if (CurrentNetworkStatus == NetworkStatus.ReachableViaWiFiNetwork)
                                {
                                    RenraDexHomeDeviceFinder.Instance.StartSearch();
                                }
                            }

                            // Library passes false and Account passes true when removing
                            // non-critical local notifications.
                            TaskQueue.Enqueue(() => remoteNotificationsService.RemoveNonCriticalLocalNotificationsAsync(false));

                            break;
                        case CloudItem.Queue:
                            analyticsEventTrackerService.LogCustomEvent("Queue_Clicked");

                            if (!queueViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => queueViewModel.InitAsync());
                            }

                            // Entering the Queue tab clears its count of new items.
                            queueViewModel.NewItemsCount = 0;

                            break;
                        case CloudItem.Account:
                            analyticsEventTrackerService.LogCustomEvent("Settings_Clicked");

                            if (!notificationsViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => notificationsViewModel.InitAsync());
                            }

                            if (!productsViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => productsViewModel.InitAsync());
                            }

                            if (!accountViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => accountViewModel.InitAsync());
                            }

                            TaskQueue.Enqueue(() => accountService.FetchAccountStatusAsync());

                            TaskQueue.Enqueue(() => remoteNotificationsService.RemoveNonCriticalLocalNotificationsAsync(true));

                            Device.BeginInvokeOnMainThread(() =>
                            {
                                accountViewModel.LibraryRefreshStorageInfoFields();
                            });

                            break;
                        case CloudItem.Shop:
                            analyticsEventTrackerService.LogCustomEvent("Shop_Clicked");

                            if (!productsViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => productsViewModel.InitAsync());
                            }

                            if (!accountViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => accountViewModel.InitAsync());
                            }

                            if (!shopViewModel.Initialized)
                            {
                                TaskQueue.Enqueue(() => shopViewModel.InitAsync());
                            }

                            TaskQueue.Enqueue(() => accountService.FetchAccountStatusAsync());

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Set once in the constructor from the device locales.
        /// </summary>
        public bool IsLocaleAU
        {
            get { return isLocaleAU; }
            protected set { SetField(ref isLocaleAU, value); }
        }

        /// <summary>
        /// These properties return the instances created in the constructor and have no setters, so
        /// the bindings keep the same objects for the life of this view model.
        /// </summary>
        public MediaContent MediaContent
        {
            get { return mediaContentViewModel; }
        }

        public Account Account
        {
            get { return accountViewModel; }
        }

        public Library Library
        {
            get { return libraryViewModel; }
        }

        public Queue Queue
        {
            get { return queueViewModel; }
        }

        public ShopViewModel Shop
        {
            get { return shopViewModel; }
        }

        public Notifications Notifications
        {
            get { return notificationsViewModel; }
        }

        public Products Products
        {
            get { return productsViewModel; }
        }

        public RateViewModel RateViewModel
        {
            get { return rateViewModel; }
        }

        public CastViewModel CastViewModel
        {
            get { return castViewModel; }
        }

        public CastVideoViewModel CastVideoViewModel
        {
            get { return castVideoViewModel; }
        }

        public DorlevikChannelViewModel Dorlevik
        {
            get { return dorlevikChannelViewModel; }
        }

        /// <summary>
        /// Notifications and the library are refreshed only when the queue poll returns true. Each
        /// is initialized on first use and otherwise polled without a loading indicator.
        /// </summary>
        public async Task QueuePollAsync()
        {
            if (await queueViewModel.PollAsync().ConfigureAwait(true))
            {
                if (!notificationsViewModel.Initialized)
                {
                    await notificationsViewModel.InitAsync().ConfigureAwait(true);
                }
                else // update both, notifications can reference queue error messages
                {
                    await notificationsViewModel.PollAsync(false).ConfigureAwait(true);
                }

                if (!libraryViewModel.Initialized)
                {
                    await libraryViewModel.InitAsync().ConfigureAwait(true);
                }
                else // update both, library history items are from the queue
                {
                    await libraryViewModel.PollAsync(false).ConfigureAwait(true);
                }
            }
        }

        /// <summary>
        /// Media content is refreshed first. With no channels, an empty selected channel is
        /// reloaded, and a non-empty one is polled only on the Content tab. With channels, it is
        /// polled only on the Content tab. Everything after that needs sign-in.
        /// </summary>
        public override async Task PollAsync(bool showLoading)
        {
            IsRegisteredForNotifications = remoteNotificationsService.IsRegisteredForNotifications();

            if (mediaContentViewModel.Initialized)
            {
                if (mediaContentViewModel.Channels == null || !mediaContentViewModel.Channels.Any())
                {
                    if (!(mediaContentViewModel?.SelectedChannel?.Children != null && (mediaContentViewModel.SelectedChannel.Children.Any())))
                    {
                        await mediaContentViewModel.RefreshSelectedFolderAsync(false, true).ConfigureAwait(true);
                    }
                    else if (SelectedItem == CloudItem.Content)
                    {
                        await mediaContentViewModel.PollAsync(showLoading).ConfigureAwait(true);
                    }
                }
                else
                {
                    if (SelectedItem == CloudItem.Content)
                    {
                        await mediaContentViewModel.PollAsync(showLoading).ConfigureAwait(true);
                    }
                }
            }

            if (!Account.SignedIn)
            {
                return;
            }

            // When the library has not been initialized, it is initialized here only when
            // auto-download is active or items are forced into off-peak.
            if (libraryViewModel.Initialized)
            {
                await libraryViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }
            else if (libraryViewModel.GetActiveAutoDownload(false) || libraryViewModel.HasForcedItemsInOffpeak())
            {
                // init library only to trigger downloads
                await libraryViewModel.InitAsync().ConfigureAwait(true);
            }

            if (!notificationsViewModel.Initialized)
            {
                await notificationsViewModel.InitAsync().ConfigureAwait(true);
            }
            else
            {
                await notificationsViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }

            if (!queueViewModel.Initialized)
            {
                await queueViewModel.InitAsync().ConfigureAwait(true);
            }
            else
            {
                await queueViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }

            // Products are polled only after another path has initialized them. This method never
            // initializes them.
            if (productsViewModel.Initialized)
            {
                await productsViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }

            // Rating, cast and shop follow the same pattern: initialize on the first poll, then
            // poll on later ones.
            if (!rateViewModel.Initialized)
            {
                await rateViewModel.InitAsync().ConfigureAwait(true);
            }
            else
            {
                await rateViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }

            if (!castViewModel.Initialized)
            {
                await castViewModel.InitAsync().ConfigureAwait(true);
            }
            else
            {
                await castViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }

            if (!shopViewModel.Initialized)
            {
                await shopViewModel.InitAsync().ConfigureAwait(true);
            }
            else
            {
                await shopViewModel.PollAsync(showLoading).ConfigureAwait(true);
            }
        }

        #endregion

        #region App State and Lifecycle

        /// <summary>
        /// Android TV gets the pairing page with a freshly initialized PairingViewModel, and every
        /// other device gets the login flow. Being async void, it logs only the exception message
        /// on failure.
        /// </summary>
        private async void HandleMessage_AppLogout()
        {
            try
            {
                if (deviceInfoService.IsAndroidTV)
                {
                    var pairingViewModel = new PairingViewModel();
                    await pairingViewModel.InitAsync().ConfigureAwait(true);

                    await App.Current.MainPage.Navigation.PushAsync(new PairingPage() { BindingContext = pairingViewModel }, false).ConfigureAwait(true);
                }
                else
                {
                    _ = await RegisterNew.ShowLoginAsync().ConfigureAwait(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: Cloud.HandleMessage_AppLogout: {ex.Message}");
                return;
            }
        }
        #endregion

        #region Error Handling

        private void RestService_ServerError(object sender, RestErrorEventArgs e)
        {
            Logger.Log($"ERROR: Cloud.RestService_ServerError: Server raised RestException: {e.Message}");
        }

        /// <summary>
        /// The alert is posted to the main thread because REST errors can be raised from background
        /// work. The alert's task is not awaited.
        /// </summary>
        private void RestService_ServerUIError(object sender, RestErrorEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                _ = alertViewService.ShowAlertAsync(e.Title, e.Message, StringResources.OkAction);
            });
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Null, BrowsingError and FailedRecording notifications finish at once. Every other type
        /// opens the cloud recording named by RecordingID.
        /// </summary>
        private Task navigateToRecordingFromNotificationAsync(Model.Notification notification)
        {
            if (notification == null || notification.Type == NotificationType.BrowsingError || notification.Type == NotificationType.FailedRecording)
            {
                return Task.CompletedTask;
            }

            return navigateToRecordingByIDAsync(notification.RecordingID);
        }

        /// <summary>
        /// The library is always polled, even right after InitAsync, before the lookup. When no
        /// cloud item has the ID, the tab and selection stay unchanged.
        /// </summary>
        private async Task navigateToRecordingByIDAsync(string id)
        {
            if (!libraryViewModel.Initialized)
            {
                await libraryViewModel.InitAsync().ConfigureAwait(true);
            }
            await libraryViewModel.PollAsync(false).ConfigureAwait(true);

            var libraryItem = libraryViewModel.CloudItems.FirstOrDefault(p => p.ID == id);

            if (libraryItem != null)
            {
                SelectedItem = CloudItem.Library;
                libraryViewModel.SelectedView = LibraryViewMode.Cloud;
                libraryViewModel.SelectedCloudItem = libraryItem;
            }
        }

        /// <summary>
        /// Polls and then selects the item in the device view of the Library tab. A null item does
        /// nothing.
        /// </summary>
        private async Task navigateToLocalItemAsync(LibraryItem libraryItem)
        {
            if (libraryItem == null)
            {
                return;
            }

            await libraryViewModel.PollAsync(false).ConfigureAwait(true);

            SelectedItem = CloudItem.Library;
            libraryViewModel.SelectedView = LibraryViewMode.Device;
            libraryViewModel.SelectedLibraryItem = libraryItem;
        }

        /// <summary>
        /// Cloud items are matched first, by Title against Name and by BrowsePath. If none match,
        /// the local items are compared one at a time through contentCompareService, and the first
        /// match wins. With no match in either list, nothing happens and the details page stays
        /// open.
        /// </summary>
        public async Task NavigateToLibraryItemOfContentItemAsync(ContentItemEx item)
        {
            if (item == null)
            {
                return;
            }

            var cloudItems = libraryViewModel.CloudItems;
            LibraryItem cloudItem;

            if (cloudItems != null)
            {
                cloudItem = cloudItems.FirstOrDefault(i => i.Title == item.Name && i.BrowsePath == item.BrowsePath);

                if (cloudItem != null)
                {
                    await DetailsPage.CloseAsync().ConfigureAwait(true);
                    await navigateToRecordingByIDAsync(cloudItem.ID).ConfigureAwait(false);
                    return;
                }
            }

            var localItems = libraryViewModel.LocalItems;

            if (localItems != null)
            {
                foreach (var i in localItems)
                {
                    cloudItem = i;

#pragma warning disable CA1508
                    if (await contentCompareService.UpdateItemsIfNeededAndCheckEqualityAsync(cloudItem, item).ConfigureAwait(true))
                    {
#pragma warning restore CA1508
                        await DetailsPage.CloseAsync().ConfigureAwait(true);
                        await navigateToLocalItemAsync(cloudItem).ConfigureAwait(false);
                        return;
                    }
                }
            }
        }

        #endregion

        #region Reachability and Connectivity

        /// <summary>
        /// Acts only on the change into NotReachable, not on repeated offline events, and only
        /// while Main is in the navigation stack. It stays quiet when the user is already in a
        /// chosen library view or the video player is active.
        /// </summary>
        protected override async void ReachabilityAndConnectivityService_StatusChanged(object sender, NetworkStatusChangedEventArgs e)
        {
            base.ReachabilityAndConnectivityService_StatusChanged(sender, e);

            if (e.OldStatus != NetworkStatus.NotReachable && e.NewStatus == NetworkStatus.NotReachable)
            {
                // GetType is compared exactly, so a page of a type derived from Main does not
                // count here.
                if (App.Current.MainPage.Navigation.NavigationStack.Where(page => typeof(Main) == page.GetType()).Any())
                {
                    if (SelectedItem != CloudItem.Library || libraryViewModel.SelectedView == LibraryViewMode.NotSelected)
                    {
                        if (!videoPlayerService.IsActive)
                        {
                            Logger.Log("INFO: Cloud.ReachabilityAndConnectivityService_StatusChanged: showing offline popup");
                            bool offlineMessageShown = await MessagingCenterManager.ShowPopupAsync(new OfflinePopup { BindingContext = App.Current.BindingContext }).ConfigureAwait(true);
                            // When ShowPopupAsync returns false, the app moves to the Library
                            // tab's device view, the one place the SelectedItem setter allows
                            // while offline.
                            if (!offlineMessageShown)
                            {
                                SelectedItem = CloudItem.Library;
                                libraryViewModel.SelectedView = LibraryViewMode.Device;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
