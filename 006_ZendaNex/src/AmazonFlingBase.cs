using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Shared casting logic for Fling devices. Platform subclasses supply discovery, the native
    /// calls behind executeTaskAsync, and conversions of native results.
    /// </summary>
    public abstract class AmazonFlingBase : IAmazonFling, IDisposable
    {
        protected const string renraDexReceiverServiceId = "com.playonrecorder.cloudcast.playonmediaplayer";
        protected const string buildInReceiverPackageName = "com.amazon.awvflingreceiver";
        protected const string renraDexReceiverPackageName = "com.playonrecorder.cloudcast";
        protected const string renraDexReceiverASIN = "RECEIVER_ASIN_PLACEHOLDER";

        private readonly IDeviceInfo deviceInfoService;
        private readonly IUserAgent userAgentService;
        private readonly ICastUIService castUIService;

        private const string appName = "ZendaNex";
        /// <summary>
        /// Seconds; multiplied by 1000 when the timer is created.
        /// </summary>
        private const int timerTimeout = 40; //seconds
        private const int bufferingTimeout = 30; //seconds

        private CastItem itemToCast;
        private CastItem currentItem;
        private bool showMediaControls;
        private bool isFromGlobalCast;

        private System.Threading.Timer timeoutTimer;
        private System.Threading.Timer statusTimer;

        private bool isSearchStopped;

        private Dictionary<CastDevice, object> castDevices = new Dictionary<CastDevice, object>();
        private Dictionary<string, object> remoteMediaPlayers = new Dictionary<string, object>();

        protected bool HandleRemoteInstall { get; private set; } = true;
        protected bool UseBuildInReceiver { get; private set; }
        protected bool HandleAdSkipLocally { get; private set; }


        public AmazonFlingBase(IDeviceInfo deviceInfoService, IUserAgent userAgentService, ICastUIService castUIService)
        {
            this.deviceInfoService = deviceInfoService;
            this.userAgentService = userAgentService;
            this.castUIService = castUIService;
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (timeoutTimer != null)
                {
                    timeoutTimer.Dispose();
                    timeoutTimer = null;
                }

                if (statusTimer != null)
                {
                    statusTimer.Dispose();
                    statusTimer = null;
                }

                castDevices?.Clear();
                remoteMediaPlayers?.Clear();
            }
        }

        #endregion

        #region IAmazonFling

        #region Events

        public event EventHandler CreatingCastSession;
        public event Action<object, EndSessionType, CastDevice> CastSessionEnded;
        public event EventHandler<SessionCreatedEventArgs> CastSessionCreated;
        public event EventHandler<int> AvailableCastDevicesChanged;
        public event EventHandler<CastStatus> StatusChanged;
        public event EventHandler VideoEnded;
        public event EventHandler TimerCallback;
        public event EventHandler CurrentCastItemChanged;
        public event Action<object, CastItem, CastDevice> StartCastItem;
        public event EventHandler<IDevice> DeviceFound;
        public event EventHandler<IDevice> DeviceLost;

        #endregion

        #region Properties

        public bool IsSessionConnected { get; protected set; }

        public CastDevice CurrentCastDevice { get; protected set; }

        public CastItem CurrentCastItem
        {
            get => currentItem;
            protected set
            {
                // The change event fires only when a different instance is assigned. Changing
                // fields of the current item does not raise it.
                if (ReferenceEquals(currentItem, value))
                {
                    return;
                }

                currentItem = value;
                raiseCurrentCastItemChanged();
            }
        }

        /// <summary>
        /// In remote-install mode this counts install services, so a device can be castable before
        /// its player is discovered.
        /// </summary>
        public bool CanCast => (castDevices != null && castDevices.Count > 0);

        /// <summary>
        /// Lowest receiver version accepted by checkIsReceiverInstalledAsync; anything older
        /// triggers an install.
        /// </summary>
        public string MinFireTVAppVersion => "1.0.5.31171";

        #endregion

        #region Methods

        public abstract void Init();

        public abstract void Term();

        public async Task CreateSessionAsync(CastDevice castDevice)
        {
            Logger.Log($"INFO: AmazonFlingBase.CreateSessionAsync: Device FriendlyName={castDevice?.FriendlyName}, itemToCast={itemToCast?.Title}");
            // Stays false until raiseCastSessionCreatedAsync(true) runs.
            IsSessionConnected = false;

            raiseCastSessionCreating();

            var remoteMediaPlayer = getRemoteMediaPlayer(castDevice);
            var remoteInstallService = getRemoteInstallService(castDevice);
            if (remoteMediaPlayer == null && remoteInstallService == null)
            {
                Logger.Log("WARNING: AmazonFlingBase.CreateSessionAsync: Cannot find remote media player");
                await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                return;
            }

            CurrentCastDevice = castDevice;

            await playMediaOnDeviceAsync(itemToCast, remoteMediaPlayer, remoteInstallService).ConfigureAwait(true);
        }

        public async Task<bool> CastMediaItemAsync(CastItem castItem)
        {
            Logger.Log($"INFO: AmazonFlingBase.CastMediaItemAsync: title={castItem?.Title}, IsSessionConnected={IsSessionConnected}");
            // Not connected yet: the item is stored for CreateSessionAsync to play once a device
            // is chosen, and false tells the caller nothing was cast.
            if (!IsSessionConnected)
            {
                itemToCast = castItem;
                return false;
            }

            // A null item re-runs session creation on the current device with whatever itemToCast
            // holds.
            if (castItem == null)
            {
                await CreateSessionAsync(CurrentCastDevice).ConfigureAwait(true);
            }
            else
            {
                raiseCastSessionCreating();

                var remoteMediaPlayer = getRemoteMediaPlayer(CurrentCastDevice);
                var remoteInstallService = getRemoteInstallService(CurrentCastDevice);
                if (remoteMediaPlayer == null && remoteInstallService == null)
                {
                    Logger.Log("WARNING: AmazonFlingBase.CastMediaItemAsync: Cannot find remote media player");
                    await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                    return true;
                }

                await playMediaOnDeviceAsync(castItem, remoteMediaPlayer, remoteInstallService).ConfigureAwait(true);
            }

            return true;
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the device map.
        /// </summary>
        public List<CastDevice> GetCastDevices()
        {
            var keys = new List<CastDevice>();

            foreach (var key in castDevices.Keys)
            {
                keys.Add(key);
            }

            return keys;
        }

        public async Task EndSessionAsync(EndSessionType type)
        {
            // Only StopCasting sends EndSession to the receiver; Disconnect leaves it playing. In
            // both cases the position is still read and saved as the bookmark.
            if (type == EndSessionType.StopCasting && CurrentCastDevice != null)
            {
                await executeTaskAsync(
                        null,
                        AsyncMethodType.EndSession,
                        "EndSession.EndSessionAsync",
                        endSessionType: type).ConfigureAwait(true);
            }

            var currentCastItem = CurrentCastItem;
            try
            {
                if (currentCastItem == null)
                {
                    Logger.Log("WARNING: AmazonFlingBase.EndSessionAsync: 'CurrentCastItem' is null");
                    return;
                }

                var positionResult = await executeTaskAsync(
                        null,
                        AsyncMethodType.Postion,
                        "EndSessionAsync.Postion").ConfigureAwait(true);

                if (!positionResult.Completed)
                {
                    Logger.Log("WARNING: AmazonFlingBase.EndSessionAsync: positionResult is not completed");
                    return;
                }

                long position = getLongFromNumberResult(positionResult.Result);
                if (position < 0)
                {
                    Logger.Log("WARNING: AmazonFlingBase.EndSessionAsync: position is < 0");
                    return;
                }

                currentCastItem.BookmarkTime = position;
                raiseVideoEnded();
            }
            finally
            {
                raiseCastSessionEnded(type == EndSessionType.StopCasting, type);
            }
        }

        public async Task<bool> SeekAsync(double pos)
        {
            var seekResult = await executeTaskAsync(null,
                                        AsyncMethodType.Seek,
                                        "SeekAsync.Seek",
                                        timeoutSeconds: 10,
                                        seekPosition: pos).ConfigureAwait(true);

            if (!seekResult.Completed)
            {
                Logger.Log("WARNING: AmazonFlingBase.SeekAsync: Seek task is not completed");
                return false;
            }

            // Waits 200 ms so the status poll reflects the command just sent.
            await Task.Delay(200).ConfigureAwait(true);
            await refreshStatusAsync("SeekAsync").ConfigureAwait(true);
            return true;
        }

        public async Task<bool> PlayPauseAsync(bool isPlaying)
        {
            var playPauseResult = await executeTaskAsync(null,
                                        AsyncMethodType.PlayPause,
                                        "PlayPauseAsync.PlayPause",
                                        timeoutSeconds: 10,
                                        isPlaying: isPlaying).ConfigureAwait(true);

            if (!playPauseResult.Completed)
            {
                Logger.Log("WARNING: AmazonFlingBase.PlayPauseAsync: PlayPause task is not completed");
                return false;
            }

            await Task.Delay(200).ConfigureAwait(true);
            await refreshStatusAsync("PlayPauseAsync").ConfigureAwait(true);
            return true;
        }

        public void UpdateDevices()
        {
            Logger.Log("INFO: AmazonFlingBase.UpdateDevices");
            stopSearch();

            castDevices?.Clear();
            remoteMediaPlayers?.Clear();

            // Maps are emptied before searching restarts, so devices are rebuilt only from fresh
            // discovery events. The restart is deferred 100 ms on the main thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(100).ConfigureAwait(true);
                startSearch();
            });
        }

        public void EnterForeground()
        {
            Logger.Log($"INFO: AmazonFlingBase.EnterForeground: isSearchStopped={isSearchStopped}");

            // Restarts the search only if EnterBackground stopped it.
            if (isSearchStopped)
            {
                isSearchStopped = false;
                startSearch();
            }
        }

        public void EnterBackground()
        {
            isSearchStopped = true;
            stopSearch();
        }

        #endregion

        #endregion

        #region IAmazonFling Internal methods

        protected enum AsyncMethodType
        {
            Seek,
            PlayPause,
            EndSession,
            Postion,
            Status,
            Duration,
            MediaInfo,
            Stop,
            SetMediaSourceToURL,
            IsMimeTypeSupported
        }

        protected class AsyncTaskResult
        {
            public object Result { get; protected set; }
            public bool Completed { get; protected set; }

            public AsyncTaskResult(object result, bool completed)
            {
                Result = result;
                Completed = completed;
            }
        }

        protected abstract Task<AsyncTaskResult> executeTaskAsync(
            object remoteMediaPlayer,
            AsyncMethodType asyncMethodType,
            string logInfo,
            bool useTimeoutTimer = false,
            int timeoutSeconds = 20,
            double seekPosition = -1,
            bool isPlaying = false,
            EndSessionType endSessionType = EndSessionType.Disconnect,
            string url = "",
            string metaData = "",
            string mimeType = "");

        protected abstract Task<string> isReceiverInstalledAsync(string packageName, object remoteInstallService, int timeoutSeconds);
        protected abstract Task<bool> installReceiverAsync(string asin, object remoteInstallService, int timeoutSeconds);

        protected abstract string getDeviceUI(object remoteDevice);
        protected abstract string getDeviceName(object remoteDevice);
        protected abstract long getLongFromNumberResult(object positionResult);
        protected abstract bool getBoolFromBooleanResult(object booleanResult);
        protected abstract CastPlayerState getPlayerState(object mediaStatusObject, out bool videoFinished);
        protected abstract string getSourceFromMediaPlayerInfo(object mediaPlayerInfo, bool ignoreUrlQuery = false);
        protected abstract string getMetaDataFromMediaPlayerInfo(object mediaPlayerInfo);
        protected abstract void startSearch();
        protected abstract void stopSearch();

        protected object getRemoteMediaPlayer(CastDevice castDevice)
        {
            if (castDevice == null)
            {
                return null;
            }

            // Two lookup modes. With remote install, castDevices maps a device to its install
            // service and players are kept apart, keyed by the device's UI string, which is also
            // the device ID. Without it, castDevices maps a device straight to its player.
            if (HandleRemoteInstall)
            {
                // handle remote keys
                var key = castDevice.ID;

                if (!string.IsNullOrEmpty(key))
                {
                    remoteMediaPlayers.TryGetValue(key, out var remoteMediaPlayer);
                    return remoteMediaPlayer;
                }
            }
            else
            {
                // handle castDevices keys
                castDevices.TryGetValue(castDevice, out var remoteMediaPlayer);
                return remoteMediaPlayer;
            }

            return null;
        }

        protected object getRemoteInstallService(CastDevice castDevice)
        {
            if (!HandleRemoteInstall || castDevice == null)
            {
                return null;
            }

            // handle castDevices keys
            castDevices.TryGetValue(castDevice, out var remoteMediaPlayer);
            return remoteMediaPlayer;
        }

        protected void resetSession(bool stopTimer)
        {
            Logger.Log($"INFO: AmazonFlingBase.resetSession: stopTimer='{ stopTimer}'");

            if (stopTimer)
            {
                disposeStatusTimer();
                resetChapters();
                CurrentCastDevice = null;
            }

            // -1 marks duration and position as unknown until the receiver reports them.
            videoDuration = -1;
            cachedPosition = -1;

            disposeTimeoutTimer();

            bookmarkStopwatch.Reset();
            // Cleared so a later status poll does not run the first-playback setup for a session
            // that was reset.
            showMediaControls = false;
            isFromGlobalCast = false;
            IsSessionConnected = false;
            itemToCast = null;
            CurrentCastItem = null;
        }

        protected void installServiceDiscovered(object installService)
        {
            Logger.Log("INFO: AmazonFlingBase.installServiceDiscovered");

            if (installService == null)
            {
                return;
            }

            var amazonFlingDevice = new AmazonFlingDevice(getDeviceName(installService), getDeviceUI(installService));

            // Add throws on an existing key, so the old entry is removed first. The value and the
            // key instance are both replaced.
            castDevices.Remove(amazonFlingDevice);
            castDevices.Add(amazonFlingDevice, installService);

            raiseDeviceFound(amazonFlingDevice);

            // Rebinds the current device to the fresh instance with the same ID.
            if (CurrentCastDevice?.ID != null && CurrentCastDevice.ID.Equals(amazonFlingDevice.ID, StringComparison.Ordinal))
            {
                CurrentCastDevice = amazonFlingDevice;
            }
        }

        protected void installServiceLost(object installService)
        {
            Logger.Log("INFO: AmazonFlingBase.installServiceLost");
            removeDeviceByAmazonNativeObject(installService);
        }

        protected void playerDiscovered(object remoteMediaPlayer)
        {
            Logger.Log("INFO: AmazonFlingBase.playerDiscovered");

            if (remoteMediaPlayer == null)
            {
                return;
            }

            if (HandleRemoteInstall)
            {
                // A player without a UI key cannot be matched to a device and is ignored.
                var key = getDeviceUI(remoteMediaPlayer);

                if (string.IsNullOrEmpty(key))
                {
                    return;
                }

                remoteMediaPlayers.Remove(key);
                remoteMediaPlayers.Add(key, remoteMediaPlayer);
            }
            else
            {
                var amazonFlingDevice = new AmazonFlingDevice(getDeviceName(remoteMediaPlayer), getDeviceUI(remoteMediaPlayer));

                castDevices.Remove(amazonFlingDevice);
                castDevices.Add(amazonFlingDevice, remoteMediaPlayer);

                raiseDeviceFound(amazonFlingDevice);

                if (CurrentCastDevice?.ID != null && CurrentCastDevice.ID.Equals(amazonFlingDevice.ID, StringComparison.Ordinal))
                {
                    CurrentCastDevice = amazonFlingDevice;
                }
            }
        }

        protected void playerLost(object remoteMediaPlayer)
        {
            Logger.Log("INFO: AmazonFlingBase.playerLost");

            var key = getDeviceUI(remoteMediaPlayer);

            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            // In remote-install mode only the player is dropped. The device stays listed through
            // its install service until that is lost.
            if (HandleRemoteInstall)
            {
                remoteMediaPlayers.Remove(key);
            }
            else
            {
                removeDeviceByAmazonNativeObject(remoteMediaPlayer);
            }
        }

        #endregion

        #region Timeout Timer

        private void disposeTimeoutTimer()
        {
            if (timeoutTimer != null)
            {
                timeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);
                timeoutTimer.Dispose();
                timeoutTimer = null;
            }
        }

        protected void initTimeoutTimer()
        {
            disposeTimeoutTimer();

            // One-shot 40 s timer. If it has not been disposed by then, which a successful session
            // creation does, it reports creation as failed.
            timeoutTimer = new System.Threading.Timer(_ =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    Logger.Log($"WARNING: AmazonFlingBase.initTimeoutTimer: Video did not start for {timerTimeout} seconds, so raise cast session created (false) event manually");

                    try
                    {
                        await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log($"ERROR: AmazonFlingBase.initTimeoutTimer: {ex.Message}");
                    }
                });
            }, null, timerTimeout * 1000, Timeout.Infinite);
        }

        #endregion

        #region Status Timer

        private void disposeStatusTimer()
        {
            if (statusTimer != null)
            {
                statusTimer.Change(Timeout.Infinite, Timeout.Infinite);
                statusTimer.Dispose();
                statusTimer = null;
            }
        }

        /// <summary>
        /// dueTime and the periods are in milliseconds. The shorter showMediaControls period
        /// applies while waiting for the first playing status.
        /// </summary>
        protected void startStatusTimer(int dueTime, int period, int showMediaControlsPeriod = 1500)
        {
            disposeStatusTimer();

            var fixedPeriod = (showMediaControls ? showMediaControlsPeriod : period);

            statusTimer = new System.Threading.Timer(_ =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        // A callback queued before the timer was disposed finds statusTimer null
                        // and skips the refresh.
                        if (statusTimer != null)
                        {
                            await refreshStatusAsync("from timer").ConfigureAwait(true);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log($"ERROR: AmazonFlingBase.startStatusTimer: {ex.Message}");
                    }
                    finally
                    {
                        // The timer is one-shot and re-armed only after a refresh finishes, so
                        // polls never overlap. The period is chosen again each time: 1500 ms while
                        // waiting for first playback, otherwise the normal period.
                        fixedPeriod = showMediaControls ? showMediaControlsPeriod : period;
                        statusTimer?.Change(fixedPeriod, Timeout.Infinite);
                    }
                });
            }, null, dueTime, Timeout.Infinite);
        }

        #endregion

        #region Media Player

        long videoDuration = -1;
        long cachedPosition = -1;
        Stopwatch bookmarkStopwatch = new Stopwatch();

        private async Task refreshStatusAsync(string logInfo, bool usetTimeoutTimer = false)
        {
            try
            {
                //if first Status failed, make 2 retries, before declaring that cast session was lost.
                AsyncTaskResult statusResult = new AsyncTaskResult(null, false);
                bool retry = true;
                // Makes up to three Status attempts, stopping at the first that completes. Only
                // when all three fail is the device dropped from the list and the session ended.
                for (int retryIndex = 0; retryIndex < 3 && retry; retryIndex++)
                {
                    statusResult = await executeTaskAsync(
                            null,
                            AsyncMethodType.Status,
                            $"refreshStatusAsync.Status({logInfo})",
                            useTimeoutTimer: usetTimeoutTimer,
                            timeoutSeconds: 8).ConfigureAwait(true);

                    retry = (statusResult == null || !statusResult.Completed);
                }

                if (!statusResult.Completed)
                {
                    if (CurrentCastDevice != null)
                    {
                        // The device-lost event is raised only if the device was still in the
                        // list.
                        if (castDevices.Remove(CurrentCastDevice))
                        {
                            raiseDeviceLost(CurrentCastDevice);
                        }
                        else
                        {
                            Logger.Log("WARNING: AmazonFlingBase.refreshStatusAsync: Cannot remove the device");
                        }
                    }

                    raiseCastSessionEnded(true);
                    return;
                }

                var positionResult = await executeTaskAsync(
                        null,
                        AsyncMethodType.Postion,
                        $"refreshStatusAsync.Postion({logInfo})",
                        useTimeoutTimer: usetTimeoutTimer).ConfigureAwait(true);

                if (!positionResult.Completed)
                {
                    Logger.Log("WARNING: AmazonFlingBase.refreshStatusAsync: Get position task is not completed");
                    return;
                }

                var mediaStatus = statusResult.Result;
                if (mediaStatus == null)
                {
                    Logger.Log("WARNING: AmazonFlingBase.refreshStatusAsync: 'status' or 'positionNumber' result is null");
                    return;
                }

                long position = getLongFromNumberResult(positionResult.Result);
                if (position < 0)
                {
                    Logger.Log("WARNING: AmazonFlingBase.refreshStatusAsync: 'position' is < 0");
                    return;
                }

                await positionChangedToAsync(mediaStatus, position).ConfigureAwait(true);
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: AmazonFlingBase.refreshStatusAsync: {e.Message}");
            }
        }

        private string urlToSource(string url)
        {
            return WebUtility.UrlEncode(url);
        }

        private string sourceToUrl(string source)
        {
            return WebUtility.UrlDecode(source);
        }

        [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
        internal sealed class FlingMediaMetadata
        {
            public string title { get; set; }
            public string poster { get; set; }
            public string type { get; set; }
            public string description { get; set; }
            public Track[] tracks { get; set; }
            public bool noreplay { get; set; }
            public JToken custom { get; set; }

            internal sealed class Track
            {
                public string src { get; set; }
                public string kind { get; set; }
                public string srclang { get; set; }
                public string label { get; set; }
            }
        }

        internal sealed class FlingMediaMetadataCustom
        {
            public string id { get; set; }
            public string channelID { get; set; }
            public string channelName { get; set; }
            public string browsePath { get; set; }
            public string appName { get; set; }
            public bool isLocal { get; set; }
            public bool isHome { get; set; }
            public string thumbnailUrl { get; set; }
            public bool adSkip { get; set; }
            public bool handleAdSkip { get; set; }
            public string seriesTitle { get; set; }
            public string chaptersXmlUrl { get; set; }
            public string chaptersData { get; set; }
            public long customDuration { get; set; }
            public double startPosition { get; set; }
        }

        private string buildMetadataJson(CastItem castItem)
        {
            var fMetadata = new FlingMediaMetadata
            {
                title = castItem.Title,
                type = "video/*",
                description = castItem.Description,
                tracks = castItem.Subtitles?.Where(x => x.Lang != Subtitle.SubtitleLangAuto && x.Lang != Subtitle.SubtitleLangOff).Select(x => new FlingMediaMetadata.Track
                {
                    src = urlToSource(x.Url),
                    kind = "subtitles",
                    srclang = x.Lang,
                    label = deviceInfoService.GetLangDisplayName(x.Lang) + " captions"
                }).ToArray(),
                noreplay = true
            };

            var fMetadataCustom = new FlingMediaMetadataCustom
            {
                id = castItem.Id,
                channelID = castItem.ChannelID,
                channelName = castItem.ChannelName,
                browsePath = castItem.BrowsePath,
                appName = appName,
                isLocal = castItem.IsLocal,
                isHome = castItem.IsHome,
                thumbnailUrl = castItem.thumbnail_url,
                adSkip = castItem.AdSkipperEnabled,
                handleAdSkip = !HandleAdSkipLocally,
                seriesTitle = castItem.Series,
                chaptersXmlUrl = castItem.chapters_url,
                chaptersData = castItem.ChaptersData,
                customDuration = castItem.Duration,
                startPosition = castItem.BookmarkTime
            };

            // App fields travel nested under custom; appName is what later identifies media this
            // app cast.
            fMetadata.custom = JToken.FromObject(fMetadataCustom);

            return JsonConvert.SerializeObject(fMetadata, new JsonSerializerSettings
            {
                ContractResolver = IgnoreEmptyEnumerableResolver.Instance
            });
        }

        private CastDevice getDeviceByAmazonNativeObject(object nativeObject)
        {
            if (castDevices.Keys == null)
            {
                return null;
            }

            foreach (var castDevice in castDevices.Keys)
            {
                if (castDevice.ID.Equals(getDeviceUI(nativeObject), StringComparison.Ordinal))
                {
                    return castDevice;
                }
            }

            return null;
        }

        private void removeDeviceByAmazonNativeObject(object nativeObject)
        {
            var castDevice = getDeviceByAmazonNativeObject(nativeObject);

            if (castDevice == null)
            {
                return;
            }

            if (!castDevices.Remove(castDevice))
            {
                Logger.Log("WARNING: AmazonFlingBase.removeDeviceByRemoteInstallService: Cannot remove the device");
                return;
            }

            raiseDeviceLost(castDevice);
        }

        #endregion

        #region Error Session / Session

        protected void raiseCastSessionCreating()
        {
            CreatingCastSession?.Invoke(this, EventArgs.Empty);
        }

        private void raiseStartCastItem(CastItem castItem, CastDevice castDevice)
        {
            StartCastItem?.Invoke(this, castItem, castDevice);
        }

        protected async Task raiseCastSessionCreatedAsync(bool success, string message = null, string errorCaption = null)
        {
            // Success also disposes the timeout timer, so it can no longer report a late failure.
            if (success)
            {
                disposeTimeoutTimer();
                IsSessionConnected = true;
            }
            else
            {
                // Any failure fully resets the session, including the status timer, chapters and
                // current device.
                resetSession(true);

                if (IsSessionConnected)
                {
                    Logger.Log("WARNING: AmazonFlingBase.raiseCastSessionCreatedAsync: Disconnect from current cast session");
                    await EndSessionAsync(EndSessionType.Disconnect).ConfigureAwait(true);
                }
            }

            CastSessionCreated?.Invoke(this, new SessionCreatedEventArgs(success, message)
            {
                ErrorCaption = errorCaption
            });
        }

        protected void raiseCurrentCastItemChanged()
        {
            CurrentCastItemChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void raiseVideoEnded()
        {
            VideoEnded?.Invoke(this, EventArgs.Empty);
        }

        protected void raiseTimerCallback()
        {
            TimerCallback?.Invoke(this, EventArgs.Empty);
        }

        protected void raiseCastSessionEnded(bool removeStatusListener, EndSessionType endSessionType = EndSessionType.Disconnect)
        {
            var castItem = CurrentCastItem;
            var castDevice = CurrentCastDevice;
            // When the item has ad skipping on and chapters are loaded, a plain Disconnect passes
            // false here, so the status timer and chapter list survive the reset. Every other
            // case, and any caller asking to remove the status listener, passes true and stops
            // polling.
            resetSession(removeStatusListener || (castItem == null || !castItem.AdSkipperEnabled || !(Chapters.Count > 0)));
            CastSessionEnded?.Invoke(this, endSessionType, castDevice);
        }

        #endregion

        #region Status

        protected void raiseMediaStatusChanged(double position, double duration, CastPlayerState playerState)
        {
            StatusChanged?.Invoke(this, new CastStatus(position, duration, playerState));
        }

        #endregion

        #region Devices

        protected void raiseAvailableCastDevicesChanged()
        {
            AvailableCastDevicesChanged?.Invoke(this, castDevices == null ? 0 : castDevices.Count);
        }

        protected void raiseDeviceLost(CastDevice castDevice)
        {
            Logger.Log($"INFO: AmazonFlingBase.raiseDeviceLost: {castDevice.ID}, Name={castDevice.FriendlyName}");
            DeviceLost?.Invoke(this, castDevice);
            raiseAvailableCastDevicesChanged();
        }

        protected void raiseDeviceFound(IDevice castDevice)
        {
            Logger.Log($"INFO: AmazonFlingBase.raiseDeviceLost: {castDevice.ID}, Name={castDevice.FriendlyName}");
            DeviceFound?.Invoke(this, castDevice);
            raiseAvailableCastDevicesChanged();
        }

        #endregion

        #region Base

        private async Task playMediaOnDeviceAsync(CastItem castItem, object remoteMediaPlayer, object remoteInstallService)
        {
            Logger.Log("INFO: AmazonFlingBase.playMediaOnDeviceAsync");
            showMediaControls = false;
            isFromGlobalCast = false;
            videoDuration = -1;
            cachedPosition = -1;

            resetChapters();

            bookmarkStopwatch.Reset();

            disposeTimeoutTimer();
            disposeStatusTimer();

            if (HandleRemoteInstall && !UseBuildInReceiver)
            {
                if (!await checkIsReceiverInstalledAsync(remoteInstallService).ConfigureAwait(true))
                {
                    // Starts the install but still ends this attempt as failed, with the
                    // install-required message. The install result is not checked; the user casts
                    // again after it completes.
                    await installReceiverAsync(renraDexReceiverASIN, remoteInstallService, bufferingTimeout).ConfigureAwait(true);
                    await raiseCastSessionCreatedAsync(false, StringResources.CastInstallRequiredErrorMessage, StringResources.CastInstallRequiredErrorTitle).ConfigureAwait(true);
                    return;
                }
            }

            if (remoteMediaPlayer == null)
            {
                Logger.Log("WARNING: AmazonFlingBase.playMediaOnDeviceAsync: remoteMediaPlayer is null");
                await raiseCastSessionCreatedAsync(false, StringResources.CastGenericErrorMessage).ConfigureAwait(true);
                return;
            }

            if (castItem != null && string.IsNullOrWhiteSpace(castItem.Id))
            {
                Logger.Log("WARNING: AmazonFlingBase.playMediaOnDeviceAsync: castItem is not null but Id is missing");
                await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                return;
            }

            // No item to play: this attaches to whatever the receiver is doing. Idle or another
            // app's media still counts as a created session.
            if (castItem == null)
            {
                bool sessionCreated = false;
                string errorMessage = string.Empty;

                var statusResult = await executeTaskAsync(
                        remoteMediaPlayer,
                        AsyncMethodType.Status,
                        "playMediaOnDeviceAsync.Status",
                        useTimeoutTimer: true,
                        timeoutSeconds: bufferingTimeout).ConfigureAwait(true);

                if (!statusResult.Completed)
                {
                    errorMessage = "ERROR: AmazonFlingBase.playMediaOnDeviceAsync: Failed to get initial player status";
                }
                else
                {
                    var playerState = getPlayerState(statusResult.Result, out bool videoFinished);
                    if (playerState == CastPlayerState.Idle)
                    {
                        CurrentCastItem = null;
                        sessionCreated = true;
                        errorMessage = "INFO: AmazonFlingBase.playMediaOnDeviceAsync: Player is in idle state";
                    }
                    else
                    {
                        var remoteMediaPlayerInfoResult = await executeTaskAsync(
                                remoteMediaPlayer,
                                AsyncMethodType.MediaInfo,
                                "playMediaOnDeviceAsync.MediaInfo",
                                useTimeoutTimer: true,
                                timeoutSeconds: bufferingTimeout).ConfigureAwait(true);

                        if (!remoteMediaPlayerInfoResult.Completed)
                        {
                            errorMessage = "ERROR: AmazonFlingBase.playMediaOnDeviceAsync: Failed to get player media info";
                        }
                        else if (string.IsNullOrWhiteSpace(getSourceFromMediaPlayerInfo(remoteMediaPlayerInfoResult.Result)))
                        {
                            errorMessage = "ERROR: AmazonFlingBase.playMediaOnDeviceAsync: getSourceFromMediaPlayerInfo is empty";
                        }
                        else
                        {
                            var metadataJson = getMetaDataFromMediaPlayerInfo(remoteMediaPlayerInfoResult.Result);
                            var fMetadata = JsonConvert.DeserializeObject<FlingMediaMetadata>(metadataJson);

                            if (fMetadata == null)
                            {
                                errorMessage = "ERROR: AmazonFlingBase.playMediaOnDeviceAsync: metadata is empty";
                            }
                            else
                            {
                                var fMetadataCustom = fMetadata.custom?.ToObject<FlingMediaMetadataCustom>();
                                // Adopts the receiver's item only when it was cast by this app and
                                // differs from the one held locally; anything else counts as a
                                // connected session with nothing to control.
                                if (fMetadataCustom != null && fMetadataCustom.appName == appName &&
                                    !string.IsNullOrWhiteSpace(fMetadataCustom.id) &&
                                    !fMetadataCustom.id.Equals(CurrentCastItem?.Id, StringComparison.Ordinal)) //it means that current player page has invoked this method, but does not know that the same media has started on remote receiver
                                {
                                    // These fields mirror what buildMetadataJson writes; a field
                                    // added there must be read back here too. customDuration was
                                    // divided before it was sent, so it is not divided again on
                                    // this path, which never reaches the division step.
                                    var ci = new CastItem
                                    {
                                        Id = fMetadataCustom.id,
                                        ChannelID = fMetadataCustom.channelID,
                                        ChannelName = fMetadataCustom.channelName,
                                        BrowsePath = fMetadataCustom.browsePath,
                                        Title = fMetadata.title,
                                        Description = fMetadata.description,
                                        thumbnail_url = fMetadataCustom.thumbnailUrl,
                                        Series = fMetadataCustom.seriesTitle,
                                        chapters_url = fMetadataCustom.chaptersXmlUrl,
                                        ChaptersData = fMetadataCustom.chaptersData,
                                        Duration = fMetadataCustom.customDuration,
                                        BookmarkTime = fMetadataCustom.startPosition,
                                        IsLocal = fMetadataCustom.isLocal,
                                        IsHome = fMetadataCustom.isHome,
                                        AdSkipperEnabled = fMetadataCustom.adSkip
                                    };

                                    CurrentCastItem = ci;
                                    var ciFromDeviceInfo = ci;

                                    await generateChaptersAsync(ciFromDeviceInfo).ConfigureAwait(true);

                                    isFromGlobalCast = true;
                                    showMediaControls = true;
                                    // The adopted item is already playing, so polling starts after
                                    // 200 ms with media controls shown.
                                    startStatusTimer(200, 3000, 1500);

                                    return;
                                }
                                else
                                {
                                    errorMessage = "INFO: AmazonFlingBase.playMediaOnDeviceAsync: session created. Different app name";
                                    sessionCreated = true;
                                }
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    Logger.Log(errorMessage);
                }

                await raiseCastSessionCreatedAsync(sessionCreated).ConfigureAwait(true);

                return;
            }

            var originalDuration = castItem.Duration;

            try
            {
                // A new load, with codec check, bookmark of the old item and possible replace,
                // happens only when the id or the IsLocal/IsHome flags differ. The same item just
                // resumes polling and reports success.
                if (currentItem == null || //the first run
                    currentItem.Id != castItem.Id || //video Id has changed
                    currentItem.IsLocal != castItem.IsLocal ||
                    currentItem.IsHome != castItem.IsHome)
                {
                    if (!await testMimeTypeAsync(castItem, remoteMediaPlayer).ConfigureAwait(true))
                    {
                        await raiseCastSessionCreatedAsync(false, StringResources.CastCodecNotSupportedErrorMessage).ConfigureAwait(true);
                        return;
                    }

                    // Divides the caller's item in place, so from here on Duration is in the same
                    // seconds unit as positions and videoDuration; for example 3,600,000 becomes
                    // 3600. This runs only on the new-load path, before buildMetadataJson, so
                    // customDuration goes out already divided.
                    castItem.Duration /= 1000;

                    if (currentItem != null)
                    {
                        // Saves the outgoing item's position before the new source replaces it;
                        // the currentItem field still refers to the old item here.
                        await completeCurrentItemAsync(remoteMediaPlayer).ConfigureAwait(true);
                    }

                    // Skips the load when the receiver is already playing this url. That keeps the
                    // running playback and its position.
                    if (await confirmIsNewLoadAsync(castItem, remoteMediaPlayer).ConfigureAwait(true))
                    {
                        // Runs before chapters are built and the metadata is serialized, since
                        // both read the item's ad-skip settings.
                        await castUIService.ShowAdSkipperDialogAsync(castItem).ConfigureAwait(true);

                        await generateChaptersAsync(castItem).ConfigureAwait(true);

                        Logger.Log("INFO: AmazonFlingBase.playMediaOnDeviceAsync: Make a new item load");
                        // The url is sent encoded; confirmIsNewLoadAsync decodes the receiver's
                        // source before comparing.
                        var url = urlToSource(castItem.url);
                        var metadataJson = buildMetadataJson(castItem);
                        var setMediaSourceResult = await executeTaskAsync(
                                remoteMediaPlayer,
                                AsyncMethodType.SetMediaSourceToURL,
                                "playMediaOnDeviceAsync.SetMediaSource",
                                useTimeoutTimer: true,
                                timeoutSeconds: bufferingTimeout,
                                url: url,
                                metaData: metadataJson).ConfigureAwait(true);

                        if (setMediaSourceResult.Completed)
                        {
                            Logger.Log("INFO: AmazonFlingBase.playMediaOnDeviceAsync: Set 'showMediaControls' to true");
                            // Set only after the receiver accepted the source, so a failed load
                            // leaves the previous item current.
                            CurrentCastItem = castItem;
                            isFromGlobalCast = false;
                            showMediaControls = true;
                            // The first poll is delayed 5 s after a fresh load. The adopted and
                            // already-playing paths below start polling after 200 ms.
                            startStatusTimer(5000, 3000, 1500);
                            raiseStartCastItem(castItem, CurrentCastDevice);
                        }
                        else
                        {
                            Logger.Log("WARNING: AmazonFlingBase.playMediaOnDeviceAsync: Set media result task is not completed");
                            castItem.Duration = originalDuration;
                            await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                        }
                    }
                    else
                    {
                        Logger.Log("INFO: AmazonFlingBase.playMediaOnDeviceAsync: Do not make new load since the FireTV already is playing same video item");
                        CurrentCastItem = castItem;
                        isFromGlobalCast = true;
                        showMediaControls = true;
                        startStatusTimer(200, 3000, 1500);
                    }
                }
                else
                {
                    // The item is unchanged. Polling restarts almost at once and success is
                    // reported without waiting for a playing status.
                    Logger.Log("INFO: AmazonFlingBase.playMediaOnDeviceAsync: Present default expanded media controls");
                    bookmarkStopwatch.Start();
                    startStatusTimer(50, 3000, 1500);
                    await raiseCastSessionCreatedAsync(true).ConfigureAwait(true);
                }
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: AmazonFlingBase.playMediaOnDeviceAsync: {e.Message}");
                if (!ReferenceEquals(currentItem, castItem))
                {
                    castItem.Duration = originalDuration;
                }
                await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
            }
        }

        private async Task<bool> confirmIsNewLoadAsync(CastItem castItem, object remoteMediaPlayer)
        {
            bool newLoad = true;
            string logEntry = string.Empty;

            try
            {
                var statusResult = await executeTaskAsync(
                        remoteMediaPlayer,
                        AsyncMethodType.Status,
                        "confirmIsNewLoadAsync.Status(new content)",
                        timeoutSeconds: 5).ConfigureAwait(true);

                if (!statusResult.Completed)
                {
                    // If status cannot be read, it falls back to a new load rather than failing
                    // the cast.
                    logEntry = "WARNING: AmazonFlingBase.confirmIsNewLoadAsync failed to obtain current status";

                    //the continuation is pointless - try to make a new load
                    return newLoad;
                }

                var playerState = getPlayerState(
                        statusResult.Result,
                        out bool videoFinished);

                // Unknown, Idle or finished means nothing to keep, so the default of a new load
                // stands.
                if ((playerState != CastPlayerState.Unknown) &&
                    (playerState != CastPlayerState.Idle) &&
                    !videoFinished)
                {
                    //there are videos playing or paused
                    var mediaInfoResult = await executeTaskAsync(
                            remoteMediaPlayer,
                            AsyncMethodType.MediaInfo,
                            "confirmIsNewLoadAsync.MediaInfo(new content)",
                            timeoutSeconds: 5).ConfigureAwait(true);

                    if (!mediaInfoResult.Completed)
                    {
                        logEntry = "WARNING: AmazonFlingBase.confirmIsNewLoadAsync failed to obtain current media info";
                        //the continuation is pointless - try to make a new load
                        return newLoad;
                    }

                    var contentId = getSourceFromMediaPlayerInfo(mediaInfoResult.Result, ignoreUrlQuery: true);

                    // The receiver's source has its query ignored and is url-decoded, so this is a
                    // prefix match. The local url may still carry a query, e.g. .../v.mp4?t=1
                    // matches .../v.mp4.
                    if (contentId != null &&
                        castItem.url.StartsWith(sourceToUrl(contentId), StringComparison.Ordinal))
                    {
                        newLoad = false;
                    }
                }
            }
            finally
            {
                if (!string.IsNullOrEmpty(logEntry))
                {
                    Logger.Log(logEntry);
                }
            }

            return newLoad;
        }

        private async Task completeCurrentItemAsync(object remoteMediaPlayer)
        {
            long position = -1;

            var positionResult = await executeTaskAsync(
                    remoteMediaPlayer,
                    AsyncMethodType.Postion,
                    "completeCurrentItemAsync.Position",
                    timeoutSeconds: 10).ConfigureAwait(true);

            if (positionResult.Completed)
            {
                position = getLongFromNumberResult(positionResult.Result);
                if (position >= 0)
                {
                    // A negative position leaves the bookmark unchanged.
                    currentItem.BookmarkTime = position;
                    raiseVideoEnded();
                }
            }

            // Logged on every call, whether or not a bookmark was saved.
            Logger.Log($"WARNING: AmazonFlingBase.completeCurrentItemAsync: positionResult completed: {positionResult.Completed}Current position: {position}");
        }

        private async Task<bool> checkIsReceiverInstalledAsync(object remoteInstallService)
        {
            // With no install service there is nothing to query, so the current receiver is
            // treated as installed.
            if (remoteInstallService == null) // No remote installed service found, so force to use current receiver
            {
                Logger.Log("WARNING: AmazonFlingBase.checkIsReceiverInstalledAsync: Remote install service not found");
                return true;
            }

            var installedVersion = await isReceiverInstalledAsync(renraDexReceiverPackageName, remoteInstallService, bufferingTimeout).ConfigureAwait(true);
            if (string.IsNullOrEmpty(installedVersion))
            {
                Logger.Log("WARNING: AmazonFlingBase.checkIsReceiverInstalledAsync: package not found");
                return false;
            }

            if (Version.TryParse(MinFireTVAppVersion, out var minVersion) &&
                Version.TryParse(installedVersion, out var installedParsed))
            {
                return minVersion <= installedParsed;
            }

            return string.Compare(MinFireTVAppVersion, installedVersion, StringComparison.OrdinalIgnoreCase) <= 0;
        }

        private async Task<bool> testMimeTypeAsync(CastItem castItem, object remoteMediaPlayer)
        {
            // Quality 1 or below needs no codec check. Higher quality is refused outright on the
            // built-in receiver and otherwise needs the HEVC type to be reported as supported.
            if (castItem.Quality <= 1)
            {
                return true;
            }

            if (UseBuildInReceiver)
            {
                return false;
            }

            var mimeType = "video/hevc.hevcprofilemain.1024";
            var result = await executeTaskAsync(
                    remoteMediaPlayer,
                    AsyncMethodType.IsMimeTypeSupported,
                    "testMimeTypeAsync.IsMimeTypeSupported",
                    useTimeoutTimer: true,
                    timeoutSeconds: bufferingTimeout,
                    mimeType: mimeType).ConfigureAwait(true);

            // A timed-out or failed probe counts as unsupported.
            return result.Completed && getBoolFromBooleanResult(result.Result);
        }

        #endregion

        #region Chapters

        protected List<Chapter> Chapters { get; private set; } = new List<Chapter>();

        private void resetChapters()
        {
            // Assigns a new list instead of clearing, so a list obtained earlier keeps its
            // contents.
            Chapters = new List<Chapter>();
        }

        private async Task generateChaptersAsync(CastItem castItem)
        {
            resetChapters();

            // When ad skipping is not handled locally, Chapters stays empty; the metadata then
            // sets handleAdSkip for the receiver instead.
            if (!HandleAdSkipLocally)
            {
                return;
            }

            var chaptersXML = await downloadChaptersAsync(castItem).ConfigureAwait(true);

            if (!string.IsNullOrEmpty(chaptersXML))
            {
                castItem.ChaptersData = chaptersXML;
            }

            processChapters(castItem);
        }

        private void processChapters(CastItem castItem)
        {
            if (string.IsNullOrWhiteSpace(castItem?.ChaptersData))
            {
                Logger.Log("WARNING: AmazonFlingBase.processChapters: The chapters data is null/empty");
                return;
            }

            try
            {
                var doc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities named in
                // the downloaded XML.
                doc.XmlResolver = null;
                doc.LoadXml(castItem.ChaptersData);

                var chapterNodes = doc.GetElementsByTagName("chapter");
                if (chapterNodes.Count <= 0)
                {
                    Logger.Log("WARNING: AmazonFlingBase.processChapters: There are no chapter nodes in the xml");
                    return;
                }

                var generatedChaptersCount = 0;
                foreach (XmlNode chapterNode in chapterNodes)
                {
                    // Chapters need a numeric start time as inner text and a non-empty type
                    // attribute; others are silently skipped.
                    if (chapterNode?.Attributes != null &&
                        double.TryParse(chapterNode.InnerText, out double startTime))
                    {
                        var typeAttribute = chapterNode.Attributes["type"];
                        if (!string.IsNullOrWhiteSpace(typeAttribute?.Value))
                        {
                            ChapterType chapterType = ChapterType.Unknown;
                            // Any type other than "video", compared case-insensitively, is treated
                            // as an advertisement.
                            if (typeAttribute.Value.ToLowerInvariant().Equals("video", StringComparison.Ordinal))
                            {
                                chapterType = ChapterType.Video;
                            }
                            else
                            {
                                chapterType = ChapterType.Advertisement;
                            }

                            Chapters.Add(new Chapter
                            {
                                Type = chapterType,
                                StartTime = startTime
                            });

                            ++generatedChaptersCount;
                        }
                    }
                }

                Logger.Log($"INFO: AmazonFlingBase.processChapters: Total chapters count={Chapters.Count}, Generated chapters count={generatedChaptersCount}");
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: AmazonFlingBase.processChapters: {ex.Message}");

                // A parse error drops every chapter rather than keeping a partial list.
                resetChapters();
            }
        }

        private async Task<string> downloadChaptersAsync(CastItem castItem)
        {
            // Chapter data already on the item, for example carried back in receiver metadata, is
            // used as is and never re-downloaded.
            if (castItem == null ||
                !castItem.AdSkipperEnabled ||
                string.IsNullOrWhiteSpace(castItem.chapters_url) ||
                !string.IsNullOrWhiteSpace(castItem.ChaptersData)
                )
            {
                Logger.Log("WARNING: AmazonFlingBase.downloadChaptersAsync: skip chapters download");
                return string.Empty;
            }

            try
            {
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("User-Agent", userAgentService.GetUserAgent());
                    using (var responseMessage = await httpClient.GetAsync(castItem.chapters_url).ConfigureAwait(true))
                    {
                        if (responseMessage?.Content == null)
                        {
                            Logger.Log("WARNING: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): Response content is null");
                            return string.Empty;
                        }

                        if (!responseMessage.IsSuccessStatusCode)
                        {
                            Logger.Log($"WARNING: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): The response status code is '{responseMessage.StatusCode}'");
                            return string.Empty;
                        }

                        using (var stream = await responseMessage.Content.ReadAsStreamAsync().ConfigureAwait(true))
                        {
                            if (stream == null || stream.Length == 0)
                            {
                                Logger.Log("WARNING: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): Stream is null or empty");
                                return string.Empty;
                            }

                            // Sized from the stream length, and only the bytes returned by this
                            // single read are decoded.
                            var bytes = new byte[stream.Length];
                            var numBytesToRead = await stream.ReadAsync(bytes, 0, bytes.Length).ConfigureAwait(true);
                            if (numBytesToRead <= 0)
                            {
                                Logger.Log("WARNING: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): Read bytes are 0");
                                return string.Empty;
                            }

                            var chaptersData = Encoding.UTF8.GetString(bytes, 0, numBytesToRead);
                            if (string.IsNullOrWhiteSpace(chaptersData))
                            {
                                Logger.Log("WARNING: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): Chapters xml is null/empty");
                                return string.Empty;
                            }

                            Logger.Log("INFO: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): Chapters data is available");
                            return chaptersData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: AmazonFlingBase.downloadChaptersAsync (AdSkipper chapters building): {ex.Message}");
            }

            return string.Empty;
        }

        protected async Task positionChangedToAsync(object mediaStatus, long position)
        {
            var castItem = CurrentCastItem;
            bool videoFinished = false;
            var playerState = CastPlayerState.Unknown;

            if (mediaStatus != null)
            {
                playerState = getPlayerState(mediaStatus, out videoFinished);
                // One-time setup on the first poll after a load that shows Playing with a
                // position, or Paused. showMediaControls is cleared at once, so this block does
                // not run again for the same load.
                if (showMediaControls && castItem != null &&
                    ((playerState == CastPlayerState.Playing && position >= 0) ||
                     playerState == CastPlayerState.Paused))
                {
                    showMediaControls = false;
                    videoDuration = -1;

                    cachedPosition = position;
                    var durationResult = await executeTaskAsync(
                            null,
                            AsyncMethodType.Duration,
                            "positionChangedToAsync.Duration").ConfigureAwait(true);

                    if (durationResult.Completed)
                    {
                        var duration = getLongFromNumberResult(durationResult.Result);
                        if (duration >= 0)
                        {
                            videoDuration = duration;
                        }
                        else
                        {
                            Logger.Log("WARNING: AmazonFlingBase.positionChangedToAsync: Duration is < 0");
                        }
                    }
                    else
                    {
                        Logger.Log("WARNING: AmazonFlingBase.positionChangedToAsync: Duration task is not completed successfully");
                    }

                    // The receiver already gets startPosition in the metadata. The seek is done
                    // here only when ad skipping is handled locally, and never for an item adopted
                    // from the receiver, which is already at its own position.
                    if (HandleAdSkipLocally && castItem.BookmarkTime > 0 && !isFromGlobalCast)
                    {
                        if (await SeekAsync(castItem.BookmarkTime).ConfigureAwait(true))
                        {
                            // Reports the resume point rather than the pre-seek position, so the
                            // first status event matches where playback will be.
                            position = (long)castItem.BookmarkTime;
                        }
                    }

                    isFromGlobalCast = false;
                    bookmarkStopwatch.Start();

                    // The session counts as created only once media is seen playing or paused.
                    // This also disposes the timeout timer.
                    await raiseCastSessionCreatedAsync(true).ConfigureAwait(true);
                    await positionChangedToAsync(videoFinished, position, videoDuration, playerState).ConfigureAwait(true);

                    return;
                }
            }
            else
            {
                playerState = CastPlayerState.Idle;
                // No status object means nothing is loaded, so the item is cleared and reported as
                // Idle.
                CurrentCastItem = null;
            }

            await positionChangedToAsync(videoFinished, position, -1, playerState).ConfigureAwait(true);
        }

        private async Task positionChangedToAsync(bool videoFinished, long position, long duration, CastPlayerState playerState)
        {
            // Status events go out only while connected. Bookmarks and ad skipping below still run
            // during a kept-alive disconnect.
            if (IsSessionConnected)
            {
                raiseMediaStatusChanged(position, duration, playerState);
            }

            // Saves the position as a bookmark at most once per 30 s of stopwatch time, plus once
            // when the video finishes. The restart below begins the next interval.
            if (videoFinished || bookmarkStopwatch.ElapsedMilliseconds >= 30000)
            {
                var currentItem = CurrentCastItem;

                if (currentItem != null)
                {
                    if (videoFinished)
                    {
                        // Prefers the duration reported by the receiver. It falls back to the
                        // item's own Duration while that is still -1 or 0.
                        var itemDuration = videoDuration;
                        if (itemDuration <= 0)
                        {
                            itemDuration = currentItem.Duration;
                        }

                        Logger.Log($"INFO: AmazonFlingBase.positionChangedToAsync: Update bookmarked time for current cast item, itemDuration={itemDuration}, cachedPosition={cachedPosition}");

                        // Resets the bookmark only if the last unfinished position was within 60
                        // seconds of the end. Example: duration 3600 and cachedPosition 3570 give
                        // a difference of 30, so the bookmark becomes 0. At 3500 the difference is
                        // 100, so the old bookmark stays.
                        if (itemDuration > 0 && Math.Abs(itemDuration - cachedPosition) < 60)
                        {
                            currentItem.BookmarkTime = 0;
                            raiseVideoEnded();
                        }
                    }
                    else
                    {
                        Logger.Log($"INFO: AmazonFlingBase.positionChangedToAsync: Update bookmarked time for current cast item, position={position}");
                        currentItem.BookmarkTime = position;
                        raiseTimerCallback();
                    }
                }
                else
                {
                    Logger.Log("WARNING: AmazonFlingBase.positionChangedToAsync: 'CurrentCastItem' is null");
                }

                bookmarkStopwatch.Restart();
            }

            if (!videoFinished)
            {
                // Only unfinished polls update cachedPosition, so at finish time it holds the last
                // position seen while playing.
                cachedPosition = position;

                // Idle while not waiting for first playback means the media is gone, so the item
                // is cleared.
                if (playerState == CastPlayerState.Idle && !showMediaControls)
                {
                    CurrentCastItem = null;
                }

                // Skips at most one ad block per poll. An ad runs until the next non-ad chapter,
                // so back-to-back ad chapters form one block; the last block runs to
                // videoDuration. Example: ads at 120 and 150, video at 210, position 130, so it
                // seeks to 210.
                if (Chapters.Count > 0 && videoDuration > 0)
                {
                    for (int chapterIndex = 0; chapterIndex < Chapters.Count; ++chapterIndex)
                    {
                        var chapter = Chapters[chapterIndex];
                        if (chapter.Type == ChapterType.Advertisement &&
                            !chapter.IsSkipped)
                        {
                            var endTime = TimeSpan.FromSeconds(videoDuration);
                            for (int nextChapterIndex = chapterIndex + 1; nextChapterIndex < Chapters.Count; ++nextChapterIndex)
                            {
                                var nextChapter = Chapters[nextChapterIndex];
                                if (nextChapter.Type != ChapterType.Advertisement)
                                {
                                    endTime = TimeSpan.FromSeconds(nextChapter.StartTime);
                                    break;
                                }
                            }

                            // Both bounds are strict. A position exactly on the chapter start does
                            // not trigger a skip; the next poll, once past it, does.
                            if (position > chapter.StartTime && position < endTime.TotalSeconds)
                            {
                                // The chapter is marked before seeking. If the user later seeks
                                // back into the block, it is not skipped a second time, even if
                                // this seek fails.
                                chapter.IsSkipped = true;
                                await SeekAsync(endTime.TotalSeconds).ConfigureAwait(true);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // A finished video ends the session and stops polling.
                raiseCastSessionEnded(true);
            }
        }

        #endregion
    }
}
