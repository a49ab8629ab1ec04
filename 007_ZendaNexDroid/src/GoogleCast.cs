/*
 * Connects the app's cast features to the Google Cast framework on Android. It finds Cast routes
 * through the AndroidX MediaRouter, starts and ends sessions through the shared SessionManager,
 * loads items on the receiver, and turns framework callbacks into the events of IGoogleCast.
 * InstanceInit must run first; without Play services it sets nothing up, and most members then do
 * nothing or return empty results. An item requested before a session exists waits in itemToCast
 * until OnSessionStarted loads it, and item details travel both ways in the media custom data,
 * which UpdateCurrentCastItemInfo parses back into CurrentCastItem. A one-shot 30-second guard
 * covers session start, a repeating 30-second timer copies the stream position into the bookmark,
 * and a lost session may get one reconnect attempt before listeners hear it ended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Cast;
using Android.Gms.Cast.Framework;
using Android.Gms.Cast.Framework.Media;
using Android.Gms.Common;
using Android.Net;
using AndroidX.MediaRouter.Media;
using ZendaNex.Model;
using ZendaNex.ViewModel;
using Org.Json;
using Xamarin.Forms;

namespace ZendaNex.Droid
{
    /// <summary>
    /// One instance serves as the CastClass listener and the session-manager and cast-state
    /// listener, so it receives every framework notification that InstanceInit registers it for.
    /// </summary>
    public class GoogleCast : CastClass.Listener,
                              IGoogleCast,
                              ISessionManagerListener,
                              ICastStateListener
    {
        #region Internal Classes

        /// <summary>
        /// Forwards each remote media status update to OnMediaStatusUpdate. It is attached to a
        /// RemoteMediaClient through registerCallback, and removed when that session ends or the
        /// instance terminates.
        /// </summary>
        private class RemoteMediaClientListener : RemoteMediaClient.Callback
        {
            GoogleCast mGoogleCast;

            public RemoteMediaClientListener(GoogleCast aGoogleCast)
            {
                mGoogleCast = aGoogleCast;
            }

            public override void OnStatusUpdated()
            {
                if (mGoogleCast != null)
                    mGoogleCast.OnMediaStatusUpdate();
            }
        }

        /// <summary>
        /// Receives MediaRouter route callbacks while EnterForeground or UpdateDevices has added
        /// it. Despite the name, it also reports route additions and removals, not only volume
        /// changes.
        /// </summary>
        private class MediaRouterVolumeListener : MediaRouter.Callback
        {
            public GoogleCast GoogleCast { get; set; }

            public MediaRouterVolumeListener()
            {

            }

            public MediaRouterVolumeListener(GoogleCast aGoogleCast)
            {
                this.GoogleCast = aGoogleCast;
            }

            /// <summary>
            /// Xamarin.Android wrapper constructor for a Java-side instance. It leaves GoogleCast
            /// unset, and the null check in OnRouteVolumeChanged guards against that.
            /// </summary>
            public MediaRouterVolumeListener(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }

            public override void OnRouteVolumeChanged(MediaRouter router, MediaRouter.RouteInfo route)
            {
                base.OnRouteVolumeChanged(router, route);
                Logger.Log("INFO: MediaRouterVolumeCallback.OnRouteVolumeChanged");
                try
                {
                    // Volume changes are forwarded only while a session is connected or
                    // connecting; any route volume change outside a session is dropped.
                    if (this.GoogleCast != null && this.GoogleCast.IsSessionConnected)
                        this.GoogleCast.RaiseDeviceVolumeChanged();
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: RemoteMediaClientListener.OnRouteVolumeChanged: " + ex.Message);
                }
            }

            public override void OnRouteAdded(MediaRouter router, MediaRouter.RouteInfo route)
            {
                base.OnRouteAdded(router, route);
                // Only Cast routes that carry a device in their extras become DeviceFound events;
                // every other route maps to null and is ignored.
                var device = getChromecastDeviceFromRoute(route);
                if (device != null)
                {
                    this.GoogleCast.raiseDeviceFound(device);
                }
            }

            public override void OnRouteRemoved(MediaRouter router, MediaRouter.RouteInfo route)
            {
                base.OnRouteRemoved(router, route);
                // Uses the same mapping as for added routes, so only Cast devices produce
                // DeviceLost events.
                var device = getChromecastDeviceFromRoute(route);
                if (device != null)
                {
                    this.GoogleCast.raiseDeviceLost(device);
                }
            }

            /// <summary>
            /// Maps a route to a ChromecastDevice. The route id must contain "Cast" in any letter
            /// case and its extras must hold a Cast device; the host address is null when the
            /// device has no address.
            /// </summary>
            private static ChromecastDevice getChromecastDeviceFromRoute(MediaRouter.RouteInfo route)
            {
                if (!string.IsNullOrWhiteSpace(route?.Id) && route.Id.Contains("Cast", StringComparison.OrdinalIgnoreCase))
                {
                    var castDevice = Android.Gms.Cast.CastDevice.GetFromBundle(route.Extras);
                    if (castDevice != null)
                    {
                        return new ChromecastDevice(castDevice.FriendlyName, castDevice.DeviceId, castDevice.InetAddress?.HostAddress);
                    }
                }

                return null;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Seconds that a session start may take before initTimeoutTimer raises a failed session
        /// creation; it is multiplied by 1000 for the timer.
        /// </summary>
        private const int bufferingTimeout = 30;

        private readonly IReachabilityHelper reachabilityHelperService;
        private readonly IConnectivityService connectivityService;
        private readonly IUserStoreService userStoreService;
        private readonly ICastUIService castUIService;

        /// <summary>
        /// Static, so every instance shares the session manager that InstanceInit set last. While
        /// it is null, the session, volume and playback members do nothing.
        /// </summary>
        private static SessionManager sessionManager;

        /// <summary>
        /// Item requested while no usable session existed. OnSessionStarted loads it, and it is
        /// cleared when a session ends or a recovery starts.
        /// </summary>
        private CastItem itemToCast;
        /// <summary>
        /// One-shot guard armed by OnSessionStarting and cancelled by any later session callback.
        /// </summary>
        private System.Threading.Timer timeoutTimer;
        /// <summary>
        /// Backing field of CurrentCastItem. Members read it and change its bookmark or subtitle,
        /// but they replace it only through the property, so every replacement raises
        /// CurrentCastItemChanged.
        /// </summary>
        private CastItem currentItem;
        /// <summary>
        /// Repeating position timer. initTimer creates it on each play request and disposeTimer
        /// stops it.
        /// </summary>
        private System.Timers.Timer timer;
        private RemoteMediaClientListener remoteListener;
        private MediaRouterVolumeListener volumeListener;
        private MediaRouteSelector mediaRouteSelector;
        private MediaRouter mMediaRouter;
        /// <summary>
        /// Reason passed to the last EndSession that found a live session. raiseCastSessionEnded
        /// reports it and then resets it to StartingNewSession.
        /// </summary>
        private EndSessionType endSessionType;
        /// <summary>
        /// When true, the next CastSessionCreated event is flagged to skip its message.
        /// raiseCastSessionCreated reads the flag and clears it, so only one event carries it.
        /// </summary>
        private bool ignoreMessage;
        /// <summary>
        /// Set while a reconnect after an unexpected session end is under way. It blocks a second
        /// attempt until OnSessionStarted clears it.
        /// </summary>
        private bool recoverSession;
        #endregion

        #region .ctor

        /// <summary>
        /// Only stores the services; nothing touches the cast framework until InstanceInit.
        /// </summary>
        public GoogleCast(IReachabilityHelper reachabilityHelperService, IConnectivityService connectivityService, IUserStoreService userStoreService, ICastUIService castUIService)
        {
            this.reachabilityHelperService = reachabilityHelperService;
            this.connectivityService = connectivityService;
            this.userStoreService = userStoreService;
            this.castUIService = castUIService;
        }
        #endregion

        #region Protected Functions
        /// <summary>
        /// Runs InstanceTerm first, so listeners and timers are unregistered before the Java-backed
        /// helpers they belong to are disposed. When disposing is false, the call goes straight to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Logger.Log("INFO: GoogleCast.Dispose: disposing='" + disposing.ToString() + "'");
            if (disposing)
            {
                InstanceTerm();

                if (remoteListener != null)
                {
                    remoteListener.Dispose();
                }

                if (volumeListener != null)
                {
                    volumeListener.Dispose();
                }

                if (mediaRouteSelector != null)
                {
                    mediaRouteSelector.Dispose();
                }

                if (mMediaRouter != null)
                {
                    mMediaRouter.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Events

        public event EventHandler CreatingCastSession;
        /// <summary>
        /// Carries the end reason stored by the last EndSession and the device of the session that
        /// ended.
        /// </summary>
        public event Action<object, EndSessionType, ZendaNex.Model.CastDevice> CastSessionEnded;
        public event EventHandler<SessionCreatedEventArgs> CastSessionCreated;
        /// <summary>
        /// The int is 0 when the cast context reports no devices available and 1 otherwise; it is
        /// not a device count.
        /// </summary>
        public event EventHandler<int> AvailableCastDevicesChanged;
        public event EventHandler VideoEnded;
        public event EventHandler TimerCallback;
        public event EventHandler CurrentCastItemChanged;
        /// <summary>
        /// Position and duration arrive in seconds; the duration is -1 when the receiver reports no
        /// media info.
        /// </summary>
        public event EventHandler<CastStatus> StatusChanged;
        public event EventHandler<CastVolume> DeviceVolumeChanged;
        public event EventHandler<IDevice> DeviceFound;
        public event EventHandler<IDevice> DeviceLost;
        /// <summary>
        /// Raised only after the receiver accepts a fresh load, with the loaded item and the
        /// current device.
        /// </summary>
        public event Action<object, CastItem, ZendaNex.Model.CastDevice> StartCastItem;

        #endregion

        #region Public Properties
        /// <summary>
        /// True while a session exists and is either connected or still connecting, so a pending
        /// session counts as live for every caller.
        /// </summary>
        public bool IsSessionConnected
        {
            get
            {
                var castSession = sessionManager?.CurrentCastSession;
                return castSession != null && (castSession.IsConnected || castSession.IsConnecting);
            }
        }

        /// <summary>
        /// True when any Cast route holds a device on the local network; devices reachable only
        /// remotely do not count.
        /// </summary>
        public bool CanCast
        {
            get
            {
                if (mMediaRouter?.Routes != null)
                {
                    foreach (var route in mMediaRouter.Routes)
                    {
                        if (!string.IsNullOrWhiteSpace(route?.Id) && route.Id.Contains("Cast", StringComparison.OrdinalIgnoreCase))
                        {
                            var castDevice = Android.Gms.Cast.CastDevice.GetFromBundle(route.Extras);
                            if (castDevice != null && castDevice.IsOnLocalNetwork)
                                return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Reads and writes the session mute flag. Without a session it reads false and writes are
        /// dropped.
        /// </summary>
        public bool IsMuted
        {
            get
            {
                var castSession = sessionManager?.CurrentCastSession;
                return castSession != null && castSession.Mute;
            }
            set
            {
                var castSession = sessionManager?.CurrentCastSession;
                if (castSession != null)
                {
                    castSession.Mute = value;
                }
            }
        }

        public CastItem CurrentCastItem
        {
            get
            {
                return currentItem;
            }
            // Only a different reference raises CurrentCastItemChanged; assigning the same object
            // again does nothing.
            protected set
            {
                if (currentItem != value)
                {
                    currentItem = value;
                    raiseCurrentCastItemChanged();
                }
            }
        }

        /// <summary>
        /// Set from the session's device when a session starts or a cast is requested, and by
        /// CreateSession before it starts a session; cleared when a session ends.
        /// </summary>
        public ZendaNex.Model.CastDevice CurrentCastDevice { get; protected set; }

        #endregion

        #region Public Functions

        /// <summary>
        /// Must run before the other members. When Play services are missing, disabled or invalid,
        /// it returns without a cast context, session manager, selector or router, and the rest of
        /// the class stays inert.
        /// </summary>
        public void InstanceInit()
        {
            Logger.Log("INFO: GoogleCast.InstanceInit");
            var playservicesStatus = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(AppLaunchHelper.AppContext);
            switch (playservicesStatus)
            {
                case ConnectionResult.ServiceMissing:
                case ConnectionResult.ServiceDisabled:
                case ConnectionResult.ServiceInvalid:
                    Logger.Log("WARNING: GoogleCast.InstanceInit: Google play is not present");
                    break;
                // Any other status, including ones that only ask for an update, goes on to set up
                // casting.
                default:
                    var castContext = CastContext.GetSharedInstance(AppLaunchHelper.AppContext);
                    castContext.AddCastStateListener(this);
                    sessionManager = castContext.SessionManager;
                    // Registers only for CastSession sessions, the type the session callbacks cast
                    // their argument to.
                    sessionManager.AddSessionManagerListener(this, Java.Lang.Class.FromType(typeof(CastSession)));
                    using (var builder = new MediaRouteSelector.Builder())
                    {
                        // The selector limits routes to receivers that can run the app's Cast
                        // application id. EnterForeground and UpdateDevices pass it when they add
                        // the route callback.
                        mediaRouteSelector = builder.AddControlCategory(CastMediaControlIntent.CategoryForCast(GoogleCastConstants.Id)).Build();
                    }
                    remoteListener = new RemoteMediaClientListener(this);
                    volumeListener = new MediaRouterVolumeListener(this);
                    mMediaRouter = MediaRouter.GetInstance(AppLaunchHelper.AppContext);
                    // Reads any media already loaded in a current session, so CurrentCastItem is
                    // filled from the start.
                    UpdateCurrentCastItemInfo();
                    break;
            }
        }

        /// <summary>
        /// Undoes InstanceInit and stops both timers. Failures are logged rather than thrown, so
        /// Dispose always continues to dispose the helpers.
        /// </summary>
        public void InstanceTerm()
        {
            try
            {
                disposeTimeoutTimer();
                disposeTimer();
                CastContext.GetSharedInstance(AppLaunchHelper.AppContext)?.RemoveCastStateListener(this);
                if (sessionManager != null)
                {
                    sessionManager.RemoveSessionManagerListener(this);
                    RemoteMediaClient remoteMediaClient = sessionManager.CurrentCastSession?.RemoteMediaClient;
                    if (remoteMediaClient != null && remoteListener != null)
                    {
                        // This reaches only the current session's client; OnSessionEnded already
                        // unregisters clients of sessions that ended.
                        remoteMediaClient.UnregisterCallback(remoteListener);
                    }

                    if (mMediaRouter != null && volumeListener != null)
                    {
                        mMediaRouter.RemoveCallback(volumeListener);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: GoogleCast.InstanceTerm: " + ex.Message);
            }
        }

        /// <summary>
        /// Change(-1, -1) halts the one-shot before disposal, and clearing the field makes repeated
        /// calls harmless.
        /// </summary>
        private void disposeTimeoutTimer()
        {
            if (timeoutTimer != null)
            {
                timeoutTimer.Change(-1, -1);
                timeoutTimer.Dispose();
                timeoutTimer = null;
            }
        }

        /// <summary>
        /// Raises CreatingCastSession and arms the start timeout. OnSessionStarted,
        /// OnSessionStartFailed, OnSessionEnding and OnSessionEnded each cancel that timeout.
        /// </summary>
        public void OnSessionStarting(Java.Lang.Object session)
        {
            Logger.Log("INFO: GoogleCast.OnSessionStarting");
            raiseCastSessionCreating();
            initTimeoutTimer();
        }

        /// <summary>
        /// Clears the recovery flag, records the connected device when the session exposes one,
        /// then plays the pending itemToCast.
        /// </summary>
        public async void OnSessionStarted(Java.Lang.Object session, string sessionId)
        {
            Logger.Log("INFO: GoogleCast.OnSessionStarted");
            disposeTimeoutTimer();
            recoverSession = false;
            var castDevice = (session as CastSession)?.CastDevice;
            if (castDevice != null)
                this.CurrentCastDevice = new ChromecastDevice(castDevice.FriendlyName, castDevice.DeviceId, castDevice.InetAddress?.HostAddress);

            // When itemToCast is null, as after a recovery, this only reattaches to media already
            // on the receiver.
            await playMediaOnDeviceAsync(itemToCast).ConfigureAwait(false);
        }

        public void OnSessionStartFailed(Java.Lang.Object session, int error)
        {
            Logger.Log("INFO: GoogleCast.OnSessionStartFailed: Error = " + error.ToString());
            disposeTimeoutTimer();
            // Reports the failure and drops the current item; a pending itemToCast is kept for the
            // next start.
            raiseCastSessionCreated(false);
            CurrentCastItem = null;
        }

        public void OnSessionEnding(Java.Lang.Object session)
        {
            Logger.Log("INFO: GoogleCast.OnSessionEnding");
            disposeTimeoutTimer();
        }

        /// <summary>
        /// Saves where playback stopped. Then it either starts one reconnect attempt to the same
        /// device, or reports the end and clears the pending item, current item and device.
        /// </summary>
        public void OnSessionEnded(Java.Lang.Object session, int error)
        {
            Logger.Log("INFO: GoogleCast.DidEndSession: ErrorCode='" + error.ToString() + "', recoverSession=" + recoverSession.ToString());
            disposeTimeoutTimer();

            RemoteMediaClient remoteMediaClient = (session as CastSession)?.RemoteMediaClient;
            if (remoteMediaClient != null)
            {
                // StreamPosition is in milliseconds, and the integer division keeps whole seconds,
                // so 65432 is stored as 65.
                if (currentItem != null && remoteMediaClient.MediaStatus != null)
                    currentItem.BookmarkTime = (remoteMediaClient.MediaStatus.StreamPosition / 1000);
                // Removes this class's listener from the ended session's client before sending
                // Stop to its media.
                remoteMediaClient.UnregisterCallback(remoteListener);
                remoteMediaClient.Stop();
            }
            else
            {
                // getting position when chromecast session is disconnected because we have no chance to get
                // remoteMediaClient
                var currentModel = (Xamarin.Forms.Application.Current.MainPage as NavigationPage)?.CurrentPage as CastVideoControllerPage;
                // Without a client, the position comes from the cast controller page's view model,
                // and only if that page is on top of the main navigation stack.
                var viewModel = (currentModel?.BindingContext) as CastVideoViewModel;
                if (currentItem != null && viewModel != null)
                {
                    currentItem.BookmarkTime = viewModel.Position;
                }
            }

            // Codes 0 and 2004 count as a normal end and go straight to the end report; any other
            // code may start a recovery.
            switch (error)
            {
                case 0:
                case 2004:
                    break;
                default:
                    // A recovery is tried only when the code is none of the four listed, a device
                    // is known, and no recovery is already running.
                    if (error != 2005
                        && error != 2002
                        && this.CurrentCastDevice != null
                        && error != 2161
                        && error != 2252
                        && !recoverSession)
                    {
                        // trying to recover the session 
                        Logger.Log("WARNING: GoogleCast.DidEndSession: Trying to recover the session");
                        recoverSession = true;
                        // Flags the next CastSessionCreated so its message is skipped. Clearing
                        // itemToCast means the new session only reattaches to what the receiver
                        // already plays.
                        ignoreMessage = true;
                        itemToCast = null;
                        var recoverDevice = this.CurrentCastDevice;
                        // CreateSession ends any session still up, then sets CurrentCastDevice to
                        // the device when its route is found, or to null when it is not.
                        CreateSession(recoverDevice);
                        // Returns before raiseCastSessionEnded when a recovery session was started,
                        // so listeners never see the dropped session end while it is under way.
                        if (this.CurrentCastDevice != null)
                            return;
                        // The route was not found, so the skip flag is undone and the device
                        // restored, and CastSessionEnded still reports which device was lost.
                        ignoreMessage = false;
                        this.CurrentCastDevice = recoverDevice;
                    }
                    break;
            }

            // Listeners receive the device and end type before these fields are cleared, so the
            // order must stay.
            raiseCastSessionEnded();
            itemToCast = null;
            CurrentCastItem = null;
            CurrentCastDevice = null;
        }

        /// <summary>
        /// Logs why the session was suspended and shows the offline popup when the connectivity
        /// check fails; the session itself is left to the framework.
        /// </summary>
        public async void OnSessionSuspended(Java.Lang.Object session, int reasonCode)
        {
            disposeTimeoutTimer();
            // The short-circuit skips the asynchronous check when reachability already reports no
            // network.
            bool isConnected = reachabilityHelperService.InternetConnectionStatus != NetworkStatus.NotReachable &&
                await connectivityService.CheckIfConnectedAsync(false, false).ConfigureAwait(true);

            string reason = "Unknown";
            // Reason codes 1 and 2 map to the names below; any other code is logged as Unknown.
            if (reasonCode == 1)
            {
                reason = "CauseServiceDisconnected";
            }
            else if (reasonCode == 2)
            {
                reason = "CauseNetworkLost";
            }
            Logger.Log("INFO: GoogleCast.OnSessionSuspended: reason='" + reason + "', connected=" + isConnected.ToString());
            if (!isConnected)
            {
                await MessagingCenterManager.ShowPopupAsync(new OfflinePopup() { BindingContext = Xamarin.Forms.Application.Current.BindingContext }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Refreshes CurrentCastItem from the media of the resumed session.
        /// </summary>
        public void OnSessionResumed(Java.Lang.Object session, bool wasSuspended)
        {
            // update information about currently running cast
            UpdateCurrentCastItemInfo();
        }

        public void OnSessionResumeFailed(Java.Lang.Object session, int error)
        {
        }

        public void OnSessionResuming(Java.Lang.Object session, string sessionId)
        {
        }

        /// <summary>
        /// Turns the current media status into events, in this order: volume and mute, then
        /// position with duration, then item changes driven by the receiver's custom data.
        /// </summary>
        public void OnMediaStatusUpdate()
        {
            var castSession = sessionManager?.CurrentCastSession;
            MediaStatus mediaStatus = castSession?.RemoteMediaClient?.MediaStatus;
            if (mediaStatus != null)
            {
                // vollume changed
                raiseDeviceVolumeChanged((float)castSession.Volume, castSession.Mute);

                // position changed
                raiseMediaStatusChanged(mediaStatus.StreamPosition / 1000, mediaStatus.MediaInfo == null ? -1 : mediaStatus.MediaInfo.StreamDuration / 1000, (CastPlayerState)mediaStatus.PlayerState);

                // check video ended or added new item
                var jsonCustomData = mediaStatus?.CustomData;
                // A RealPlayerStatus key in the status custom data takes precedence over the
                // player-state checks below.
                var realPlayerStatus = getValueFromCustomData(jsonCustomData, "RealPlayerStatus");
                if (realPlayerStatus != null)
                {
                    if (realPlayerStatus == "VideoFormatNotSupported")
                    {
                        // can not cast the selected codec
                        Logger.Log("INFO: GoogleCast.StatusUpdatedAction: VideoFormatNotSupported");
                        // The receiver cannot play the chosen codec, so a failed creation is
                        // raised with its message, which also ends a connected session.
                        raiseCastSessionCreated(false, StringResources.CastCodecNotSupportedErrorMessage);
                    }
                    else if (realPlayerStatus == "VideoEnded" && CurrentCastItem != null && CurrentCastItem.BookmarkTime > 0)
                    {
                        Logger.Log("INFO: GoogleCast.StatusUpdatedAction: VideoEnded");
                        CurrentCastItem.BookmarkTime = 0;
                        raiseVideoEnded();
                    }
                }
                else
                {
                    // Without that key, playing media with info refreshes the item and idle with
                    // no media clears it; any other state changes nothing.
                    if (mediaStatus.PlayerState == MediaStatus.PlayerStatePlaying && mediaStatus.MediaInfo != null)
                    {
                        // update info about current cast
                        UpdateCurrentCastItemInfo();
                    }
                    else if (mediaStatus.PlayerState == MediaStatus.PlayerStateIdle && mediaStatus.MediaInfo == null)
                    {
                        // reset current cast
                        this.CurrentCastItem = null;
                    }
                }
            }
            else
            {
                // update info about current cast
                UpdateCurrentCastItemInfo();
            }
        }

        /// <summary>
        /// Every cast state change is reported as the 0 or 1 availability value.
        /// </summary>
        public void OnCastStateChanged(int newState)
        {
            raiseAvailableCastDevicesChanged();
        }

        /// <summary>
        /// Replaces any armed timeout. After bufferingTimeout seconds it logs and raises a failed
        /// CastSessionCreated on the main thread; the period of -1 makes it fire only once.
        /// </summary>
        void initTimeoutTimer()
        {
            disposeTimeoutTimer();
            timeoutTimer = new System.Threading.Timer((object t) => { Device.BeginInvokeOnMainThread(() => { Logger.Log("WARNING: GoogleCast.initTimeoutTimer: Video did not start for " + bufferingTimeout.ToString() + " seconds, so raise cast session created (false) event manually"); try { raiseCastSessionCreated(false); } catch (Exception ex2) { Logger.Log("ERROR: GoogleCast.initTimeoutTimer: " + ex2.Message); } return; }); return; }, null, bufferingTimeout * 1000, -1);
        }

        /// <summary>
        /// pos is in seconds, so 12.5 seeks to 12500 ms, and fractions of a millisecond are
        /// truncated. Without a session nothing happens.
        /// </summary>
        public void Seek(double pos)
        {
            var remoteMediaClient = sessionManager?.CurrentCastSession?.RemoteMediaClient;
            if (remoteMediaClient != null)
            {
                remoteMediaClient.Seek((long)(pos * 1000));
            }
        }

        /// <summary>
        /// True when the selected route reports fixed playback volume; volume reads and writes
        /// below are then skipped.
        /// </summary>
        private bool isFixedVolumeSession
        {
            get
            {
                var selectedRoute = mMediaRouter?.SelectedRoute;
                return selectedRoute != null && selectedRoute.VolumeHandling == MediaRouter.RouteInfo.PlaybackVolumeFixed;
            }
        }

        /// <summary>
        /// Returns the session volume in the 0 to 1 range, or 0 for a fixed-volume route or when
        /// there is no session.
        /// </summary>
        public float GetCurrentVolume()
        {
            if (!isFixedVolumeSession)
            {
                var volume = sessionManager?.CurrentCastSession?.Volume;
                if (volume.HasValue && volume.HasValue)
                {
                    return (float)volume.Value;
                }
            }

            return 0;
        }

        /// <summary>
        /// Clamps to 0..1 before sending, so 1.3 is sent as 1 and -0.2 as 0. Fixed-volume routes
        /// and a missing session ignore the call.
        /// </summary>
        public void SetCurrentVolume(double volume)
        {
            if (isFixedVolumeSession)
            {
                return;
            }

            var castSession = sessionManager?.CurrentCastSession;
            if (castSession != null)
            {
                if (volume > 1)
                {
                    volume = 1;
                }
                else if (volume < 0)
                {
                    volume = 0;
                }
                castSession.Volume = (float)volume;
            }
        }

        /// <summary>
        /// Toggles playback and returns true only when it sent Play. Sending Pause, or having no
        /// media status, returns false.
        /// </summary>
        public bool PlayPause()
        {
            var remoteMediaClient = sessionManager?.CurrentCastSession?.RemoteMediaClient;
            if (remoteMediaClient?.MediaStatus != null)
            {
                if (remoteMediaClient.MediaStatus.PlayerState != MediaStatus.PlayerStatePlaying)
                {
                    remoteMediaClient.Play();
                    return true;
                }
                else
                {
                    remoteMediaClient.Pause();
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds CurrentCastItem from the custom data the receiver holds for its media;
        /// playMediaOnDeviceAsync writes those same keys when it loads an item. Exceptions are
        /// logged and leave the item unchanged.
        /// </summary>
        public void UpdateCurrentCastItemInfo()
        {
            try
            {
                var remoteMediaClient = sessionManager?.CurrentCastSession?.RemoteMediaClient;
                if (remoteMediaClient != null)
                {
                    // Media counts as present when the player is not idle, a media session exists,
                    // or the player went idle through an interruption.
                    if (remoteMediaClient.PlayerState != MediaStatus.PlayerStateIdle
                        || remoteMediaClient.HasMediaSession
                        || remoteMediaClient.IdleReason == MediaStatus.IdleReasonInterrupted)
                    {
                        // reading custom data
                        var jsonCustomData = remoteMediaClient.MediaInfo?.CustomData;
                        if (jsonCustomData != null)
                        {
                            var id = getValueFromCustomData(jsonCustomData, "Id");
                            // The same Id as the current item, compared without case, keeps the
                            // existing object and its bookmark, and ends the refresh chain started
                            // below.
                            if (!string.IsNullOrWhiteSpace(id) &&
                                CurrentCastItem != null && id.Equals(CurrentCastItem.Id, StringComparison.OrdinalIgnoreCase))
                            {
                                return;
                            }

                            // A missing key yields null, and null counts as true, so IsLocal and
                            // IsHome are false only for "false" or "0" in any case.
                            // AdSkipperEnabled, in contrast, is true only for "yes".
                            var isLocal = getValueFromCustomData(jsonCustomData, "IsLocal")?.ToLowerInvariant();
                            var isHome = getValueFromCustomData(jsonCustomData, "IsHome")?.ToLowerInvariant();

                            var castItem = new CastItem
                            {
                                Id = id,
                                Title = getValueFromCustomData(jsonCustomData, "title"),
                                Series = getValueFromCustomData(jsonCustomData, "seriesTitle"),
                                Codec = getValueFromCustomData(jsonCustomData, "codec"),
                                Description = getValueFromCustomData(jsonCustomData, "description"),
                                ChannelID = getValueFromCustomData(jsonCustomData, "channelID"),
                                ChannelName = getValueFromCustomData(jsonCustomData, "channelName"),
                                BrowsePath = getValueFromCustomData(jsonCustomData, "browsePath"),
                                IsLocal = isLocal != "false" && isLocal != "0",
                                IsHome = isHome != "false" && isHome != "0",
                                AdSkipperEnabled = getValueFromCustomData(jsonCustomData, "adSkip")?.ToLowerInvariant() == "yes",
                                chapters_url = getValueFromCustomData(jsonCustomData, "chaptersXmlUrl"),
                                ChaptersData = getValueFromCustomData(jsonCustomData, "chaptersData"),
                                thumbnail_url = getValueFromCustomData(jsonCustomData, "thumb"),
                            };

                            // A parsable startPosition becomes the bookmark in seconds; a missing
                            // or unparsable value leaves the default.
                            if (double.TryParse(getValueFromCustomData(jsonCustomData, "startPosition"), out double startPosition))
                            {
                                castItem.BookmarkTime = startPosition;
                            }

                            if (long.TryParse(getValueFromCustomData(jsonCustomData, "expectedDuration"), out long expectedDuration))
                            {
                                // expectedDuration is written in seconds and Duration holds
                                // milliseconds, so "5400" becomes 5400000.
                                castItem.Duration = expectedDuration * 1000;
                            }

                            this.CurrentCastItem = castItem;

                            // Requests fresh status on the main thread and feeds it to
                            // OnMediaStatusUpdate. When the Id is not blank, the call that leads
                            // back here matches it and returns early.
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                            {
                                var result = await remoteMediaClient.RequestStatus();
                                if (result?.Status != null && result.Status.IsSuccess)
                                    OnMediaStatusUpdate();
                            });

                            return;
                        }

                        // Media without custom data is not turned into an item, so the current one
                        // is cleared.
                        this.CurrentCastItem = null;
                        return;
                    }
                }

                this.CurrentCastItem = null;
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: GoogleCast.UpdateCurrentCastItemInfo: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on a pool thread and hops to the main thread. The timer is disabled while the body
        /// runs, and enabled again afterwards unless disposeTimer has cleared it.
        /// </summary>
        void elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (timer != null)
                    timer.Enabled = false;

                var castSession = sessionManager?.CurrentCastSession;
                var mediaStatus = castSession?.RemoteMediaClient?.MediaStatus;
                // Each tick with a live session and media copies the position in whole seconds
                // into the bookmark and raises TimerCallback. Otherwise the timer is torn down
                // until the next play request.
                if (IsSessionConnected && currentItem != null && mediaStatus != null)
                {
                    currentItem.BookmarkTime = mediaStatus.StreamPosition / 1000;
                    raiseTimerCallback();
                }
                else
                {
                    Logger.Log("WARNING: GoogleCast.elapsed: IsSessionConnected = '" + IsSessionConnected.ToString() + "', mediaStatus is " + (mediaStatus != null ? "not " : string.Empty) + "null");
                    disposeTimer();
                }

                if (timer != null)
                    timer.Enabled = true;
            });
        }

        /// <summary>
        /// Unhooks elapsed before disposal; clearing the field lets later calls and the tick
        /// handler see that no timer runs.
        /// </summary>
        void disposeTimer()
        {
            if (timer != null)
            {
                Logger.Log("INFO: GoogleCast.disposeTimer");
                timer.Enabled = false;
                timer.Elapsed -= elapsed;
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Each call discards the old timer, so the 30000 ms cycle restarts from zero.
        /// </summary>
        void initTimer()
        {
            disposeTimer();
            Logger.Log("INFO: GoogleCast.initTimer");
            timer = new System.Timers.Timer();
            timer.Interval = 30000;
            timer.Elapsed += elapsed;
            timer.Enabled = true;
        }

        /// <summary>
        /// Used when the receiver already plays the wanted media. It reads the item from the
        /// receiver, reports success, then pushes a status update.
        /// </summary>
        void connectToDevice()
        {
            UpdateCurrentCastItemInfo();
            raiseCastSessionCreated(true);
            OnMediaStatusUpdate();
        }

        /// <summary>
        /// Loads castItem on the session's receiver. A null item only reattaches, a blank Id fails,
        /// the same item as current reattaches without reloading, and media whose URL already plays
        /// is adopted; anything else is loaded fresh. Errors after the blank-Id check are logged
        /// and reported as a failed creation.
        /// </summary>
        async Task playMediaOnDeviceAsync(CastItem castItem)
        {
            Logger.Log("INFO: GoogleCast.playMediaOnDeviceAsync");
            // The position timer starts before any branch; failed paths stop it again through
            // raiseCastSessionCreated(false).
            initTimer();

            if (castItem == null)
            {
                RemoteMediaClient remoteMediaClientNoItem = sessionManager?.CurrentCastSession?.RemoteMediaClient;
                if (remoteMediaClientNoItem != null && IsSessionConnected)
                {
                    registerCallback(remoteMediaClientNoItem);
                    // If the status request fails, the listener is removed again, so no updates
                    // arrive for media that was not adopted.
                    var result = await remoteMediaClientNoItem.RequestStatus();
                    if (result?.Status != null && result.Status.IsSuccess)
                        connectToDevice();
                    else
                        remoteMediaClientNoItem.UnregisterCallback(this.remoteListener);
                }
                return;
            }

            if (String.IsNullOrWhiteSpace(castItem.Id))
            {
                Logger.Log("WARNING: GoogleCast.playMediaOnDeviceAsync: Selected item is not available");
                raiseCastSessionCreated(false);
                return;
            }

            try
            {
                if (CastContext.GetSharedInstance(AppLaunchHelper.AppContext) == null)
                {
                    throw new Exception("SharedInstance is null");
                }

                CastSession castSession = null;
                bool newLoad = false;
                // An item is treated as new when there is none yet, or when its Id, IsLocal or
                // IsHome differ; no other field is compared.
                if (currentItem == null || currentItem.Id != castItem.Id || currentItem.IsLocal != castItem.IsLocal || currentItem.IsHome != castItem.IsHome)
                {
                    castSession = sessionManager?.CurrentCastSession;
                    // The outgoing item gets its last position as its bookmark, and VideoEnded is
                    // raised before the switch.
                    if (currentItem != null)
                    {
                        if (castSession?.RemoteMediaClient?.MediaStatus != null)
                        {
                            currentItem.BookmarkTime = castSession.RemoteMediaClient.MediaStatus.StreamPosition / 1000;
                            raiseVideoEnded();
                        }
                    }

                    newLoad = true;
                    try
                    {
                        var currentRemoteMediaClient = castSession?.RemoteMediaClient;
                        if (currentRemoteMediaClient != null)
                        {
                            // Refreshes the status first so the ContentId compared below is
                            // current. A failure here only leaves newLoad true.
                            await currentRemoteMediaClient.RequestStatusAsync().ConfigureAwait(true);
                            var url = currentRemoteMediaClient.MediaStatus?.MediaInfo?.ContentId;
                            if (!string.IsNullOrWhiteSpace(url))
                            {
                                // Keeps the content id only up to and including the first ".mp4",
                                // so query or fragment parts do not stop a match with
                                // castItem.url. If ".mp4" is absent, the whole content id is
                                // compared.
                                var mp4Index = url.IndexOf(".mp4", StringComparison.OrdinalIgnoreCase);
                                if (mp4Index >= 0)
                                    url = url.Substring(0, mp4Index + ".mp4".Length);
                                // If castItem.url starts with the trimmed id, the receiver already
                                // plays this media, so it is adopted instead of reloaded.
                                if (castItem.url.StartsWith(url, StringComparison.OrdinalIgnoreCase))
                                    newLoad = false;
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        Logger.Log("ERROR: GoogleCast.playMediaOnDeviceAsync (newLoad): " + ex1.Message);
                    }
                }
                else
                {
                    Logger.Log("INFO: GoogleCast.playMediaOnDeviceAsync: Present default expanded media controls");
                    // Same item: reattach the listener, refresh the item from the receiver, and
                    // report success without reloading.
                    registerCallback(sessionManager?.CurrentCastSession?.RemoteMediaClient);
                    UpdateCurrentCastItemInfo();
                    raiseCastSessionCreated(true);
                    return;
                }

                Logger.Log("INFO: GoogleCast.playMediaOnDeviceAsync: newLoad='" + newLoad.ToString() + "'");
                if (newLoad)
                {
                    // The dialog is awaited before the item becomes current or anything is sent to
                    // the receiver.
                    await this.castUIService.ShowAdSkipperDialogAsync(castItem).ConfigureAwait(true);

                    // From here currentItem and castItem are the same object, so fields set
                    // through either name below reach the custom data.
                    CurrentCastItem = castItem;

                    // These checks throw into the outer catch, which logs the error and reports a
                    // failed session creation.
                    if (sessionManager == null)
                    {
                        throw new Exception("SessionManager is null");
                    }

                    if (sessionManager.CurrentCastSession == null)
                    {
                        throw new Exception("CurrentCastSession is null");
                    }

                    if (sessionManager.CurrentCastSession.RemoteMediaClient == null)
                    {
                        throw new Exception("RemoteMediaClient is null");
                    }

                    // A missing title, thumbnail or URL is only logged, and the load still goes
                    // ahead.
                    if (string.IsNullOrWhiteSpace(currentItem.Title))
                    {
                        Logger.Log("WARNING: GoogleCast.playMediaOnDeviceAsync: Current item's title is null/empty");
                    }

                    if (string.IsNullOrWhiteSpace(currentItem.thumbnail_url))
                    {
                        Logger.Log("WARNING: GoogleCast.playMediaOnDeviceAsync: Current item's thumbnail_url is null/empty");
                    }

                    if (string.IsNullOrWhiteSpace(currentItem.url))
                    {
                        Logger.Log("WARNING: GoogleCast.playMediaOnDeviceAsync: Current item's url is null/empty");
                    }

                    List<MediaTrack> tracks = null;
                    Subtitle subtitleToActivate = null;
                    // Tracks are built only when the list holds more than two entries. Entries
                    // whose language is auto or off are skipped, and each other entry becomes a
                    // WebVTT text track whose track id is its Id.
                    if (currentItem.Subtitles != null && currentItem.Subtitles.Count > 2)
                    {
                        tracks = new List<MediaTrack>();
                        foreach (var s in currentItem.Subtitles)
                        {
                            if (s.Lang != Subtitle.SubtitleLangAuto && s.Lang != Subtitle.SubtitleLangOff)
                            {
                                using (var trackBuilder = new MediaTrack.Builder(s.Id, MediaTrack.TypeText))
                                {
                                    var track = trackBuilder.SetName(s.Lang + " captions")
                                                                    .SetSubtype(MediaTrack.SubtypeSubtitles)
                                                                    .SetContentId(s.Url)
                                                                    .SetLanguage(s.Lang)
                                                                    .SetContentType("text/vtt")
                                                                    .Build();
                                    tracks.Add(track);
                                }
                            }
                        }
                        string lang = this.userStoreService.GetSubtitlesLanguage();
                        // An empty or auto preference selects the auto entry. If system captions
                        // are on, it also picks the subtitle that matches the caption locale's
                        // three-letter ISO language code.
                        if (string.IsNullOrEmpty(lang) || lang == Subtitle.SubtitleLangAuto)
                        {
                            castItem.ActiveSubtitle = currentItem.Subtitles[Subtitle.SubtitleLangAutoIdx];
                            var captionning = AppLaunchHelper.AppContext.GetSystemService("captioning") as Android.Views.Accessibility.CaptioningManager;
                            if (captionning?.Locale != null && captionning.IsEnabled)
                            {
                                subtitleToActivate = currentItem.Subtitles.Find(s => s.Lang == captionning.Locale.ISO3Language);
                            }
                        }
                        else if (lang != Subtitle.SubtitleLangOff)
                        {
                            subtitleToActivate = currentItem.Subtitles.Find(s => s.Lang == lang);
                            // A stored language the item does not have resets the preference to
                            // off and selects the off entry.
                            if (subtitleToActivate == null)
                            {
                                this.userStoreService.SetSubtitlesLanguage(Subtitle.SubtitleLangOff);
                                castItem.ActiveSubtitle = currentItem.Subtitles[Subtitle.SubtitleLangOffIdx];
                            }
                            else
                            {
                                castItem.ActiveSubtitle = subtitleToActivate;
                            }
                        }
                        else
                        {
                            castItem.ActiveSubtitle = currentItem.Subtitles[Subtitle.SubtitleLangOffIdx];
                        }
                    }

                    // Quality at or above FHD gets the first codec string and anything lower gets
                    // the second; the value travels in the custom data.
                    if (castItem.Quality >= (int)VideoQuality.FHD)
                    {
                        castItem.Codec = "hev1.1.6.L150.B0";
                    }
                    else
                    {
                        castItem.Codec = "avc1.640028, mp4a.40.2";
                    }

                    // These keys are the ones UpdateCurrentCastItemInfo reads back, so renaming
                    // one breaks the round trip. expectedDuration is sent in seconds with the
                    // invariant culture, so a Duration of 5400000 is sent as "5400".
                    var customData = new Dictionary<string, object>() {
                        { "title", currentItem.Title },
                        { "thumb", currentItem.thumbnail_url },
                        { "description", currentItem.Description},
                        { "expectedDuration", (currentItem.Duration / 1000).ToString(CultureInfo.InvariantCulture) },
                        { "IsLocal", currentItem.IsLocal },
                        { "IsHome", currentItem.IsHome },
                        { "Id", currentItem.Id },
                        { "seriesTitle", currentItem.Series },
                        { "channelID", currentItem.ChannelID },
                        { "codec", currentItem.Codec },
                        { "channelName", currentItem.ChannelName },
                        { "browsePath", currentItem.BrowsePath },
                        { "adSkip", currentItem.AdSkipperEnabled ? "yes" : "no" },
                        { "chaptersXmlUrl", (!string.IsNullOrEmpty(currentItem.chapters_url) ? currentItem.chapters_url : string.Empty) },
                        { "chaptersData", (!string.IsNullOrWhiteSpace(currentItem.ChaptersData) ? currentItem.ChaptersData : string.Empty) },
                        { "startPosition", currentItem.BookmarkTime },
                    };

                    // Items with a series are described as a TV show, and all others as a movie.
                    using (var metadata = new MediaMetadata(!string.IsNullOrEmpty(currentItem.Series) ? MediaMetadata.MediaTypeTvShow : MediaMetadata.MediaTypeMovie))
                    {
                        metadata.PutString(MediaMetadata.KeyTitle, currentItem.Title);
                        metadata.PutString(MediaMetadata.KeySeriesTitle, currentItem.Series);
                        metadata.PutString(MediaMetadata.KeySubtitle, currentItem.Description);
                        if (!string.IsNullOrWhiteSpace(currentItem.thumbnail_url))
                        {
                            using (var image = new Android.Gms.Common.Images.WebImage(Android.Net.Uri.Parse(currentItem.thumbnail_url)))
                            {
                                metadata.AddImage(image);
                            }
                        }
                        // The stream is marked as buffered MP4 with Duration as its length; tracks
                        // stay null when none were built.
                        using (var mediaInfoBuilder = new MediaInfo.Builder(currentItem.url))
                        {
                            mediaInfoBuilder.SetStreamType(MediaInfo.StreamTypeBuffered)
                                .SetContentType("video/mp4")
                                .SetMetadata(metadata)
                                .SetStreamDuration(currentItem.Duration);

                            using (JSONObject json = new JSONObject(customData))
                            {
                                mediaInfoBuilder.SetCustomData(json);
                            }

                            mediaInfoBuilder.SetMediaTracks(tracks);

                            // Caption styling from the system settings is applied on API level 19
                            // and later.
                            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
                            {
                                // Set the user’s stored caption preferences (Android 4.4+ only).
                                TextTrackStyle systemCaptionStyling = TextTrackStyle.FromSystemSettings(AppLaunchHelper.AppContext);
                                mediaInfoBuilder.SetTextTrackStyle(systemCaptionStyling);
                            }

                            var mediaInfo = mediaInfoBuilder.Build();

                            // The load runs on the main thread and uses the session captured when
                            // the item was found to be new. If that session had no client, nothing
                            // is loaded and no event is raised.
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                            {
                                var remoteMediaClient = castSession?.RemoteMediaClient;
                                if (remoteMediaClient != null)
                                {
                                    registerCallback(remoteMediaClient);
                                    MediaLoadOptions mediaLoadOptions;
                                    using (var builder = new MediaLoadOptions.Builder())
                                    {
                                        builder.SetAutoplay(true);
                                        // Playback is requested from position 0; the saved
                                        // position travels only in the startPosition custom data.
                                        builder.SetPlayPosition(0);

                                        if (subtitleToActivate != null)
                                        {
                                            // Enables the chosen subtitle at load time through its
                                            // track id.
                                            builder.SetActiveTrackIds(new long[] { subtitleToActivate.Id });
                                        }
                                        mediaLoadOptions = builder.Build();
                                    }

                                    var result = await remoteMediaClient.Load(mediaInfo, mediaLoadOptions);
                                    // Success events are raised only after the receiver accepts
                                    // the load. On failure a failed session creation is raised
                                    // here.
                                    if (result != null && result.Status.IsSuccess)
                                    {
                                        // Success events follow in this order: the started item, a
                                        // refresh of the item from the receiver, the
                                        // session-created event, the volume, and a status push.
                                        raiseStartCastItem(castItem, this.CurrentCastDevice);
                                        this.UpdateCurrentCastItemInfo();
                                        raiseCastSessionCreated(true);
                                        var session = sessionManager?.CurrentCastSession;
                                        if (session != null)
                                            raiseDeviceVolumeChanged((float)session.Volume, session.Mute);
                                        this.OnMediaStatusUpdate();
                                    }
                                    else
                                    {
                                        raiseCastSessionCreated(false);
                                    }
                                }
                            });
                        }
                    }
                }
                else
                {
                    // The receiver already plays this URL, so the listener is reattached and the
                    // running media is adopted without a load.
                    registerCallback(sessionManager?.CurrentCastSession?.RemoteMediaClient);
                    connectToDevice();
                }
            }
            catch (Exception ex2)
            {
                Logger.Log("ERROR: GoogleCast.playMediaOnDeviceAsync: " + ex2.Message);
                raiseCastSessionCreated(false);
            }
        }

        /// <summary>
        /// Unregistering first means the client never holds the listener twice when this is called
        /// again for the same session.
        /// </summary>
        void registerCallback(RemoteMediaClient remoteMediaClient)
        {
            if (remoteMediaClient != null)
            {
                remoteMediaClient.UnregisterCallback(remoteListener);
                remoteMediaClient.RegisterCallback(remoteListener);
            }
        }

        /// <summary>
        /// Case-insensitive linear search over GetCastDevices; a blank id or no match returns null.
        /// </summary>
        public IDevice GetCastDeviceByID(string id)
        {
            if (!string.IsNullOrWhiteSpace(id))
            {
                var devices = GetCastDevices();
                for (int i = 0; i < devices.Count; i++)
                {
                    if (id.Equals(devices[i].ID, StringComparison.OrdinalIgnoreCase))
                    {
                        return devices[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Lists local-network Cast devices from the router's current routes. It skips routes
        /// without extras, routes whose extras text mentions EXTRA_SESSION_ID, and devices off the
        /// local network; the list is empty when there is no router.
        /// </summary>
        public List<IDevice> GetCastDevices()
        {
            var result = new List<IDevice>();
            if (mMediaRouter != null)
            {
                foreach (var route in mMediaRouter.Routes)
                {
                    if (!string.IsNullOrWhiteSpace(route?.Id) && route.Id.Contains("Cast", StringComparison.OrdinalIgnoreCase) && route.Extras != null)
                    {
                        var castDevice = Android.Gms.Cast.CastDevice.GetFromBundle(route.Extras);
                        if (castDevice != null)
                        {
                            if (!route.Extras.ToString().Contains("EXTRA_SESSION_ID", StringComparison.OrdinalIgnoreCase))
                            {
                                Logger.Log("INFO: GoogleCast.GetCastDevices: Device with id='" + castDevice.DeviceId + "', IsOnLocalNetwork='" +
                                           castDevice.IsOnLocalNetwork.ToString() +
                                           "', FriendlyName='" + castDevice.FriendlyName + "' was found");
                                if (castDevice.IsOnLocalNetwork)
                                {
                                    result.Add(new ChromecastDevice(castDevice.FriendlyName, castDevice.DeviceId, castDevice.InetAddress?.HostAddress));
                                }
                                else
                                {
                                    Logger.Log("WARNING: GoogleCast.GetCastDevices: Do not show the device because it is not on local network");
                                }
                            }
                            else
                            {
                                Logger.Log("WARNING: GoogleCast.GetCastDevices: device contains 'EXTRA_SESSION_ID'");
                            }
                        }
                        else
                        {
                            Logger.Log("WARNING: GoogleCast.GetCastDevices: device is null");
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false and keeps the item as itemToCast when no usable session exists, and
        /// OnSessionStarted plays it later. Otherwise it returns true after playing the item, or
        /// after reconnecting to the current device when the item is null.
        /// </summary>
        public async Task<bool> CastMediaItemAsync(CastItem castItem)
        {
            Logger.Log("INFO: GoogleCast.CastMediaItemAsync: title=" + castItem?.Title + ", IsSessionConnected=" + IsSessionConnected.ToString());

            var castSession = sessionManager?.CurrentCastSession;
            if (castSession == null || castSession.IsDisconnected || castSession.IsDisconnecting)
            {
                itemToCast = castItem;
                return false;
            }

            var ci = sessionManager?.CurrentCastSession?.CastDevice;
            if (ci != null)
                this.CurrentCastDevice = new ChromecastDevice(ci.FriendlyName, ci.DeviceId, ci.InetAddress?.HostAddress);

            if (castItem != null)
            {
                raiseCastSessionCreating();
                await playMediaOnDeviceAsync(castItem).ConfigureAwait(false);
            }
            else
            {
                // CreateSession ends the live session first, so a null item restarts the
                // connection to the same device.
                CreateSession(this.CurrentCastDevice);
            }
            return true;
        }

        /// <summary>
        /// Ends any live session, selects the route whose Cast device id matches castDevice.ID
        /// without case, and starts a session on it with a remote-playback START_SESSION intent.
        /// With no match, CurrentCastDevice becomes null, which OnSessionEnded checks to tell a
        /// started recovery from a failed one.
        /// </summary>
        public void CreateSession(ZendaNex.Model.CastDevice castDevice)
        {
            Logger.Log("INFO: GoogleCast.CreateSession: Device FriendlyName=" + castDevice?.FriendlyName + ", itemToCast=" + itemToCast?.Title);
            EndSession(EndSessionType.StartingNewSession);
            Android.Gms.Cast.CastDevice selectedDevice = null;
            if (mMediaRouter != null)
            {
                Logger.Log("INFO: GoogleCast.CreateSession: DeviceCount=" + mMediaRouter.Routes.Count.ToString());
                foreach (var route in mMediaRouter.Routes)
                {
                    if (!string.IsNullOrWhiteSpace(route?.Id) && route.Id.Contains("Cast", StringComparison.OrdinalIgnoreCase))
                    {
                        var routeDevice = Android.Gms.Cast.CastDevice.GetFromBundle(route.Extras);
                        if (castDevice?.ID != null && castDevice.ID.Equals(routeDevice?.DeviceId, StringComparison.OrdinalIgnoreCase))
                        {
                            Logger.Log("INFO: GoogleCast.CreateSession: Device with id='" + castDevice.ID + "' was found");

                            selectedDevice = routeDevice;
                            mMediaRouter.SelectRoute(route);
                            break;
                        }
                    }
                }
            }
            if (selectedDevice != null)
            {
                using (Intent intent = new Intent("android.media.intent.action.START_SESSION"))
                {
                    intent.AddCategory("android.media.intent.category.REMOTE_PLAYBACK");
                    // The extras name the receiver application, ask for it to be relaunched, turn
                    // on debug logging, and stop it when the session ends.
                    intent.PutExtra("com.google.android.gms.cast.EXTRA_CAST_APPLICATION_ID", GoogleCastConstants.Id);
                    intent.PutExtra("com.google.android.gms.cast.EXTRA_CAST_RELAUNCH_APPLICATION", true);
                    intent.PutExtra("com.google.android.gms.cast.EXTRA_DEBUG_LOGGING_ENABLED", true);
                    intent.PutExtra("com.google.android.gms.cast.EXTRA_CAST_STOP_APPLICATION_WHEN_SESSION_ENDS", true);
                    // Set before the session starts, so a non-null device marks that a start
                    // request was issued.
                    this.CurrentCastDevice = castDevice;
                    sessionManager.StartSession(intent);
                }
            }
            else
            {
                this.CurrentCastDevice = null;
            }
        }

        /// <summary>
        /// Does nothing unless a session is connected or connecting. StopCasting unselects the
        /// route as stopped and asks the framework to stop the receiver app; any other type
        /// unselects it as disconnected and leaves the app running.
        /// </summary>
        public void EndSession(EndSessionType type)
        {
            Logger.Log("INFO: GoogleCast.EndSession: Type = '" + type.ToString() + "'");
            if (sessionManager != null && IsSessionConnected)
            {
                mMediaRouter?.Unselect(type == EndSessionType.StopCasting ? MediaRouter.UnselectReasonStopped : MediaRouter.UnselectReasonDisconnected);
                // Stored so that raiseCastSessionEnded can report it when OnSessionEnded fires.
                endSessionType = type;
                sessionManager.EndCurrentSession(type == EndSessionType.StopCasting);
            }
        }

        /// <summary>
        /// Returns the value for key through GetString, or null when the data is null or lacks the
        /// key, so callers can tell a missing key from a present one.
        /// </summary>
        private string getValueFromCustomData(JSONObject jsonCustomData, string key)
        {
            if (jsonCustomData != null && jsonCustomData.Has(key))
            {
                return jsonCustomData.GetString(key);
            }

            return null;
        }

        #endregion

        #region Protected Functions

        void raiseStartCastItem(CastItem castItem, ZendaNex.Model.CastDevice castDevice)
        {
            this.StartCastItem?.Invoke(this, castItem, castDevice);
        }

        /// <summary>
        /// Reads and clears ignoreMessage, so only one event carries the skip flag. On success it
        /// requests a status refresh on the main thread and checks for fixed volume; on failure it
        /// stops the position timer and ends a still-connected session. Then it updates the
        /// device's volume flag and raises CastSessionCreated.
        /// </summary>
        void raiseCastSessionCreated(bool success, string message = null)
        {
            bool skipMessage = ignoreMessage;
            ignoreMessage = false;
            bool isFixedVolume = false;

            if (success)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    var remoteMediaClient = sessionManager?.CurrentCastSession?.RemoteMediaClient;
                    if (remoteMediaClient != null)
                    {
                        var result = await remoteMediaClient.RequestStatus();
                        if (result?.Status != null && result.Status.IsSuccess)
                            OnMediaStatusUpdate();
                    }
                });
                isFixedVolume = this.isFixedVolumeSession;
            }
            else
            {
                disposeTimer();

                if (IsSessionConnected)
                {
                    Logger.Log("WARNING: GoogleCast.raiseCastSessionCreated: Disconnect from current cast session");
                    EndSession(EndSessionType.StartingNewSession);
                }
            }

            if (this.CurrentCastDevice != null)
            {
                // After a failure isFixedVolume stays false, so the device is marked as supporting
                // volume control.
                this.CurrentCastDevice.SessionSupportsVolumeControl = !isFixedVolume;
            }

            CastSessionCreated?.Invoke(this, new SessionCreatedEventArgs(success, message, skipMessage));
        }

        void raiseCastSessionCreating()
        {
            CreatingCastSession?.Invoke(this, EventArgs.Empty);
        }

        void raiseMediaStatusChanged(double position, double duration, CastPlayerState playerState)
        {
            StatusChanged?.Invoke(this, new CastStatus(position, duration, playerState));
        }

        /// <summary>
        /// Entry point for MediaRouterVolumeListener; it reads volume and mute from the live
        /// session, and does nothing without one.
        /// </summary>
        public void RaiseDeviceVolumeChanged()
        {
            var castSession = sessionManager?.CurrentCastSession;
            if (castSession != null)
                raiseDeviceVolumeChanged((float)castSession.Volume, castSession.Mute);
        }

        void raiseDeviceVolumeChanged(float volume, bool isMuted)
        {
            DeviceVolumeChanged?.Invoke(this, new CastVolume(volume, isMuted));
        }

        /// <summary>
        /// Stops the position timer and reports the stored end type with the device. It then resets
        /// the type, so a later end not requested through EndSession reports StartingNewSession.
        /// </summary>
        void raiseCastSessionEnded()
        {
            disposeTimer();
            CastSessionEnded?.Invoke(this, this.endSessionType, this.CurrentCastDevice);
            endSessionType = EndSessionType.StartingNewSession;
        }

        void raiseVideoEnded()
        {
            VideoEnded?.Invoke(this, EventArgs.Empty);
        }

        void raiseTimerCallback()
        {
            TimerCallback?.Invoke(this, EventArgs.Empty);
        }

        void raiseAvailableCastDevicesChanged()
        {
            var castContext = CastContext.GetSharedInstance(AppLaunchHelper.AppContext);
            if (castContext != null)
            {
                Logger.Log("INFO: GoogleCast.raiseAvailableCastDevicesChanged");
                AvailableCastDevicesChanged?.Invoke(this, (castContext.CastState == CastStates.NoDevicesAvailable) ? 0 : 1);
            }
        }

        void raiseCurrentCastItemChanged()
        {
            CurrentCastItemChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each found device also triggers an availability update, so UpdateDevices raises one per
        /// device.
        /// </summary>
        void raiseDeviceFound(IDevice castDevice)
        {
            Logger.Log("INFO: GoogleCast.raiseDeviceFound: " + castDevice.ID + ", Name=" + castDevice.FriendlyName);
            DeviceFound?.Invoke(this, castDevice);
            raiseAvailableCastDevicesChanged();
        }

        void raiseDeviceLost(ZendaNex.Model.CastDevice castDevice)
        {
            Logger.Log("INFO: GoogleCast.raiseDeviceFound: " + castDevice.ID + ", Name=" + castDevice.FriendlyName);
            DeviceLost?.Invoke(this, castDevice);
            raiseAvailableCastDevicesChanged();
        }

        /// <summary>
        /// Adds the route callback so route and volume events resume, then refreshes the status on
        /// the main thread when a session is live.
        /// </summary>
        public void EnterForeground()
        {
            Logger.Log("INFO: GoogleCast.EnterForeground");
            if (mMediaRouter != null && volumeListener != null)
            {
                mMediaRouter.AddCallback(mediaRouteSelector, volumeListener);
            }

            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                var remoteMediaClient = sessionManager?.CurrentCastSession?.RemoteMediaClient;
                if (remoteMediaClient != null && IsSessionConnected)
                {
                    var result = await remoteMediaClient.RequestStatus();
                    if (result?.Status != null && result.Status.IsSuccess)
                        OnMediaStatusUpdate();
                }
            });
        }

        /// <summary>
        /// Removes the route callback, so route and volume events stop until EnterForeground adds
        /// it again.
        /// </summary>
        public void EnterBackground()
        {
            Logger.Log("INFO: GoogleCast.EnterBackground");
            if (mMediaRouter != null && volumeListener != null)
            {
                mMediaRouter.RemoveCallback(volumeListener);
            }
        }

        /// <summary>
        /// Removes the callback, reports each current device through DeviceFound, then adds the
        /// callback again. It needs InstanceInit to have created the router and the listener.
        /// </summary>
        public void UpdateDevices()
        {
            Logger.Log("INFO: GoogleCast.UpdateDevices");
            if (mMediaRouter != null && volumeListener != null)
            {
                mMediaRouter.RemoveCallback(volumeListener);
                foreach (var castDevice in GetCastDevices())
                {
                    raiseDeviceFound(castDevice);
                }
                mMediaRouter.AddCallback(mediaRouteSelector, volumeListener);
            }
        }

        /// <summary>
        /// Switches the receiver's text track to the given subtitle and stores the choice. Nothing
        /// happens without a current item that has subtitles, a session, and a track list in the
        /// receiver's media info.
        /// </summary>
        public void ActivateSubtitle(Subtitle subtitle)
        {
            if (currentItem != null)
            {
                if (currentItem.HasSubtitles)
                {
                    var castSession = sessionManager?.CurrentCastSession;
                    if (castSession != null)
                    {
                        var tracks = castSession.RemoteMediaClient?.MediaStatus?.MediaInfo?.MediaTracks;
                        if (tracks != null)
                        {
                            // Off clears all active tracks and stores off as the preference.
                            if (subtitle.Lang == Subtitle.SubtitleLangOff)
                            {
                                castSession.RemoteMediaClient.SetActiveMediaTracks(new long[] { });
                                userStoreService.SetSubtitlesLanguage(Subtitle.SubtitleLangOff);
                                currentItem.ActiveSubtitle = subtitle;
                            }
                            else if (subtitle.Lang == Subtitle.SubtitleLangAuto)
                            {
                                // Auto stores the preference and enables the track whose id
                                // belongs to the subtitle matching the system caption locale.
                                // Tracks are cleared when captions are off or no subtitle matches.
                                userStoreService.SetSubtitlesLanguage(Subtitle.SubtitleLangAuto);
                                currentItem.ActiveSubtitle = subtitle;
                                Android.Views.Accessibility.CaptioningManager captionning = AppLaunchHelper.AppContext.GetSystemService("captioning") as Android.Views.Accessibility.CaptioningManager;
                                if (captionning?.Locale != null && captionning.IsEnabled)
                                {
                                    var sub = currentItem.Subtitles.Find(s => s.Lang == captionning.Locale.ISO3Language);
                                    if (sub != null)
                                    {
                                        castSession.RemoteMediaClient.SetActiveMediaTracks(new long[] { sub.Id });
                                    }
                                    else
                                    {
                                        castSession.RemoteMediaClient.SetActiveMediaTracks(new long[] { });
                                    }
                                }
                                else
                                {
                                    castSession.RemoteMediaClient.SetActiveMediaTracks(new long[] { });
                                }
                            }
                            else
                            {
                                // A specific language is matched against the receiver's tracks by
                                // Language. With no match, or no tracks at all, the item falls
                                // back to its off entry and the preference is set to off, while
                                // the receiver's active tracks are left as they were.
                                if (tracks.Count > 0)
                                {
                                    bool found = false;
                                    foreach (var track in tracks)
                                    {
                                        if (track.Language == subtitle.Lang)
                                        {
                                            currentItem.ActiveSubtitle = subtitle;
                                            castSession.RemoteMediaClient.SetActiveMediaTracks(new long[] { track.Id });
                                            userStoreService.SetSubtitlesLanguage(subtitle.Lang);
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (!found)
                                    {
                                        currentItem.ActiveSubtitle = currentItem.Subtitles[Model.Subtitle.SubtitleLangOffIdx];
                                        this.userStoreService.SetSubtitlesLanguage(Subtitle.SubtitleLangOff);
                                    }
                                }
                                else
                                {
                                    currentItem.ActiveSubtitle = currentItem.Subtitles[Model.Subtitle.SubtitleLangOffIdx];
                                    this.userStoreService.SetSubtitlesLanguage(Subtitle.SubtitleLangOff);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
