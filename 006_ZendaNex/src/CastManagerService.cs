/*
 * Merges three casting back ends (Google Cast, Amazon Fling and Roku) into one service that the
 * app drives without knowing which kind of device is in use. Commands such as play/pause, seek and
 * end session go to one back end, chosen by CastDeviceType. Back-end events are re-raised as this
 * service's own events, and the latest player state, position, volume, mute flag and
 * session-creation flag are cached for readers along the way. Init must run before discovery is
 * useful; BindCastEvents and BindVideoStatusEvents subscribe the handlers and can be called again
 * without doubling them. On Android TV a single M-SEARCH Chromecast finder replaces the three back
 * ends for discovery, and the cast event bindings, network handling and foreground/background
 * calls are skipped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
    public class CastManagerService : ICastManagerService
    {
        private readonly ILogger logger;
        private readonly IReachabilityHelper reachabilityHelperService;
        private readonly IAlertView alertViewService;
        private readonly IDeviceInfo deviceInfoService;
        private readonly IAmazonFling amazonFlingService;
        private readonly IGoogleCast googleCastService;
        private readonly IRokuCastService rokuCastService;
        private readonly ISimpleHttpServer simpleHttpServerService;
        private readonly IAnalyticsEventTracker analyticsEventTrackerService;

        /// <summary>
        /// True from the moment any back end reports it is creating a session until a
        /// session-created or session-ended callback arrives, or until Wi-Fi is lost.
        /// </summary>
        private bool creatingSession;
        /// <summary>
        /// Last player state, from statusChanged or from a Chromecast PlayPause. Amazon and Roku
        /// PlayPause read it to decide which way to toggle.
        /// </summary>
        private CastPlayerState playerState;
        /// <summary>
        /// Last known playback position from a status update. FastForward and Rewind add to or
        /// subtract from it.
        /// </summary>
        private double playerPosition;
        private float playerVolume;
        private bool playerIsMuted;
        /// <summary>
        /// Measures time since the last full device search. RequestUpdateDevices uses it to decide
        /// between a restart and a cached reply.
        /// </summary>
        private readonly Stopwatch restartSearchStopWatch = new Stopwatch();
        /// <summary>
        /// Devices that currently play a locally served item. The embedded HTTP server is stopped
        /// only once this list becomes empty.
        /// </summary>
        private readonly List<CastDevice> cachedLocalSessionsDevices = new List<CastDevice>();

        /// <summary>
        /// Raised with the original back end as sender, not this service, so handlers can tell the
        /// back ends apart.
        /// </summary>
        public event EventHandler<CastStatus> StatusChanged;
        public event EventHandler<CastVolume> VolumeChanged;
        public event EventHandler<CastItem> CastItemChanged;
        public event EventHandler<CastSessionCreatedEventArgs> CastSessionCreated;
        public event EventHandler<EndSessionType> CastSessionEnded;
        public event EventHandler CastSessionCreating;
        public event EventHandler AvailableCastDevicesChanged;
        public event EventHandler<CastItem> CastItemBookmarkChanged;

        public event EventHandler<IDevice> DeviceFound;
        public event EventHandler<IDevice> DeviceLost;

        public event EventHandler EnteringBackground;

        /// <summary>
        /// An empty list is raised when a search restarts, so listeners clear their device list
        /// before rediscovery fills it.
        /// </summary>
        public event EventHandler<List<IDevice>> UpdateDevices;

        public CastManagerService(
            ILogger<CastManagerService> logger,
            IReachabilityHelper reachabilityHelperService,
            IAlertView alertViewService,
            IDeviceInfo deviceInfoService,
            IAmazonFling amazonFlingService,
            IGoogleCast googleCastService,
            IRokuCastService rokuCastService,
            ISimpleHttpServer simpleHttpServerService,
            IAnalyticsEventTracker analyticsEventTrackerService)
        {
            this.logger = logger;
            this.reachabilityHelperService = reachabilityHelperService;
            this.alertViewService = alertViewService;
            this.deviceInfoService = deviceInfoService;
            this.amazonFlingService = amazonFlingService;
            this.googleCastService = googleCastService;
            this.rokuCastService = rokuCastService;
            this.simpleHttpServerService = simpleHttpServerService;
            this.analyticsEventTrackerService = analyticsEventTrackerService;
        }

        /// <summary>
        /// Unbinds before binding so a second Init does not subscribe deviceFound and deviceLost
        /// twice. Removing a handler that was never added does nothing in C#, so the first call is
        /// harmless.
        /// </summary>
        public void Init()
        {
            unbindDeviceDiscoveryEvents();
            bindDeviceDiscoveryEvents();

            if (deviceInfoService.IsAndroidTV)
            {
                AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.StartSearch(false);
            }
            else
            {
                googleCastService.InstanceInit();
                amazonFlingService.Init();
                rokuCastService.Init();
            }

            // Marks the start of a search window. Before this runs the stopwatch is not running,
            // and every RequestUpdateDevices forces a restart.
            restartSearchStopWatch.Restart();
        }

        public void Term()
        {
            // Back ends are terminated in the reverse of the order Init started them. On Android
            // TV none were started, so only the discovery handlers are detached.
            if (!deviceInfoService.IsAndroidTV)
            {
                rokuCastService.Term();
                amazonFlingService.Term();
                googleCastService.InstanceTerm();
            }

            unbindDeviceDiscoveryEvents();
        }

        /// <summary>
        /// Unbind-then-bind makes this idempotent: calling it again leaves exactly one subscription
        /// per handler instead of firing each handler twice.
        /// </summary>
        public void BindCastEvents()
        {
            unbindCastEvents();
            bindCastEvents();
        }

        private void unbindCastEvents()
        {
            // Cast events are never bound on Android TV, so there is nothing to remove.
            if (deviceInfoService.IsAndroidTV)
            {
                return;
            }

            googleCastService.CurrentCastItemChanged -= currentGoogleCastItemChanged;
            amazonFlingService.CurrentCastItemChanged -= currentAmazonFlingItemChanged;
            rokuCastService.CurrentCastItemChanged -= currentRokuCastItemChanged;

            googleCastService.AvailableCastDevicesChanged -= availableCastDevicesChanged;
            amazonFlingService.AvailableCastDevicesChanged -= availableCastDevicesChanged;
            rokuCastService.AvailableCastDevicesChanged -= availableCastDevicesChanged;

            googleCastService.CreatingCastSession -= creatingCastSession;
            amazonFlingService.CreatingCastSession -= creatingCastSession;
            rokuCastService.CreatingCastSession -= creatingCastSession;

            googleCastService.CastSessionEnded -= castSessionEnded;
            amazonFlingService.CastSessionEnded -= castSessionEnded;
            rokuCastService.CastSessionEnded -= castSessionEnded;

            googleCastService.VideoEnded -= videoEnded;
            amazonFlingService.VideoEnded -= videoEnded;
            rokuCastService.VideoEnded -= videoEnded;

            googleCastService.TimerCallback -= timerCallback;
            amazonFlingService.TimerCallback -= timerCallback;
            rokuCastService.TimerCallback -= timerCallback;

            googleCastService.CastSessionCreated -= googleCastSessionCreated;
            amazonFlingService.CastSessionCreated -= amazonFlingSessionCreated;
            rokuCastService.CastSessionCreated -= rokuCastSessionCreated;

            googleCastService.StartCastItem -= startCastItem;
            amazonFlingService.StartCastItem -= startCastItem;
            rokuCastService.StartCastItem -= startCastItem;

            reachabilityHelperService.NetworkStatusChanged -= networkStatusChanged;
        }

        private void bindCastEvents()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                return;
            }

            // Each back end gets its own item-changed handler, because the event carries no item
            // and the handler must read CurrentCastItem from the right service.
            googleCastService.CurrentCastItemChanged += currentGoogleCastItemChanged;
            amazonFlingService.CurrentCastItemChanged += currentAmazonFlingItemChanged;
            rokuCastService.CurrentCastItemChanged += currentRokuCastItemChanged;

            googleCastService.AvailableCastDevicesChanged += availableCastDevicesChanged;
            amazonFlingService.AvailableCastDevicesChanged += availableCastDevicesChanged;
            rokuCastService.AvailableCastDevicesChanged += availableCastDevicesChanged;

            googleCastService.CreatingCastSession      += creatingCastSession;
            amazonFlingService.CreatingCastSession     += creatingCastSession;
            rokuCastService.CreatingCastSession        += creatingCastSession;

            googleCastService.CastSessionEnded+= castSessionEnded;
            amazonFlingService.CastSessionEnded+= castSessionEnded;
            rokuCastService.CastSessionEnded+= castSessionEnded;

            googleCastService.VideoEnded += videoEnded;
            amazonFlingService.VideoEnded += videoEnded;
            rokuCastService.VideoEnded += videoEnded;

            googleCastService.TimerCallback += timerCallback;
            amazonFlingService.TimerCallback += timerCallback;
            rokuCastService.TimerCallback += timerCallback;

            // Session-created handlers are per back end too, because each ends a rejected session
            // through its own service API.
            googleCastService.CastSessionCreated += googleCastSessionCreated;
            amazonFlingService.CastSessionCreated += amazonFlingSessionCreated;
            rokuCastService.CastSessionCreated += rokuCastSessionCreated;

            googleCastService.StartCastItem += startCastItem;
            amazonFlingService.StartCastItem += startCastItem;
            rokuCastService.StartCastItem += startCastItem;

            // Loss of Wi-Fi is watched here, so sessions are torn down only after cast events are
            // bound.
            reachabilityHelperService.NetworkStatusChanged += networkStatusChanged;
        }

        /// <summary>
        /// Runs when a back end starts casting an item. It logs an analytics event for the start,
        /// then updates which devices hold local sessions.
        /// </summary>
        private void startCastItem(object sender, CastItem castItem, CastDevice castDevice)
        {
            logger.LogInformation("startCastItem");

            // Analytics are skipped when the device is null or its name is blank. The server
            // bookkeeping below still runs.
            if (!string.IsNullOrWhiteSpace(castDevice?.FriendlyName))
            {
                // Picks the event name by source: local first, then home, otherwise cloud. For
                // example, an item with IsLocal false and IsHome true logs
                // "Casting_Home_Item_Cast_Started".
                var eventName = castItem.IsLocal
                    ? "Casting_Device_Item_Cast_Started"
                    : castItem.IsHome
                        ? "Casting_Home_Item_Cast_Started"
                        : "Casting_Cloud_Item_Cast_Started";

                analyticsEventTrackerService.LogCustomEvent(eventName,
                    new Dictionary<string, object>
                    {
                        { "Recording_ID", castItem.Id },
                        { "Device_Name", castDevice.FriendlyName },
                        { "Device_Type", castDevice.DeviceType.ToString() },
                        { "Channel_ID", castItem.ChannelID },
                        { "Channel_Name", castItem.ChannelName },
                        { "Name", castItem.Title },
                        { "Series", castItem.Series },
                        { "Browse_Path", castItem.BrowsePath }
                    },
                    null,
                    false);
            }

            // A null item counts as not local. This removes the device from the local-session list
            // and may stop the web server.
            this.stopWebServerIfNeeded(castItem?.IsLocal ?? false, castDevice);
        }

        // Stop cast session as soon as the phone switches off WiFi if it is not done yet.
        private void networkStatusChanged(object sender, NetworkStatus networkStatus)
        {
            // Any status other than reachable via Wi-Fi counts as leaving Wi-Fi, including other
            // reachable network types.
            if (deviceInfoService.IsAndroidTV || networkStatus == NetworkStatus.ReachableViaWiFiNetwork)
            {
                return;
            }

            // The teardown is queued on the UI thread, and this handler returns before the
            // sessions are ended.
            Device.BeginInvokeOnMainThread(async () =>
            {
                logger.LogWarning("networkStatusChanged: Device is not on Wi-Fi anymore so disconnect it from all sessions");

                // Cleared first so a session that was still being created is no longer reported as
                // in progress.
                creatingSession = false;

                // One try covers all three back ends. An exception while ending Amazon skips the
                // Roku disconnect, and the error is only logged.
                try
                {
                    if (googleCastService.IsSessionConnected)
                    {
                        // The Google end call is synchronous. Amazon and Roku are awaited one
                        // after the other.
                        googleCastService.EndSession(EndSessionType.Disconnect);
                    }

                    if (amazonFlingService.IsSessionConnected)
                    {
                        await amazonFlingService.EndSessionAsync(EndSessionType.Disconnect).ConfigureAwait(true);
                    }

                    if (rokuCastService.IsSessionConnected)
                    {
                        await rokuCastService.EndSessionAsync(EndSessionType.Disconnect, true).ConfigureAwait(true);
                    }
                }
                catch (Exception exc)
                {
                    logger.LogError(exc,"networkStatusChanged: Exception.");
                }
            });
        }
        
        private async void currentGoogleCastItemChanged(object sender, EventArgs e)
        {
            logger.LogInformation("currentGoogleCastItemChanged");

            await castItemChangedAsync(googleCastService, googleCastService.CurrentCastItem).ConfigureAwait(true);
        }

        private async void currentAmazonFlingItemChanged(object sender, EventArgs e)
        {
            logger.LogInformation("currentAmazonFlingItemChanged");

            await castItemChangedAsync(amazonFlingService, amazonFlingService.CurrentCastItem).ConfigureAwait(true);
        }

        private async void currentRokuCastItemChanged(object sender, EventArgs e)
        {
            logger.LogInformation("currentRokuCastItemChanged");

            await castItemChangedAsync(rokuCastService, rokuCastService.CurrentCastItem).ConfigureAwait(true);
        }

        /// <summary>
        /// Forwards the item change, then closes the cast controller page if the item is gone and
        /// that page is on top of the navigation stack.
        /// </summary>
        private async Task castItemChangedAsync(object sender, CastItem castItem)
        {
            CastItemChanged?.Invoke(sender, castItem);

            // Only a NavigationPage root whose visible page is the controller is closed. If
            // another page is pushed on top, the controller stays open.
            if (castItem == null && Application.Current.MainPage is NavigationPage nav && nav.CurrentPage is CastVideoControllerPage page)
            {
                 await page.CloseAsync().ConfigureAwait(true);
            }
        }

        private void availableCastDevicesChanged(object sender, int e)
        {
            logger.LogInformation("availableCastDevicesChanged");

            // The device count from the back end is dropped. Listeners get only a signal and must
            // query for the devices.
            AvailableCastDevicesChanged?.Invoke(this, null);
        }

        private void creatingCastSession(object sender, EventArgs e)
        {
            logger.LogInformation("creatingCastSession");

            // Listeners are notified before the flag is set, so a handler that reads
            // CreatingSession during this event still sees false.
            CastSessionCreating?.Invoke(this, null);
            creatingSession = true;
        }

        private void castSessionEnded(object sender, EndSessionType e, CastDevice castDevice)
        {
            logger.LogInformation("castSessionEnded");

            // Any end, whatever the reason, clears the in-progress flag.
            CastSessionEnded?.Invoke(this, e);
            creatingSession = false;
            // Reports the bookmark of whatever item the back ends still hold, which may already be
            // null after the session ended.
            CastItemBookmarkChanged?.Invoke(this, CurrentCastItem);
            
            // Only an explicit stop releases the device's local-session entry. Other end types
            // keep it, so the web server keeps running for that device.
            if (e == EndSessionType.StopCasting)
            {
                this.stopWebServerIfNeeded(false, castDevice);
            }
        }

        /// <summary>
        /// Keeps the set of devices playing local content, and stops the HTTP server when no such
        /// device is left. Example: devices A and B both start local items, so the list is [A, B].
        /// A then starts a cloud item, leaving [B], and the server keeps running. B stops casting,
        /// the list is empty, and StopAsync is called.
        /// </summary>
        private void stopWebServerIfNeeded(bool isLocal, CastDevice castDevice)
        {
            this.logger.LogInformation("stopWebServerIfNeeded: isLocal={IsLocal}, device's name={FriendlyName}", isLocal, castDevice?.FriendlyName);

            // With no device nothing can be tracked, so the list and the server are left
            // unchanged.
            if (castDevice == null)
            {
                return;
            }

            if (isLocal)
            {
                // Contains and Remove use CastDevice equality, so a second start on an equal
                // device adds no duplicate entry.
                if (!this.cachedLocalSessionsDevices.Contains(castDevice))
                {
                    this.cachedLocalSessionsDevices.Add(castDevice);
                }
            }
            else
            {
                if (this.cachedLocalSessionsDevices.Contains(castDevice))
                {
                    this.cachedLocalSessionsDevices.Remove(castDevice);
                }

                // Also runs when the device was never in the list. Every non-local start or stop
                // with an empty list asks the server to stop again.
                if (this.cachedLocalSessionsDevices.Count <= 0)
                {
                    try
                    {
                        this.logger.LogInformation("stopWebServerIfNeeded: Stop the web server since there are no active local sessions");
                        // The task is not awaited, so the catch only sees exceptions thrown before
                        // StopAsync returns its task.
                        this.simpleHttpServerService.StopAsync(false);
                    }
                    catch (Exception exc)
                    {
                        this.logger.LogError(exc, "stopWebServerIfNeeded: Exception.");
                    }
                }
            }
        }

        /// <summary>
        /// A video ending and the periodic timer both push the current bookmark, so playback
        /// progress can be saved.
        /// </summary>
        private void videoEnded(object sender, EventArgs e)
        {
            logger.LogInformation("videoEnded");

            CastItemBookmarkChanged?.Invoke(this, CurrentCastItem);
        }

        private void timerCallback(object sender, EventArgs e)
        {
            logger.LogInformation("timerCallback");

            CastItemBookmarkChanged?.Invoke(this, CurrentCastItem);
        }

        /// <summary>
        /// Sends session creation to the back end that matches the device type. A null device or
        /// any other type does nothing.
        /// </summary>
        public async Task CreateSessionAsync(CastDevice castDevice)
        {
            logger.LogInformation("CreateSessionAsync: Cast device name and type={Name}/{Type}", castDevice?.FriendlyName, castDevice?.DeviceType);

            if (castDevice != null)
            {
                if (castDevice.DeviceType == CastDeviceType.Chromecast)
                {
                    googleCastService.CreateSession(castDevice);
                }
                else if (castDevice.DeviceType == CastDeviceType.Amazon)
                {
                    await amazonFlingService.CreateSessionAsync(castDevice).ConfigureAwait(true);
                }
                else if (castDevice.DeviceType == CastDeviceType.Roku)
                {
                    // A Roku session needs the RokuDevice subtype. Any CastDevice tagged Roku that
                    // is not a RokuDevice throws an InvalidCastException here.
                    await rokuCastService.CreateSessionAsync((RokuDevice)castDevice).ConfigureAwait(true);
                }
            }
        }

        private async void googleCastSessionCreated(object sender, SessionCreatedEventArgs e)
        {
            logger.LogInformation("googleCastSessionCreated: Success={Success}, CurrentCastItem={CurrentCastItem}, IgnoreMessage={IgnoreMessage}, CurrentDeviceName={CurrentDeviceName}, IsSessionConnected={IsSessionConnected=}", e.Success, googleCastService.CurrentCastItem?.Title, e.IgnoreMessage, googleCastService.CurrentCastDevice?.FriendlyName, googleCastService.IsSessionConnected);

            if (!e.Success)
            {
                logger.LogError("googleCastSessionCreated: {Message}", e.Message);
            }

            // Google's own IgnoreMessage and Message are passed through. A false result means the
            // user's choice in the alert asks for the session to be dropped.
            if (!await castSesstionCreatedAsync(e, googleCastService.CurrentCastDevice, googleCastService.CurrentCastItem).ConfigureAwait(true))
            {
                googleCastService.EndSession(EndSessionType.Disconnect);
            }
        }

        private async void amazonFlingSessionCreated(object sender, SessionCreatedEventArgs e)
        {
            logger.LogInformation("amazonFlingSessionCreated: Success={Success}, CurrentCastItem={CurrentCastItem}, CurrentDeviceName={CurrentDeviceName}, IsSessionConnected={IsSessionConnected=}", e.Success, amazonFlingService.CurrentCastItem?.Title, amazonFlingService.CurrentCastDevice?.FriendlyName, amazonFlingService.IsSessionConnected);

            if (!e.Success)
            {
                logger.LogError("amazonFlingSessionCreated: {Message}", e.Message);
            }

            // Amazon's message fields are reset. When no item is playing, the generic "no
            // supported media" prompt is always shown instead of an Amazon-specific message or
            // silence.
            e.IgnoreMessage = false;
            e.Message = string.Empty;

            if (!await castSesstionCreatedAsync(e, amazonFlingService.CurrentCastDevice, amazonFlingService.CurrentCastItem).ConfigureAwait(true))
            {
                await amazonFlingService.EndSessionAsync(EndSessionType.Disconnect).ConfigureAwait(true);
            }
        }

        private async void rokuCastSessionCreated(object sender, SessionCreatedEventArgs e)
        {
            logger.LogInformation("rokuCastSessionCreated: Success={Success}, CurrentCastItem={CurrentCastItem}, IgnoreMessage={IgnoreMessage}, CurrentDeviceName={CurrentDeviceName}, IsSessionConnected={IsSessionConnected=}", e.Success, rokuCastService.CurrentCastItem?.Title, e.IgnoreMessage, rokuCastService.CurrentCastDevice?.FriendlyName, rokuCastService.IsSessionConnected);

            // Roku can mark a failure as one not to report, and such failures are not logged as
            // errors.
            if (!e.Success && !e.IgnoreMessage)
            {
                logger.LogError("rokuCastSessionCreated: {Message}", e.Message);
            }

            if (!await castSesstionCreatedAsync(e, rokuCastService.CurrentCastDevice, rokuCastService.CurrentCastItem).ConfigureAwait(true))
            {
                await rokuCastService.EndSessionAsync(EndSessionType.Disconnect, true).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Shared tail of all three session-created handlers. It raises CastSessionCreated, clears
        /// the in-progress flag and picks what to show. It returns false only when the user's
        /// answer to the disconnect prompt is false; the caller then ends that session with
        /// Disconnect.
        /// </summary>
        private async Task<bool> castSesstionCreatedAsync(SessionCreatedEventArgs e, CastDevice device, CastItem castItem)
        {
            CastSessionCreated?.Invoke(this, new CastSessionCreatedEventArgs(e, device, castItem));
            creatingSession = false;

            // A failed creation shows no UI and returns true, so the caller does not try to end a
            // session that never started.
            if (!e.Success)
            {
                return true;
            }

            // If an item is already playing, the controller page opens. Otherwise, unless told to
            // stay quiet, a custom message or the default prompt is shown.
            if (castItem != null)
            {
                await showCastVideoControllerPageAsync().ConfigureAwait(true);
            }
            else if (!e.IgnoreMessage)
            {
                if (!string.IsNullOrWhiteSpace(e.Message))
                {
                    // A custom message gets a single OK button, and its result is ignored, so it
                    // can never lead to a disconnect.
                    await alertViewService.ShowAlertAsync(string.Empty, e.Message, StringResources.OkAction, null).ConfigureAwait(true);
                }
                else
                {
                    var friendlyName = device?.FriendlyName;

                    // A missing or blank device name becomes an empty alert title.
                    if (string.IsNullOrWhiteSpace(friendlyName))
                    {
                        friendlyName = string.Empty;
                    }

                    if (!await alertViewService.ShowAlertAsync(friendlyName, StringResources.CastNoSupportedMediaPlayingErrorMessage, StringResources.OkAction, StringResources.DisconnectAction).ConfigureAwait(true))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Pushes a new controller page for the current device unless that page is already the
        /// visible page of a NavigationPage root, so repeated session events do not stack
        /// duplicates.
        /// </summary>
        private async Task showCastVideoControllerPageAsync()
        {
            var castDevice = CurrentCastDevice;

            if (!(Application.Current.MainPage is NavigationPage nav && nav.CurrentPage is CastVideoControllerPage))
            {
                logger.LogInformation("showCastVideoControllerPageAsync: Cast device name and type={Name}/{Type}", castDevice?.FriendlyName, castDevice?.DeviceType);

                var page = new CastVideoControllerPage
                {
                    BindingContext = Application.Current.BindingContext,
                    DeviceType = castDevice.DeviceType
                };

                await Application.Current.MainPage.Navigation.PushAsync(page, false).ConfigureAwait(true);
            }
            else
            {
                logger.LogWarning("showCastVideoControllerPageAsync: Cast video controller is already shown,  Cast device name and type={Name}/{Type}", castDevice?.FriendlyName, castDevice?.DeviceType);
            }
        }

        /// <summary>
        /// A back end counts as in a session when it is connected or still holds a current item, so
        /// this can be true briefly after a disconnect while an item lingers.
        /// </summary>
        public bool IsSessionConnected => googleCastService.IsSessionConnected || googleCastService.CurrentCastItem != null || amazonFlingService.IsSessionConnected || amazonFlingService.CurrentCastItem != null || rokuCastService.IsSessionConnected || rokuCastService.CurrentCastItem != null;

        public bool CreatingSession => creatingSession;

        public bool CanCast
        {
            get
            {
                // Requires Wi-Fi reachability and at least one back end able to cast. With mobile
                // data only this is false even when devices are known.
                var canCast = reachabilityHelperService.InternetConnectionStatus == NetworkStatus.ReachableViaWiFiNetwork && (googleCastService.CanCast || amazonFlingService.CanCast || rokuCastService.CanCast);

                if (!canCast)
                {
                    logger.LogInformation("CanCast: false");
                }

                return canCast;
            }
        }

        /// <summary>
        /// When more than one back end holds an item, Google wins, then Amazon, then Roku.
        /// CurrentCastDevice below uses the same order.
        /// </summary>
        public CastItem CurrentCastItem => googleCastService.CurrentCastItem ?? amazonFlingService.CurrentCastItem ?? rokuCastService.CurrentCastItem;

        public CastDevice CurrentCastDevice => googleCastService.CurrentCastDevice ?? amazonFlingService.CurrentCastDevice ?? rokuCastService.CurrentCastDevice;


        public CastPlayerState PlayerState => this.playerState;

        public double PlayerPosition => playerPosition;

        public float PlayerVolume => playerVolume;

        public bool PlayerIsMuted => playerIsMuted;

        /// <summary>
        /// The item is offered to all three back ends in turn, each awaited before the next,
        /// whatever the earlier results. The result is true if any of them reports true.
        /// </summary>
        public async Task<bool> CastMediaItemAsync(CastItem castItem)
        {
            var googleCastMediaItem = await googleCastService.CastMediaItemAsync(castItem).ConfigureAwait(true);

            var amazonFlingMediaItem = await amazonFlingService.CastMediaItemAsync(castItem).ConfigureAwait(true);

            var rokuCastMediaItem = await rokuCastService.CastMediaItemAsync(castItem).ConfigureAwait(true);

            return googleCastMediaItem || amazonFlingMediaItem || rokuCastMediaItem;
        }

        public async Task<bool> PlayPauseAsync(CastDeviceType castDeviceType)
        {
            var playPause = false;

            if (castDeviceType == CastDeviceType.Chromecast)
            {
                // For Chromecast the returned flag also sets the cached state: true means Playing,
                // false means Paused. Amazon and Roku instead get whether playback is currently
                // Playing and leave playerState to later status updates.
                this.playerState = (playPause = googleCastService.PlayPause()) ? CastPlayerState.Playing : CastPlayerState.Paused;
            }
            else if (castDeviceType == CastDeviceType.Amazon)
            {
                playPause = await amazonFlingService.PlayPauseAsync(playerState == CastPlayerState.Playing).ConfigureAwait(true);
            }
            else if (castDeviceType == CastDeviceType.Roku)
            {
                // An unknown device type falls through and returns false.
                playPause = await rokuCastService.PlayPauseAsync(playerState == CastPlayerState.Playing, true).ConfigureAwait(true);
            }

            return playPause;
        }

        public async Task EndSessionAsync(CastDeviceType castDeviceType, EndSessionType endSessionType)
        {
            if (castDeviceType == CastDeviceType.Chromecast)
            {
                googleCastService.EndSession(endSessionType);
            }
            else if (castDeviceType == CastDeviceType.Amazon)
            {
                await amazonFlingService.EndSessionAsync(endSessionType).ConfigureAwait(true);
            }
            else if (castDeviceType == CastDeviceType.Roku)
            {
                await rokuCastService.EndSessionAsync(endSessionType, true).ConfigureAwait(true);
            }
        }

        public async Task SeekAsync(CastDeviceType castDeviceType, double position)
        {
            if (castDeviceType == CastDeviceType.Chromecast)
            {
                googleCastService.Seek(position);
            }
            else if (castDeviceType == CastDeviceType.Amazon)
            {
                await amazonFlingService.SeekAsync(position).ConfigureAwait(true);
            }
            else if (castDeviceType == CastDeviceType.Roku)
            {
                await rokuCastService.SeekAsync(position, true).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// The offset is measured from the last reported position, not the live one. Example: a
        /// cached position of 120 and seconds 30 seek to 150. Rewind with 30 seeks to 90, and no
        /// clamp keeps it from going below zero.
        /// </summary>
        public Task FastForward(CastDeviceType castDeviceType, double seconds) => SeekAsync(castDeviceType, this.playerPosition + seconds);

        public Task Rewind(CastDeviceType castDeviceType, double seconds) => SeekAsync(castDeviceType, this.playerPosition - seconds);
        
        /// <summary>
        /// Toggles the cached mute flag for every device type, but only Chromecast receives the new
        /// value. For other types only the cached flag changes.
        /// </summary>
        public void SetIsMuted(CastDeviceType castDeviceType)
        {
            this.playerIsMuted = !this.playerIsMuted;

            if (castDeviceType == CastDeviceType.Chromecast)
            {
                googleCastService.IsMuted = playerIsMuted;
            }
        }

        /// <summary>
        /// Volume is only applied to Chromecast. For other device types the call does nothing.
        /// </summary>
        public void SetVolume(CastDeviceType castDeviceType, double value)
        {
            if (castDeviceType == CastDeviceType.Chromecast)
            {
                googleCastService.SetCurrentVolume(value);
            }
        }

        /// <summary>
        /// Only Chromecast receives the subtitle. The task is already complete on return because
        /// the Google call is synchronous.
        /// </summary>
        public Task ActivateSubtitleAsync(CastDeviceType castDeviceType, Subtitle subtitle)
        {
            if (castDeviceType == CastDeviceType.Chromecast)
            {
                googleCastService.ActivateSubtitle(subtitle);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Player state is always taken from the update. A position of -1 or lower leaves the
        /// cached one in place: if 120 is cached and -1 arrives, it stays 120.
        /// </summary>
        private void statusChanged(object sender, CastStatus e)
        {
            this.playerState = e.PlayerState;

            if (e.Position > -1)
            {
                playerPosition = e.Position;
            }

            // Forwarded with the original back end as sender, so listeners can tell which service
            // reported.
            StatusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Only Google reports volume, so playerVolume and playerIsMuted reflect the Chromecast
        /// side alone.
        /// </summary>
        private void deviceVolumeChanged(object sender, CastVolume e)
        {
            this.playerVolume = e.Volume;
            this.playerIsMuted = e.IsMuted;

            VolumeChanged?.Invoke(this, e);
        }

        public void EnterForeground()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                return;
            }

            // Roku is not notified of foreground or background changes.
            this.googleCastService.EnterForeground();

            this.amazonFlingService.EnterForeground();
        }

        public void EnterBackground()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                return;
            }

            // Listeners hear about the transition before any back end is moved to the background.
            this.EnteringBackground?.Invoke(this, null);

            this.googleCastService.EnterBackground();

            // Amazon is only sent to the background when it owns the active or pending session,
            // judged by the device chosen in the Google, Amazon, Roku order.
            var isFireTVSessionConnected =
                (this.IsSessionConnected || this.CreatingSession)
                && (this.CurrentCastDevice != null)
                && (this.CurrentCastDevice.DeviceType == CastDeviceType.Amazon);

            logger.LogInformation("EnterBackground: isFireTVSessionConnected={IsFireTVSessionConnected}", isFireTVSessionConnected);

            if (isFireTVSessionConnected)
            {
                this.amazonFlingService.EnterBackground();
            }
        }

        /// <summary>
        /// Restarts discovery when forced, when Init has not started the stopwatch, or when at
        /// least 60,000 ms have passed since the last restart. Otherwise it returns what is already
        /// known. Example: a call 45 s after Init replies with the cached devices; a call at 61 s
        /// clears the list, starts new searches and resets the timer.
        /// </summary>
        public void RequestUpdateDevices(bool forceRestart)
        {
            var restart = forceRestart || !restartSearchStopWatch.IsRunning || restartSearchStopWatch.ElapsedMilliseconds >= 60 * 1000;

            logger.LogInformation("RequestUpdateDevices: Restart={Restart}", restart);

            if (restart)
            {
                // The empty list tells listeners to drop stale entries. The back ends then report
                // devices again through DeviceFound.
                UpdateDevices?.Invoke(this, new List<IDevice>());

                if (deviceInfoService.IsAndroidTV)
                {
                    AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.UpdateDevices();
                }
                else
                {
                    googleCastService.UpdateDevices();
                    rokuCastService.UpdateDevices();
                    amazonFlingService.UpdateDevices();
                }

                restartSearchStopWatch.Restart();
            }
            else
            {
                // Without a restart, one merged list is raised in Google, Amazon, Roku order. Null
                // results from a back end are skipped, not treated as errors.
                var devices = new List<IDevice>();

                if (deviceInfoService.IsAndroidTV)
                {
                    var foundDevices = AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.Devices;

                    if (foundDevices != null)
                    {
                        foreach (var device in foundDevices)
                        {
                            devices.Add(device);
                        }
                    }
                }
                else
                {
                    var foundGoogleDevices = googleCastService.GetCastDevices();

                    if (foundGoogleDevices != null)
                    {
                        foreach (var device in foundGoogleDevices)
                        {
                            devices.Add(device);
                        }
                    }

                    var foundAmazonDevices = amazonFlingService.GetCastDevices();

                    if (foundAmazonDevices != null)
                    {
                        foreach (var device in foundAmazonDevices)
                        {
                            devices.Add(device);
                        }
                    }

                    var foundRokuDevices = rokuCastService.GetCastDevices();

                    if (foundRokuDevices != null)
                    {
                        foreach (var device in foundRokuDevices)
                        {
                            devices.Add(device);
                        }
                    }
                }

                UpdateDevices?.Invoke(this, devices);
            }
        }

        /// <summary>
        /// On Android TV only the shared Chromecast finder feeds discovery. Elsewhere all three
        /// back ends do, each into the same pair of handlers.
        /// </summary>
        private void bindDeviceDiscoveryEvents()
        {
            logger.LogInformation("bindDeviceDiscoveryEvents");

            if (deviceInfoService.IsAndroidTV)
            {
                AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.DeviceLost += deviceLost;
                AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.DeviceFound += deviceFound;
            }
            else
            {
                rokuCastService.DeviceLost += deviceLost;
                rokuCastService.DeviceFound += deviceFound;

                amazonFlingService.DeviceLost += deviceLost;
                amazonFlingService.DeviceFound += deviceFound;

                googleCastService.DeviceLost += deviceLost;
                googleCastService.DeviceFound += deviceFound;
            }
        }

        private void unbindDeviceDiscoveryEvents()
        {
            logger.LogInformation("unbindDeviceDiscoveryEvents");

            if (deviceInfoService.IsAndroidTV)
            {
                AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.DeviceFound -= deviceFound;
                AbstractMSearchDeviceFinder<ChromecastDeviceFinder>.Instance.DeviceLost -= deviceLost;
            }
            else
            {
                rokuCastService.DeviceFound -= deviceFound;
                rokuCastService.DeviceLost -= deviceLost;

                amazonFlingService.DeviceFound -= deviceFound;
                amazonFlingService.DeviceLost -= deviceLost;

                googleCastService.DeviceFound -= deviceFound;
                googleCastService.DeviceLost -= deviceLost;
            }
        }

        /// <summary>
        /// Same unbind-then-bind pattern as BindCastEvents, but without the Android TV check, so
        /// status updates are bound on every platform.
        /// </summary>
        public void BindVideoStatusEvents()
        {
            unbindVideoStatusEvents();
            bindVideoStatusEvents();
        }

        private void unbindVideoStatusEvents()
        {
            googleCastService.StatusChanged -= statusChanged;
            // Only Google exposes a volume event. Amazon and Roku provide status updates only.
            googleCastService.DeviceVolumeChanged -= deviceVolumeChanged;

            amazonFlingService.StatusChanged -= statusChanged;

            rokuCastService.StatusChanged -= statusChanged;
        }

        private void bindVideoStatusEvents()
        {
            googleCastService.StatusChanged += statusChanged;
            googleCastService.DeviceVolumeChanged += deviceVolumeChanged;

            amazonFlingService.StatusChanged += statusChanged;

            rokuCastService.StatusChanged += statusChanged;
        }

        /// <summary>
        /// Discovery events are re-raised with this service as sender, so listeners cannot tell
        /// which back end found or lost the device.
        /// </summary>
        private void deviceFound(object sender, IDevice device) => DeviceFound?.Invoke(this, device);

        private void deviceLost(object sender, IDevice device) => DeviceLost?.Invoke(this, device);
    }
}
