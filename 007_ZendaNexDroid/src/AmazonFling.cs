/*
 * Connects the app's casting layer to the Fling (Whisperplay) SDK on Android by implementing the
 * platform hooks of AmazonFlingBase. Init creates a discovery controller for media players and,
 * when HandleRemoteInstall is set, a second one for remote install services, then starts both.
 * Their listeners post each callback to the main thread and forward it to the base-class handlers.
 * Player commands and queries go through executeTaskAsync, which turns an AsyncMethodType into an
 * SDK future and awaits it with a timeout. The get* helpers convert the raw SDK results into app
 * values, and Term or Dispose reset the session, stop discovery and release the Java controllers
 * and listeners.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Net.Wifi;
using Android.Runtime;
using Com.Amazon.Whisperplay.Fling.Media.Controller;
using Com.Amazon.Whisperplay.Fling.Media.Service;
using Com.Amazon.Whisperplay.Install;
using Java.Util.Concurrent;
using ZendaNex.Model;
using Object = Java.Lang.Object;

namespace ZendaNex.Droid
{
    /// <summary>
    /// The base class drives sessions and timing; this class only supplies SDK calls and converts
    /// their results through the protected overrides below.
    /// </summary>
    public class AmazonFling : AmazonFlingBase
    {
        //listener for handling discovery events from the DiscoveryController
        private CustomDiscoveryListener customDiscoveryListener = null;

        //Discovery controller used to search for Fling receivers and their state
        private DiscoveryController discoveryController = null;

        //a bool to track whether this listener is bound into Whisper Play
        private bool isListenerBoundedToWhisperPlay = false;

        /// <summary>
        /// Created only when HandleRemoteInstall is true, and handed to installDiscoveryController
        /// when install discovery starts.
        /// </summary>
        private CustomInstallListener customInstallListener = null;

        /// <summary>
        /// Stays null when remote install handling is off, which makes startSearch and stopSearch
        /// skip install discovery entirely.
        /// </summary>
        private InstallDiscoveryController installDiscoveryController = null;

        /// <summary>
        /// True between installDiscoveryController.Start and Stop, so repeated startSearch or
        /// stopSearch calls neither start the controller twice nor stop it when it is not running.
        /// </summary>
        private bool isInstallListenerBoundedToWhisperPlay = false;

        public AmazonFling(IDeviceInfo deviceInfoService, IUserAgent userAgentService, ICastUIService castUIService) :
            base(deviceInfoService, userAgentService, castUIService)
        {
        }

        /// <summary>
        /// Errors from termInternal are logged and swallowed, so base.Dispose still runs even if
        /// tearing down the SDK objects throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                Logger.Log("INFO: AmazonFling.Dispose");

                // SDK objects are released only on an explicit dispose, not when called with
                // disposing false.
                if (disposing)
                {
                    // Call any platform specific dispose function.
                    termInternal();
                }
            }
            catch (Exception exp)
            {
                Logger.Log("ERROR: AmazonFling.Dispose: " + exp.Message);
            }

            base.Dispose(disposing);
        }

        #region public overrides
        public override void Init()
        {
            initInternal();
        }

        public override void Term()
        {
            termInternal();
        }
        #endregion

        #region private methods
        private void initInternal()
        {
            Logger.Log("INFO: AmazonFling.initInternal");

            //setup the DiscoveryController and Listener
            //we will use these to search for Fling players
            customDiscoveryListener = new CustomDiscoveryListener(this);
            // Controllers are only constructed here; nothing is searched until startSearch calls
            // Start with a listener.
            discoveryController = new DiscoveryController(AppLaunchHelper.AppContext);

            // Without this flag the install controller stays null, and installReceiverAsync only
            // ever receives install services from discovery callbacks.
            if (HandleRemoteInstall)
            {
                customInstallListener = new CustomInstallListener(this);
                installDiscoveryController = new InstallDiscoveryController(AppLaunchHelper.AppContext);
            }

            startSearch();
        }

        private void termInternal()
        {
            Logger.Log("INFO: AmazonFling.termInternal");

            // The session is reset first, while the controllers still exist and the current player
            // can still receive commands.
            resetSession(true);

            //stop listening for players and remove our listener
            stopSearch();

            //can now mark the listener as not bound
            isListenerBoundedToWhisperPlay = false;
            // The flags are cleared along with the controllers, so a later Init followed by
            // startSearch starts the new controllers instead of treating them as already bound.
            isInstallListenerBoundedToWhisperPlay = false;

            //make sure we dispose the listener and discoveryController object
            (discoveryController as Object)?.Dispose();
            // Each Java peer is disposed and then nulled, so startSearch and stopSearch do nothing
            // until Init builds fresh controllers.
            discoveryController = null;
            customDiscoveryListener?.Dispose();
            customDiscoveryListener = null;
            (installDiscoveryController as Object)?.Dispose();
            installDiscoveryController = null;
            customInstallListener?.Dispose();
            customInstallListener = null;
        }

        /// <summary>
        /// Each controller is started only if it exists and is not already bound; calling this
        /// again before stopSearch does nothing.
        /// </summary>
        protected override void startSearch()
        {
            if (installDiscoveryController != null && !isInstallListenerBoundedToWhisperPlay)
            {
                installDiscoveryController.Start(customInstallListener);
                isInstallListenerBoundedToWhisperPlay = true;
            }

            if (discoveryController != null && !isListenerBoundedToWhisperPlay)
            {
                // With the built-in receiver, discovery starts without a player id; otherwise it
                // is limited to the receiver named by the string below.
                if (UseBuildInReceiver)
                {
                    discoveryController.Start(customDiscoveryListener);
                }
                else
                {
                    discoveryController.Start("com.playonrecorder.cloudcast.playonmediaplayer", customDiscoveryListener);
                }

                isListenerBoundedToWhisperPlay = true;
            }
        }

        /// <summary>
        /// Mirrors startSearch: a controller is stopped only if it exists and is bound, and its
        /// flag is then cleared so startSearch can bind it again.
        /// </summary>
        protected override void stopSearch()
        {
            if (installDiscoveryController != null && isInstallListenerBoundedToWhisperPlay)
            {
                installDiscoveryController.Stop();
                isInstallListenerBoundedToWhisperPlay = false;
            }

            if (discoveryController != null && isListenerBoundedToWhisperPlay)
            {
                discoveryController.Stop();
                isListenerBoundedToWhisperPlay = false;
            }
        }

        /// <summary>
        /// Asks a discovered install service to install the app with the given ASIN and returns
        /// true only if the install future completes within timeoutSeconds and is not cancelled.
        /// </summary>
        protected override async Task<bool> installReceiverAsync(string asin, object remoteInstallService, int timeoutSeconds)
        {
            IRemoteInstallService remoteInstallServiceObject = remoteInstallService as IRemoteInstallService;

            // Any object that is not an install service, including null, is rejected without
            // calling the SDK.
            if (remoteInstallServiceObject == null)
            {
                return false;
            }

            try
            {
                IRemoteInstallServiceAsyncFuture installTask = remoteInstallServiceObject.InstallByASIN(asin);

                if (installTask == null)
                {
                    return false;
                }

                // A timeout or an SDK failure surfaces as an exception, which the catch below logs
                // before returning false.
                await installTask.GetAsync(
                    timeoutSeconds,
                    TimeUnit.Seconds).ConfigureAwait(true);

                if (installTask.IsCancelled)
                {
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                Logger.Log("WARNING: AmazonFling.installRenraDexReceiver failed to complete: " + exp);
            }

            return false;
        }

        /// <summary>
        /// Returns the installed version string of packageName on the remote device, or an empty
        /// string when the device is not an install service, the package is missing, or the query
        /// fails, times out or is cancelled.
        /// </summary>
        protected override async Task<string> isReceiverInstalledAsync(string packageName, object remoteInstallService, int timeoutSeconds)
        {
            IRemoteInstallService remoteInstallServiceObject = remoteInstallService as IRemoteInstallService;

            if (remoteInstallServiceObject == null)
            {
                return string.Empty;
            }

            try
            {
                IRemoteInstallServiceAsyncFuture installTask = remoteInstallServiceObject.GetInstalledPackageVersion(packageName);

                if (installTask == null)
                {
                    return string.Empty;
                }

                Object result = await installTask.GetAsync(
                    timeoutSeconds,
                    TimeUnit.Seconds).ConfigureAwait(true);

                if (installTask.IsCancelled)
                {
                    return string.Empty;
                }

                string installedPackageVersion = (string)result;

                // The SDK reports a missing package with the sentinel "PACKAGE_NOT_INSTALLED",
                // which is treated like an empty result.
                if (!string.IsNullOrEmpty(installedPackageVersion) && installedPackageVersion != "PACKAGE_NOT_INSTALLED")
                {
                    Logger.Log("INFO: AmazonFling.isReceiverInstalled: " + installedPackageVersion);
                    return installedPackageVersion;
                }
            }
            catch (Exception exp)
            {
                Logger.Log("WARNING: AmazonFling.isReceiverInstalled failed to complete: " + exp);
            }

            return string.Empty;
        }

        /// <summary>
        /// Both players and install services have a name; any other type, and null, yield null.
        /// </summary>
        protected override string getDeviceName(object remoteDevice)
        {
            if (remoteDevice is IRemoteMediaPlayer)
            {
                return (remoteDevice as IRemoteMediaPlayer)?.Name;
            }
            else if (remoteDevice is IRemoteInstallService)
            {
                return (remoteDevice as IRemoteInstallService)?.Name;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the SDK's UniqueIdentifier for a player or an install service, and null for any
        /// other object.
        /// </summary>
        protected override string getDeviceUI(object remoteDevice)
        {
            if (remoteDevice is IRemoteMediaPlayer)
            {
                return (remoteDevice as IRemoteMediaPlayer)?.UniqueIdentifier;
            }
            else if (remoteDevice is IRemoteInstallService)
            {
                return (remoteDevice as IRemoteInstallService)?.UniqueIdentifier;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Picks an SDK future from asyncMethodType and awaits it for up to timeoutSeconds. It
        /// returns the raw result with a success flag: (result, true) on normal completion, and
        /// (null, false) when no player is found, no task applies, or the task is cancelled or
        /// throws. SetMediaSourceToURL is the one exception, counting as successful even when it
        /// throws.
        /// </summary>
        protected override async Task<AsyncTaskResult> executeTaskAsync(object remoteMediaPlayerObject,
                                                                                    AsyncMethodType asyncMethodType,
                                                                                    string logInfo,
                                                                                    bool useTimeoutTimer,
                                                                                    int timeoutSeconds,
                                                                                    double seekPosition = double.NaN,
                                                                                    bool isPlaying = false,
                                                                                    EndSessionType endSessionType = EndSessionType.None,
                                                                                    string url = null,
                                                                                    string metaData = null,
                                                                                    string mimeType = null)
        {
            // Calls whose logInfo contains "from timer" are not logged, which keeps periodic
            // polling out of the log; a null logInfo is not logged either.
            if (logInfo != null && !logInfo.Contains("from timer", StringComparison.OrdinalIgnoreCase))
            {
                Logger.Log($"INFO: AmazonFling.executeTaskAsync({logInfo}):");
            }

            Object result = null;
            bool isTaskCompletedSuccessfully = false;
            IRemoteMediaPlayer remoteMediaPlayer = remoteMediaPlayerObject as IRemoteMediaPlayer;
            if (remoteMediaPlayer == null)
            {
                // When the argument is not a player, the player of CurrentCastDevice is used
                // instead.
                remoteMediaPlayer = getRemoteMediaPlayer(CurrentCastDevice) as IRemoteMediaPlayer;
            }

            if (remoteMediaPlayer != null)
            {
                IRemoteMediaPlayerAsyncFuture task = null;
                if (asyncMethodType == AsyncMethodType.Seek)
                {
                    // The seek position arrives in seconds and the SDK takes milliseconds, so 12.5
                    // becomes 12500 as an absolute position.
                    task = remoteMediaPlayer.Seek(CustomMediaPlayerPlayerSeekMode.Absolute,
                                                  (long)(seekPosition * 1000));
                }
                else if (asyncMethodType == AsyncMethodType.PlayPause)
                {
                    // isPlaying is the current state, so this toggles: a playing player is paused
                    // and a paused one is played.
                    IRemoteMediaPlayerAsyncFuture playPauseTask = isPlaying ? remoteMediaPlayer.Pause() : remoteMediaPlayer.Play();
                    task = playPauseTask;
                }
                else if (asyncMethodType == AsyncMethodType.Stop)
                {
                    // Any other endSessionType leaves task null, so the call returns (null, false)
                    // without contacting the player.
                    if (endSessionType == EndSessionType.EndButton)
                    {
                        task = remoteMediaPlayer.Stop();
                    }
                }
                else if (asyncMethodType == AsyncMethodType.Postion)
                {
                    // Position, Status, Duration and MediaInfo are properties that each return a
                    // new future; their raw results are later converted by
                    // getLongFromNumberResult, getPlayerState and the MediaPlayerInfo helpers.
                    task = remoteMediaPlayer.Position;
                }
                else if (asyncMethodType == AsyncMethodType.Status)
                {
                    task = remoteMediaPlayer.Status;
                }
                else if (asyncMethodType == AsyncMethodType.Duration)
                {
                    task = remoteMediaPlayer.Duration;
                }
                else if (asyncMethodType == AsyncMethodType.MediaInfo)
                {
                    task = remoteMediaPlayer.MediaInfo;
                }
                else if (asyncMethodType == AsyncMethodType.EndSession)
                {
                    task = remoteMediaPlayer.Stop();
                }
                else if (asyncMethodType == AsyncMethodType.SetMediaSourceToURL)
                {
                    // Media starts playing as soon as the source is set, and forceStop false
                    // passes no forced stop of the current media.
                    task = remoteMediaPlayer.SetMediaSource(url, metaData, /*playImmediately*/true, /*forceStop*/false);
                }
                else if (asyncMethodType == AsyncMethodType.IsMimeTypeSupported)
                {
                    task = remoteMediaPlayer.IsMimeTypeSupported(mimeType);
                }

                if (task != null)
                {
                    try
                    {
                        if (useTimeoutTimer)
                        {
                            // The timeout timer is started only on request, immediately before the
                            // await.
                            initTimeoutTimer();
                        }

                        result = await task.GetAsync(
                            timeoutSeconds,
                            TimeUnit.Seconds).ConfigureAwait(true);

                        // A cancelled future is reported as a failure with a null result even
                        // though GetAsync returned.
                        if (task.IsCancelled)
                        {
                            Logger.Log($"WARNING: AmazonFling.executeTaskAsync({logInfo}): The executed task is cancelled");
                            result = null;
                        }
                        else
                        {
                            isTaskCompletedSuccessfully = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed SetMediaSource is still reported as successful, with a null
                        // result; the error below is logged either way.
                        if (asyncMethodType == AsyncMethodType.SetMediaSourceToURL)
                        {
                            Logger.Log($"WARNING: AmazonFling.executeTaskAsync({logInfo}): " +
                                $"SetMediaSourceToURL failed. Ignore it.");

                            isTaskCompletedSuccessfully = true;
                        }

                        Logger.Log($"ERROR: AmazonFling.executeTaskAsync({logInfo}): {ex.Message}");
                    }

                    task = null;
                }
            }
            else
            {
                Logger.Log($"WARNING: AmazonFling.executeTaskAsync({logInfo}): Remote media player is null");
            }

            // result is null unless the future completed without cancellation.
            return new AsyncTaskResult(result, isTaskCompletedSuccessfully);
        }
        #endregion

        /// <summary>
        /// Maps the SDK MediaState to CastPlayerState: Playing and ReadyToPlay become Playing,
        /// Paused becomes Paused, PreparingMedia and Seeking map to themselves, and NoSource, Error
        /// and Finished become Idle. Only Finished sets videoFinished; a null or non-status object,
        /// and any other state, give Unknown.
        /// </summary>
        protected override CastPlayerState getPlayerState(object mediaStatusObject, out bool videoFinished)
        {
            videoFinished = false;

            MediaPlayerStatus mediaStatus = mediaStatusObject as MediaPlayerStatus;
            if (mediaStatus != null)
            {
                MediaPlayerStatus.MediaState mediaPlayerState = mediaStatus.State;

                if (mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.Playing ||
                    mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.ReadyToPlay)
                {
                    return CastPlayerState.Playing;
                }
                else if (mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.Paused)
                {
                    return CastPlayerState.Paused;
                }
                else if (mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.Finished)
                {
                    videoFinished = true;
                    return CastPlayerState.Idle;
                }
                else if (mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.NoSource ||
                         mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.Error)
                {
                    return CastPlayerState.Idle;
                }
                else if (mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.PreparingMedia)
                {
                    return CastPlayerState.Preparing;
                }
                else if (mediaPlayerState == Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState.Seeking)
                {
                    return CastPlayerState.Seeking;
                }
            }

            return CastPlayerState.Unknown;
        }

        /// <summary>
        /// Converts a millisecond Number result to whole seconds with integer division, so 90500
        /// becomes 90 and 999 becomes 0; anything that is not a Java Number, including null, gives
        /// -1.
        /// </summary>
        protected override long getLongFromNumberResult(object positionResult)
        {
            Java.Lang.Number positionNumber = positionResult as Java.Lang.Number;

            if (positionNumber != null)
            {
                return positionNumber.LongValue() / 1000;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Null or non-Boolean results count as false.
        /// </summary>
        protected override bool getBoolFromBooleanResult(object booleanResult)
        {
            Java.Lang.Boolean booleanObject = booleanResult as Java.Lang.Boolean;

            return booleanObject != null && booleanObject.BooleanValue();
        }

        protected override string getSourceFromMediaPlayerInfo(object mediaPlayerInfoObject, bool ignoreUrlQuery = false)
        {
            string source = (mediaPlayerInfoObject as MediaPlayerInfo)?.Source;

            if (source != null)
            {
                if (ignoreUrlQuery)
                {
                    try
                    {
                        var index = source.IndexOf(".mp4", StringComparison.OrdinalIgnoreCase);
                        if (index >= 0)
                        {
                            return source.Substring(0, index + ".mp4".Length);
                        }
                    }
                    catch
                    {
                    }
                }

                return source;
            }

            return string.Empty;
        }

        /// <summary>
        /// A non-MediaPlayerInfo object gives an empty string; otherwise Metadata is returned
        /// exactly as the SDK holds it.
        /// </summary>
        protected override string getMetaDataFromMediaPlayerInfo(object mediaPlayerInfoObject)
        {
            MediaPlayerInfo mediaPlayerInfo = mediaPlayerInfoObject as MediaPlayerInfo;
            if (mediaPlayerInfo != null)
            {
                return mediaPlayerInfo.Metadata;
            }

            return string.Empty;
        }

        /// <summary>
        ///Listener to get notifications about found install services.
        ///
        /// This listener handles the possibility that the InstallDiscoveryController may end up in a
        /// "discovery failure" state.  This can occur if the InstallDiscoveryController has
        /// experienced too many errors and stops itself.  This is semi-rare, but possible.
        /// 
        /// You can check for this state using the onDiscoveryFailure method and take action if you desire.
        /// whether you take action or not, you should not attempt to use the remote install service after the onDiscoveryFailure
        /// callback is called.  If you feel it is important for your application to work around this, you
        /// may build your own watchdog mechanism to call InstallDiscoveryController.stop and start()
        /// to create a new controller.
        /// </summary>
        class CustomInstallListener : Java.Lang.Object, InstallDiscoveryController.IInstallDiscoveryListener
        {
            /// <summary>
            /// Back reference used only to forward discovery callbacks to the owning instance.
            /// </summary>
            private AmazonFling amazonFling;

            public CustomInstallListener(AmazonFling amazonFling)
            {
                this.amazonFling = amazonFling;
            }

            /// <summary>
            /// SDK callbacks are queued with BeginInvokeOnMainThread, so the base handler runs
            /// later on the main thread, after this callback has returned.
            /// </summary>
            public void InstallServiceDiscovered(IRemoteInstallService remoteInstallService)
            {
                //make sure to jump over to Xamarin.Forms.Device thread so that all comms are in that thread context.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    amazonFling.installServiceDiscovered(remoteInstallService);
                });
            }

            public void InstallServiceLost(IRemoteInstallService remoteInstallService)
            {
                //make sure to jump over to Xamarin.Forms.Device thread so that all comms are in that thread context.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    amazonFling.installServiceLost(remoteInstallService);
                });
            }

            public void DiscoveryFailure()
            {
                //You should not attempt to install by MAC address after this callback

                //you could take extra action here based on your watchdog timer mechanism
                //and call start/stop on the InstallDiscoveryController
            }
        }

        /// <summary>
        ///Listener to get notifications about states with DiscoveryController.
        ///
        /// This listener handles the possibility that the DiscoveryController may end up in a
        /// "discovery failure" state.  This can occur if the DiscoveryController has experienced too
        /// many errors and stops itself.  This is semi-rare, but possible.
        /// 
        /// You can check for this state using the onDiscoveryFailure method and take action if you desire.
        /// whether you take action or not, you should not attempt to use the remote player after the onDiscoveryFailure
        /// callback is called.  If you feel it is important for your application to work around this, you
        /// may build your own watchdog mechanism to call DiscoveryController.stop and start()
        /// to create a new controller.
        /// </summary>
        class CustomDiscoveryListener : Object, DiscoveryController.IDiscoveryListener
        {
            /// <summary>
            /// Back reference used only to forward player discovery callbacks to the owning
            /// instance.
            /// </summary>
            private AmazonFling amazonFling;

            public CustomDiscoveryListener(AmazonFling amazonFling)
            {
                this.amazonFling = amazonFling;
            }

            /// <summary>
            /// Constructor used by the Xamarin.Android runtime to wrap an existing Java instance
            /// from a JNI handle.
            /// </summary>
            public CustomDiscoveryListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
            {
            }

            public void DiscoveryFailure()
            {
                //You should not attempt to read state or send commands to any players after this callback

                //you could take extra action here based on your watchdog timer mechanism
                //and call start/stop on the DiscoveryController
            }

            /// <summary>
            /// The found player is passed on unchanged; the base class decides whether to list it,
            /// on the main thread.
            /// </summary>
            public void PlayerDiscovered(IRemoteMediaPlayer remoteMediaPlayer)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    amazonFling.playerDiscovered(remoteMediaPlayer);
                });
            }

            /// <summary>
            /// Loss is queued on the main thread like discovery, so discovery and loss of one
            /// player reach the base class in the order they were posted.
            /// </summary>
            public void PlayerLost(IRemoteMediaPlayer remoteMediaPlayer)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    amazonFling.playerLost(remoteMediaPlayer);
                });
            }
        }
    }
}
