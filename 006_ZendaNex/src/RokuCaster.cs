/*
 * Casts media to Roku devices found by RokuDeviceFinder and forwards that finder's discovery
 * events. It opens a session by launching the channel on the device or by reusing a channel that
 * is already running. It then keeps one TcpClient open to the channel's port: control messages go
 * out on it and length-prefixed media-status messages come back. A long-running reader task parses
 * each status and hands it to the main thread, which updates bookmarks, media controls and session
 * state; if the stream closes or stays silent, the reader starts recoverSessionAsync. All paths
 * share the session state (device, current item, IsSessionConnected, duration, cached position,
 * stopwatch), and resetSession clears it as one unit. Seek, play/pause and stop commands that fail
 * are queued and replayed after a successful recovery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using System.Globalization;
using System.Threading;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex
{
	public sealed class RokuCaster : IRokuCastService, IDisposable
	{
		#region Fields

		/// <summary>
		/// Milliseconds (12 s). Used for the stream read/write timeouts, for the reader's per-read
		/// silence watchdog and for the active-app query.
		/// </summary>
		private const int readWriteTimeout = 12000;
		/// <summary>
		/// Upper bound in ms on a TCP connect. It is enforced by racing ConnectAsync against a
		/// delay of this length.
		/// </summary>
		private const int connectionTimeout = 8000;
		/// <summary>
		/// In seconds. The timeout timer multiplies it by 1000 (40000 ms), and it is also the full
		/// timeout of a media-status query.
		/// </summary>
		private const int bufferingTimeout = 40;//sec

		/// <summary>
		/// The active app counts as this channel only when its ID equals one of these two IDs and
		/// its Name equals ZendaNexAppName. ZendaNexAppPrdID is also the ID passed to launch and
		/// install.
		/// </summary>
		private const string ZendaNexAppDevID = "dev";
		private const string ZendaNexAppPrdID = "63405";
		private const string ZendaNexAppName = "RenraDex Cloud Cast";

		/// <summary>
		/// Port on the device where the channel accepts control messages and answers status
		/// requests.
		/// </summary>
		private const int ZendaNexAppPort = 54345;

		/// <summary>
		/// Up to 3 recovery attempts with a 5000 ms pause between them and none after the last, so
		/// at most 10 s of added waiting.
		/// </summary>
		private const int recoveringTries = 3;
		private const int recoveringTriesDelay = 5000;//ms

		private readonly ICastUIService castUIService;

		/// <summary>
		/// Item stored by CastMediaItemAsync while no session exists; CreateSessionAsync plays it
		/// later. Null means attach to whatever the channel is already playing.
		/// </summary>
		private CastItem itemToCast;
		private CastItem currentItem;
		/// <summary>
		/// Set when a connection expects its first Playing/Paused status. The reader clears it when
		/// it reports the session as created, and while it stays true no bookmarks are saved.
		/// </summary>
		private bool showMediaControls;

		/// <summary>
		/// Started on the first playable status. Each time it reaches 30 s, the reader saves the
		/// position as a bookmark and restarts it.
		/// </summary>
		private System.Diagnostics.Stopwatch bookmarkStopwatch = new System.Diagnostics.Stopwatch();

		/// <summary>
		/// -1 means unknown. Only the reader sets a real value, and resets put it back to -1.
		/// </summary>
		private double videoDuration = -1;
		//last received playing position from Roku device;
		private double cachedPosition = -1;

		/// <summary>
		/// Keyed by command type, so at most one pending command of each type exists at a time.
		/// </summary>
		private Dictionary<CastCommandType, CastCommand> unExecutedCommands = new Dictionary<CastCommandType, CastCommand>();

		/// <summary>
		/// The long-lived control connection. It is replaced on every reconnect, and callers
		/// dispose the old one through disposeTcpClient first.
		/// </summary>
		private TcpClient client;

		/// <summary>
		/// Starts as an already-completed task, so initReaderAsync can check its Status before any
		/// reader has run.
		/// </summary>
		private Task readTask = Task.CompletedTask;
		private Timer timeoutTimer;
		private CancellationTokenSource readCancellationTokenSource;
		#endregion

		#region Events

		/// <summary>
		/// Event triggered when a new device has been found
		/// </summary>
		public event EventHandler<IDevice> DeviceFound;

		/// <summary>
		/// Event triggered when a device is lost, i.e. it's not available anymore
		/// </summary>
		public event EventHandler<IDevice> DeviceLost;

		public event EventHandler CreatingCastSession;

		/// <summary>
		/// Carries the device whose session ended. It is null when the device was lost or recovery
		/// gave up.
		/// </summary>
		public event Action<object, EndSessionType, CastDevice> CastSessionEnded;

		public event EventHandler<SessionCreatedEventArgs> CastSessionCreated;

		public event EventHandler<int> AvailableCastDevicesChanged;

		/// <summary>
		/// Raised for every status message handled while an item is current.
		/// </summary>
		public event EventHandler<CastStatus> StatusChanged;

		/// <summary>
		/// Raised whenever a bookmark is written from a device position (switching items, ending a
		/// session, finishing the video), not only at the end of playback.
		/// </summary>
		public event EventHandler VideoEnded;

		/// <summary>
		/// Raised on each periodic (30 s) bookmark save made during playback.
		/// </summary>
		public event EventHandler TimerCallback;

		public event EventHandler CurrentCastItemChanged;

		public event Action<object, CastItem, CastDevice> StartCastItem;

		#endregion

		#region Constructor

		/// <summary>
		/// Subscribes to discovery only; searching starts when Init is called, and Dispose removes
		/// these handlers.
		/// </summary>
		public RokuCaster(ICastUIService castUIService)
		{
			this.castUIService = castUIService;

			RokuDeviceFinder.Instance.DeviceFound += RokuDeviceFinder_Instance_DeviceFound;
			RokuDeviceFinder.Instance.DeviceLost += RokuDeviceFinder_Instance_DeviceLost;
		}

		#endregion

		public void Dispose()
		{
			Logger.Log("INFO: RokuCaster.Dispose");

			RokuDeviceFinder.Instance.DeviceLost -= RokuDeviceFinder_Instance_DeviceLost;
			RokuDeviceFinder.Instance.DeviceFound -= RokuDeviceFinder_Instance_DeviceFound;

			// Cancels the reader's token before the token source is disposed below.
			resetSession();

			if (readCancellationTokenSource != null)
			{
				readCancellationTokenSource.Dispose();
				readCancellationTokenSource = null;
			}

			if (readTask != null)
			{
				// Task.Dispose throws when the task has not finished; the catch logs that case.
				try
				{
					readTask.Dispose();
					readTask = null;
				}
				catch (Exception ex)
				{
					Logger.Log("ERROR: RokuCaster.Dispose: " + ex.Message);
				}
			}
		}

		public void Init()
		{
			// Starts discovery; devices arrive through the handlers subscribed in the constructor.
			RokuDeviceFinder.Instance.StartSearch(false);
		}

		public void Term()
		{
			// Clears the session but keeps the discovery subscriptions, so Init can be called
			// again later.
			resetSession();
		}

		public void UpdateDevices()
		{
			RokuDeviceFinder.Instance.UpdateDevices();
		}

		#region Properties

		private bool isClientConnected
		{
			// TcpClient.Connected reflects the socket state as of the last I/O operation, so a
			// write can still fail after this returns true.
			get { return client != null && client.Connected; }
		}

		/// <summary>
		/// Set true by a successful raiseCastSessionCreatedAsync or by the codec-error status.
		/// Cleared by resetSession (unless the device is kept), by CreateSessionAsync and by
		/// EndSessionAsync.
		/// </summary>
		public bool IsSessionConnected { get; private set; }

		public RokuDevice CurrentCastDevice { get; private set; }

		public CastItem CurrentCastItem
		{
			get { return currentItem; }
			// CurrentCastItemChanged fires only when the reference changes: assigning the same
			// item twice, or null when already null, raises nothing.
			private set
			{
				if (currentItem != value)
				{
					currentItem = value;
					raiseCurrentCastItemChanged();
				}
			}
		}

		public bool CanCast
		{
			get
			{
				var devices = RokuDeviceFinder.Instance.Devices;
				return devices != null && devices.Count > 0;
			}
		}

		#endregion

		#region RokuDeviceFinder Event Handlers

		private void RokuDeviceFinder_Instance_DeviceFound(object sender, IDevice rokuDevice)
		{
			Logger.Log("INFO: RokuCaster.RokuDeviceFinder_Instance_DeviceFound");

			DeviceFound?.Invoke(this, rokuDevice);
			raiseAvailableCastDevicesChanged();
		}

		private void RokuDeviceFinder_Instance_DeviceLost(object sender, IDevice rokuDevice)
		{
			Logger.Log("INFO: RokuCaster.RokuDeviceFinder_Instance_DeviceLost");

			// Losing the device in use fully ends the session before listeners hear of the loss,
			// so CurrentCastDevice is already null when DeviceLost fires.
			if (CurrentCastDevice != null && CurrentCastDevice.Equals(rokuDevice))
			{
				Logger.Log("WARNING: RokuCaster.RokuDeviceFinder_Instance_DeviceLost: " + rokuDevice.FriendlyName + " is no longer available");
				raiseCastSessionEnded(EndSessionType.Disconnect, false, null);
			}

			DeviceLost?.Invoke(this, rokuDevice);
			raiseAvailableCastDevicesChanged();
		}

		#endregion

		#region Session

		/// <summary>
		/// With stayConnectedToDevice the device and IsSessionConnected are kept. The item,
		/// positions, stopwatch and socket are always dropped.
		/// </summary>
		private void resetSession(bool stayConnectedToDevice = false)
		{
			Logger.Log("INFO: RokuCaster.resetSession");

			bookmarkStopwatch.Reset();

			if (!stayConnectedToDevice)
			{
				CurrentCastDevice = null;
				IsSessionConnected = false;
			}

			videoDuration = -1;
			cachedPosition = -1;
			showMediaControls = false;
			itemToCast = null;
			CurrentCastItem = null;

			// Also stops the timeout timer and cancels the reader.
			disposeTcpClient();
		}

		/// <summary>
		/// Clears pending commands, marks the session disconnected, notifies listeners, then plays
		/// the stored itemToCast (null attaches to a running channel). The outcome arrives through
		/// CastSessionCreated, not through the returned task.
		/// </summary>
		public Task CreateSessionAsync(RokuDevice castDevice)
		{
			Logger.Log("INFO: RokuCaster.CreateSessionAsync: Device FriendlyName=" + castDevice?.FriendlyName + ", itemToCast=" + itemToCast?.Title);

			unExecutedCommands.Clear();

			IsSessionConnected = false;

			raiseCastSessionCreating();

			CurrentCastDevice = castDevice;

			return playMediaOnDeviceAsync(itemToCast, castDevice);
		}

		/// <summary>
		/// Returns false and only stores the item when no session exists; the caller must then call
		/// CreateSessionAsync. With a session, null rebuilds the session on the current device and
		/// an item is played on it directly.
		/// </summary>
		public async Task<bool> CastMediaItemAsync(CastItem castItem)
		{
			//castItem = null - sender app
			//castItem != null - content
			Logger.Log("INFO: RokuCaster.CastMediaItemAsync: title=" + castItem?.Title + ", IsSessionConnected=" + IsSessionConnected);

			if (!IsSessionConnected)
			{
				itemToCast = castItem;
				return false;
			}

			if (castItem == null)
			{
				await CreateSessionAsync(CurrentCastDevice).ConfigureAwait(true);
				return true;
			}

			raiseCastSessionCreating();

			await playMediaOnDeviceAsync(castItem, CurrentCastDevice).ConfigureAwait(true);

			return true;
		}

		#endregion

		#region TcpClient and Reader

		/// <summary>
		/// Order matters: the timer is stopped first so it cannot report a failure for a dead
		/// session, and the reader is cancelled before its socket is disposed. Exceptions are
		/// logged, not rethrown.
		/// </summary>
		private void disposeTcpClient()
		{
			try
			{
				disposeTimeoutTimer();
				cancelReadTask();

				if (client != null)
				{
					Logger.Log("INFO: RokuCaster.disposeTcpClient");
					client.Dispose();
					client = null;
				}
			}
			catch (Exception ex)
			{
				Logger.Log("ERROR: RokuCaster.disposeTcpClient: " + ex.Message);
			}
		}

		/// <summary>
		/// Returns whether the socket connected. Once it has connected, a later failure (dialog,
		/// writes, reader start) is logged and the method still returns true.
		/// </summary>
		private async Task<bool> connectTcpClientAsync(string ip, CastItem castItem, bool playMedia, bool getStatus, bool showControls = true, bool enableTimeoutTimer = true)
		{
			Logger.Log("INFO: RokuCaster.connectTcpClientAsync");

			//ConnectAsync has infinity timeout
			//https://stackoverflow.com/questions/21060728/tcpclient-connectasync-has-infinity-timeout/
			client = new TcpClient();
			bool connected = false;

			try
			{
				var connectTimneoutTask = Task.Delay(connectionTimeout);
				var connectTask = client.ConnectAsync(ip, ZendaNexAppPort);

				// WhenAny yields whichever task finished first. Awaiting it rethrows a connect
				// failure, while a timeout completes quietly and leaves Connected false for the
				// check below.
				await (await Task.WhenAny(connectTimneoutTask, connectTask).ConfigureAwait(true)).ConfigureAwait(true);

				connected = client.Connected;

				if (!connected)
					throw new Exception("Client is not connected");

				client.GetStream().ReadTimeout = readWriteTimeout;
				client.GetStream().WriteTimeout = readWriteTimeout;

				if (castItem != null)
				{
					if (playMedia)
					{
                        // The play message is written only after ShowAdSkipperDialogAsync
                        // completes.
                        await castUIService.ShowAdSkipperDialogAsync(castItem).ConfigureAwait(true);
                        var data = RokuControlMessagesBuilder.PlayMedia(castItem);
						await client.GetStream().WriteAsync(data, 0, data.Length).ConfigureAwait(true);
					}

					// Set even when playMedia is false, that is, when attaching to an item the
					// channel is already playing.
					CurrentCastItem = castItem;
				}

				if (getStatus)
				{
					// Asks the channel for a status message, which the reader started below will
					// receive.
					var data = RokuControlMessagesBuilder.GetStatus();
					await client.GetStream().WriteAsync(data, 0, data.Length).ConfigureAwait(true);
				}

				showMediaControls = showControls;

				// Started after the writes; readTaskAsync captures the client field at start, so
				// it reads from this new connection.
				await initReaderAsync().ConfigureAwait(true);

				if (enableTimeoutTimer)
					initTimeoutTimer();
			}
			catch (Exception ex)
			{
				Logger.Log("ERROR: RokuCaster.connectTcpClientAsync: " + ex.Message);
			}

			return connected;
		}

		/// <summary>
		/// Returns null when the active app is not this channel. Throws when the channel is active
		/// but its status cannot be read or converted, so callers can tell "nothing playing" apart
		/// from "query failed".
		/// </summary>
		private async Task<CastItem> getCurrentCastItemAsync(RokuDevice rokuDevice)
		{
			var activeApp = await rokuDevice.GetActiveAppAsync(TimeSpan.FromMilliseconds(readWriteTimeout)).ConfigureAwait(true);

			if (activeApp != null && isRokuActiveAppZendaNex(activeApp))
			{
				var mediaStatus = await getRokuMediaStatusAsync(rokuDevice, bufferingTimeout).ConfigureAwait(true);
				var castItem = mediaStatus?.ToCastItem();

				if (castItem == null)
					throw new ApplicationException("Failed to get/convert media status to cast item");

				return castItem;
			}

			return null;
		}

		/// <summary>
		/// A null item attaches to what the channel is playing. A new item either launches the
		/// channel, reconnects to it, or sends play on a new connection; the same item only brings
		/// back the controls. Every failure ends in raiseCastSessionCreatedAsync(false). Success is
		/// reported later, by the reader on the first Playing/Paused status, or the timeout timer
		/// reports failure.
		/// </summary>
		private async Task playMediaOnDeviceAsync(CastItem castItem, RokuDevice rokuDevice)
		{
			Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync");

			// Clears per-playback state so duration and position from the previous item cannot
			// feed the new item's bookmark logic.
			showMediaControls = false;
			videoDuration = -1;
			cachedPosition = -1;
			bookmarkStopwatch.Reset();
			disposeTimeoutTimer();

			bool connected = false;

			if (castItem == null)
			{
				//sender app
				try
				{
					castItem = await getCurrentCastItemAsync(rokuDevice).ConfigureAwait(true);
				}
				catch (Exception ex)
				{
					Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync: " + ex.Message);
					await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
					return;
				}

				if (castItem == null)
				{
					// The channel is not running: the session is reported as created, with nothing
					// playing.
					await raiseCastSessionCreatedAsync(true).ConfigureAwait(true);
					return;
				}

				//!!!NOTE Always have client disposed/null when new session is created
				disposeTcpClient();

				// playMedia false and getStatus true: attach without restarting playback.
				connected = await connectTcpClientAsync(rokuDevice.IP, castItem, false, true).ConfigureAwait(true);

				if (!connected)
				{
					Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync: Client is not connected");
					await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
				}
			}
			else
			{
				if (string.IsNullOrWhiteSpace(castItem.Id))
				{
					Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync: Selected item is not available");
					await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
					return;
				}

				//So, if you change between 480p, SDR, and HDR(10), for example, you will have rendering errors, 
				//and the only way to get out of it is to either reboot the device, or change the video settings on it manually.
				castItem.Codec = castItem.Quality >= 2 ? "hevc" : "mpeg4 avc";
				castItem.CodecProfile = castItem.Quality >= 2 ? "main" : string.Empty;
				castItem.CodecLevel = castItem.Quality >= 2 ? "4.1" : string.Empty;

				try
				{
					//!!! iOS: The client is disconnected from network
					connected = client != null && client.Connected;

					// Treated as a new item when nothing is current or when Id, IsLocal or IsHome
					// differ; otherwise the else branch only restores the controls.
					if (currentItem == null || currentItem.Id != castItem.Id || currentItem.IsLocal != castItem.IsLocal || !currentItem.IsHome.Equals(castItem.IsHome))
					{
						//get current playing position of the current cast item - for the My Library list update
						if (currentItem != null)
						{
							// 40 - 28 = 12 s timeout to read the outgoing item's position before
							// switching.
							var mediaStatus = await getRokuMediaStatusAsync(rokuDevice, bufferingTimeout - 28).ConfigureAwait(true);

							if (mediaStatus != null)
							{
								// Only a positive position is saved. Zero or negative leaves the
								// outgoing item's bookmark unchanged.
								if (mediaStatus.Position > 0)
								{
									currentItem.BookmarkTime = mediaStatus.Position;
									raiseVideoEnded();
								}
								else
								{
									Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync (update position): Current position is <= 0");
								}
							}
							else
							{
								Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync (update position): Cannot get media status");
							}
						}

						bool playMedia = false;
						bool getStatus = false;


						if (!connected)
						{
							//Roku send terminated event first
							//then send active app
							CastItem currentItem;

							try
							{
								currentItem = await getCurrentCastItemAsync(rokuDevice).ConfigureAwait(true);
							}
							catch (Exception ex)
							{
								Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync: " + ex.Message);
								// A failed query is handled like "nothing playing", so the channel
								// is launched from scratch.
								currentItem = null;
							}

							if (currentItem != null)
							{
								Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync: Do not relaunch the app since it is already playing");

								getStatus = true;
								// The channel is already running: reconnect, request status, and
								// send play only when a different item is playing.
								playMedia = currentItem.Id != castItem.Id;
							}
							else
							{
                                //Start play media from scratch

                                await castUIService.ShowAdSkipperDialogAsync(castItem).ConfigureAwait(true);

                                // url passes through RokuHelper.Encrypt and text fields through
                                // Encode. Booleans become lowercase strings, and startTime uses
                                // the invariant culture, so 12.5 is always sent as "12.5".
                                var parameters = new Dictionary<string, string>()
                                {
                                    { "url", RokuHelper.Encrypt(castItem.url) },
                                    { "title", RokuHelper.Encode(castItem.Title) },
                                    { "series", RokuHelper.Encode(castItem.Series) },
                                    { "thumb", RokuHelper.Encode(castItem.thumbnail_url) },
                                    { "adSkip", castItem.AdSkipperEnabled ? "yes" : "no" },
                                    { "chaptersUrl", RokuHelper.Encode(castItem.chapters_url) },
                                    { "startTime", castItem.BookmarkTime.ToString(CultureInfo.InvariantCulture) },
                                    { "id", RokuHelper.Encode(castItem.Id) },
                                    { "chaptersXML", RokuHelper.Encode(castItem.ChaptersData) },
                                    { "chromecastMessages", "no" },
                                    { "isLocal", castItem.IsLocal.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() },
                                    { "codec", castItem.Codec.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() },
                                    { "codecProfile", castItem.CodecProfile.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() },
                                    { "codecLevel", castItem.CodecLevel.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() },
                                    { "isHome", castItem.IsHome.ToString(CultureInfo.InvariantCulture).ToLowerInvariant() }
                                };

                                // Adds one "<Lang>_subtitles" entry per subtitle, skipping the
                                // auto and off entries. Add throws on a repeated Lang, and the
                                // outer catch then reports failure.
                                if (castItem.Subtitles != null && castItem.Subtitles.Count > 0)
                                {
                                    foreach (var s in castItem.Subtitles)
                                    {
                                        if ((s.Lang == Subtitle.SubtitleLangAuto) || s.Lang == Subtitle.SubtitleLangOff)
                                        {
                                            continue;
                                        }

                                        parameters.Add(s.Lang + "_subtitles", RokuHelper.Encode(s.Url));
                                    }
                                }

                                Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync launching Roku app on device");

                                var launchStatus = await rokuDevice.LaunchAsync(ZendaNexAppPrdID, parameters, TimeSpan.FromSeconds(15)).ConfigureAwait(true);

                                Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync Roku app launched on device");


                                if (launchStatus != HttpStatusCode.OK)
                                {
                                    Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync(new content): Roku launch response '" + launchStatus.ToString() + "'");

                                    // NotFound leads to an install request with the same
                                    // parameters.
                                    if (launchStatus == HttpStatusCode.NotFound)
                                    {
                                        //Forgot to install Roku channel
                                        Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync(new content): Trying to install Roku channel app");

                                        launchStatus = await rokuDevice.InstallAsync(ZendaNexAppPrdID, parameters, TimeSpan.FromSeconds(15)).ConfigureAwait(true);

                                        if (launchStatus == HttpStatusCode.OK)
                                        {
                                            Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync(new content): Roku app install request returns 'OK'");

                                            // Reported as a success with a message, and itemToCast
                                            // is cleared so a later CreateSessionAsync does not
                                            // replay it.
                                            await raiseCastSessionCreatedAsync(true, "Please complete the channel installation through your TV to start watching this video.").ConfigureAwait(true);

                                            itemToCast = null;

                                            return;
                                        }
                                        else if (launchStatus == HttpStatusCode.ServiceUnavailable)
                                        {
                                            Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync(new content): Roku app install request returns 'The service is not available'");

                                            //notification callback
                                            await raiseCastSessionCreatedAsync(true, "Please finish setting up your Roku device and linking it to your Roku online account, so that you can install the RenraDex Cloud Casting channel.").ConfigureAwait(true);

                                            return;
                                        }
                                        else
                                        {
                                            Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync(new content): Roku app install request returns '" + launchStatus.ToString() + "'");
                                            await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                                            return;
                                        }
                                    }

                                    // Any other non-OK status gets one retry after 3 s; a second
                                    // failure is reported.
                                    Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync(new content): Trying to relaunch after a short delay");

                                    //try to relaunch the app
                                    await Task.Delay(3000).ConfigureAwait(true);

                                    launchStatus = await rokuDevice.LaunchAsync(ZendaNexAppPrdID, parameters, TimeSpan.FromSeconds(15)).ConfigureAwait(true);

                                    Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync(new content): Roku relaunch response '" + launchStatus.ToString() + "'");

                                    if (launchStatus != HttpStatusCode.OK)
                                    {
                                        await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                                        return;
                                    }
                                }
                            }
						}
						else
						{
							// A live socket means the channel is running, so only a play message
							// is needed.
							playMedia = true;
						}

						// Reconnects with retries, which gives a freshly launched channel time to
						// open its port.
						connected = await WaitForAppToLaunchAsync(rokuDevice.IP, castItem, playMedia, getStatus).ConfigureAwait(true);

						if (!connected)
						{
							Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync(new content): Client is not connected");
							await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
							return;
						}

						// Raised only once connected. Session success still waits for the first
						// playable status.
						raiseStartCastItem(castItem, rokuDevice);
					}
					else
					{
						//set default expanded media controls
						Logger.Log("INFO: RokuCaster.playMediaOnDeviceAsync: Present default expanded media controls");

						// Same item: restart the timeout, re-arm the controls and request status,
						// so the reader reports success on the next Playing/Paused status.
						if (connected)
						{
							showMediaControls = true;
							initTimeoutTimer();

							byte[] data = RokuControlMessagesBuilder.GetStatus();
							await client.GetStream().WriteAsync(data, 0, data.Length).ConfigureAwait(true);
						}
						else
						{
							Logger.Log("WARNING: RokuCaster.playMediaOnDeviceAsync (old content): Client is not connected");
							await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
						}
					}
				}
				catch (Exception exx)
				{
					Logger.Log("ERROR: RokuCaster.playMediaOnDeviceAsync (main): " + exx.Message);
                    await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
                }
			}
		}

		/// <summary>
		/// Waits 500 ms, then makes up to retryCount + 1 = 4 attempts with a 1000 ms pause after
		/// each failure, including the last. Worst case: 0.5 + 4 × (8 s connect + 1 s) = 36.5 s.
		/// </summary>
		private async Task<bool> WaitForAppToLaunchAsync(string IP, CastItem castItem, bool playMedia, bool getStatus)
		{
			bool connected = false;
			int retryCount = 3;
			int delay = 1000;

			await Task.Delay(delay / 2).ConfigureAwait(true);

			for (int i = 0; i <= retryCount && !connected; i++)
			{
				// Each attempt starts from a disposed client, so connectTcpClientAsync never
				// replaces a live socket.
				disposeTcpClient();

				connected = await connectTcpClientAsync(IP, castItem, playMedia, getStatus).ConfigureAwait(true);
				if (!connected)
					await Task.Delay(delay).ConfigureAwait(true);
			}

			return connected;
		}

		/// <summary>
		/// Uses its own short-lived connection and never touches client or the reader. It sends one
		/// status request and returns the first complete message parsed, or null on any failure.
		/// The default of 12 becomes 12000 ms and covers the whole exchange through CancelAfter.
		/// </summary>
		private async Task<RokuMediaStatus> getRokuMediaStatusAsync(RokuDevice rokuDevice, int timeoutSeconds = 12)
		{
			Logger.Log("INFO: RokuCaster.getRokuMediaStatusAsync");

			//convert to ms
			timeoutSeconds *= 1000;

			TcpClient getStatusClient = null;
			using (var cancellationSource = new CancellationTokenSource())
			{
				cancellationSource.CancelAfter(timeoutSeconds);

				try
				{
					getStatusClient = new TcpClient();
					getStatusClient.SendTimeout = timeoutSeconds;
					getStatusClient.ReceiveTimeout = timeoutSeconds;

					//ConnectAsync has infinity timeut
					//https://stackoverflow.com/questions/21060728/tcpclient-connectasync-has-infinity-timeout/
					var connectTimneoutTask = Task.Delay(connectionTimeout);
					var connectTask = getStatusClient.ConnectAsync(rokuDevice.IP, ZendaNexAppPort);

					await (await Task.WhenAny(connectTimneoutTask, connectTask).ConfigureAwait(true)).ConfigureAwait(true);

					if (!getStatusClient.Connected)
						throw new Exception("Client is not connected");

					NetworkStream networkStream = getStatusClient.GetStream();
					var data = RokuControlMessagesBuilder.GetStatus();

					await networkStream.WriteAsync(data, 0, data.Length).ConfigureAwait(true);

					// Bytes not yet consumed lie in [readOffset, writeOffset). needHeader switches
					// between waiting for the 4-byte header and waiting for the bytesNeeded length
					// that GetMessageLength reports.
					bool needHeader = true;
					const int headerLen = 4;
					int bytesNeeded = headerLen;
					byte[] socketBuffer = new byte[Math.Max(bytesNeeded, 512)];
					int readOffset = 0;
					int writeOffset = 0;

					while (getStatusClient.Connected && !cancellationSource.Token.IsCancellationRequested)
					{
						int bytesRead = await networkStream.ReadAsync(socketBuffer, writeOffset, socketBuffer.Length - writeOffset, cancellationSource.Token).ConfigureAwait(true);

						if (bytesRead <= 0)
						{
							Logger.Log("ERROR: RokuCaster.getRokuMediaStatusAsync: no data");
							return null;
						}

						writeOffset += bytesRead;

						// The header is read in place and readOffset is not advanced. Example:
						// readOffset 0, writeOffset 300; the header yields 250, 300 ≥ 250, so the
						// payload is taken from offset 0 and readOffset becomes 250.
						while (writeOffset - readOffset >= bytesNeeded)
						{
							if (needHeader)
							{
								bytesNeeded = RokuHelper.GetMessageLength(socketBuffer, readOffset);
								needHeader = false;
							}
							else
							{
								var json = RokuHelper.GetMessagePayload(socketBuffer, readOffset, bytesNeeded);
								readOffset += bytesNeeded;

								needHeader = true;
								bytesNeeded = headerLen;

								var mediaStatus = RokuHelper.ParseMediaStatus(json);

								if (mediaStatus == null)
									Logger.Log("ERROR: RokuCaster.getRokuMediaStatusAsync: mediaStatus is null");

								// Returns on the first message, even if more bytes follow.
								return mediaStatus;
							}
						}

						// Moves the leftover bytes to the front. If the next length exceeds the
						// buffer, a buffer of exactly that size is allocated. Example: 512-byte
						// buffer, bytesNeeded 900, 512 bytes left: a 900-byte array with 512 bytes
						// copied, and writeOffset becomes 512.
						int bytesLeft = writeOffset - readOffset;

						if (bytesNeeded > socketBuffer.Length)
						{
							byte[] newBytes = new byte[bytesNeeded];
							Buffer.BlockCopy(socketBuffer, readOffset, newBytes, 0, bytesLeft);
							socketBuffer = newBytes;
						}
						else if (bytesLeft != 0)
							Buffer.BlockCopy(socketBuffer, readOffset, socketBuffer, 0, bytesLeft);

						readOffset = 0;
						writeOffset = bytesLeft;
					}
				}
				catch (Exception ex)
				{
					Logger.Log("ERROR: RokuCaster.getRokuMediaStatusAsync: " + ex.Message);
				}
				finally
				{
					// Runs on every exit, including the early returns.
					if (getStatusClient != null)
						getStatusClient.Dispose();
				}
			}

			return null;
		}

		/// <summary>
		/// Runs for the life of one connection, with each read guarded by a 12 s watchdog. Each
		/// status is handled on the main thread, and the loop waits for that handler, so statuses
		/// are processed one at a time and in order.
		/// </summary>
		private async Task readTaskAsync()
		{
			bool needHeader = true;
			const int headerLen = 4;
			int bytesNeeded = headerLen;
			byte[] socketBuffer = new byte[Math.Max(bytesNeeded, 512)];

			int readOffset = 0;
			int writeOffset = 0;

			//NOTE use a local client instance since the task is long living and client can change
			TcpClient connectedClient = client;

			while (!readCancellationTokenSource.Token.IsCancellationRequested)
			{
				int bytesRead = 0;

				try
				{
					// With no connected client, bytesRead stays 0 and control falls through to the
					// stream-closed branch, which starts recovery.
					if (connectedClient != null && connectedClient.Connected)
					{
						NetworkStream networkStream = connectedClient.GetStream();

						//reader timeout
						using (var readTimeoutTokenSource = new CancellationTokenSource(readWriteTimeout))
						{
							// Fires when a single read sees no data for 12 s and starts recovery
							// on its own, apart from this loop. Leaving the using block after a
							// read completes disposes the source, so the watchdog covers only that
							// one read.
							readTimeoutTokenSource.Token.Register(async () =>
							{
								Logger.Log("WARNING: RokuCaster.readTaskAsync (recover): Client didn't receive any data in last " + readWriteTimeout + " ms");
								await recoverSessionAsync().ConfigureAwait(true);
							});

							// Linked token: either the watchdog or cancelReadTask aborts the
							// pending read.
							using (var cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(readTimeoutTokenSource.Token, readCancellationTokenSource.Token))
							{
								bytesRead = await networkStream.ReadAsync(socketBuffer, writeOffset, socketBuffer.Length - writeOffset, cancellationToken.Token).ConfigureAwait(true);
							}
						}
					}
				}
				catch
				{
					//Client can be closed and socket can be null
					return;
				}

				if (bytesRead > 0)
				{
					writeOffset += bytesRead;

					while (writeOffset - readOffset >= bytesNeeded)
					{
						if (needHeader)
						{
							bytesNeeded = RokuHelper.GetMessageLength(socketBuffer, readOffset); ;
							needHeader = false;
						}
						else
						{
							var json = RokuHelper.GetMessagePayload(socketBuffer, readOffset, bytesNeeded); ;
							readOffset += bytesNeeded;

							needHeader = true;
							bytesNeeded = headerLen;

							var mediaStatus = RokuHelper.ParseMediaStatus(json);

							// An unparseable status: reconnect on the main thread with a fresh
							// client and reader, and end this reader.
							if (mediaStatus == null)
							{
								Logger.Log("WARNING: RokuCaster.readTaskAsync: mediaStatus is null; reconnecting");

								Device.BeginInvokeOnMainThread(async () =>
								{
									disposeTcpClient();
									await connectTcpClientAsync(CurrentCastDevice?.IP, null, false, true).ConfigureAwait(false);
								});

								return;
							}
							else
							{
								// Completed in the handler's finally block, so the reader resumes
								// even if the handler throws or returns early.
								var tcs = new TaskCompletionSource<bool>();

								Device.BeginInvokeOnMainThread(async () =>
								{
									try
									{
										// The channel opened but cannot play the codec: mark the
										// session connected, then report failure with the message,
										// which resets the session.
										if (mediaStatus.PlayerState == CastPlayerState.ErrorCodecNotSupported)
										{
											//Already connected and app is opened, but an error occured,
											//so print codec is not supported message

											IsSessionConnected = true;

											await raiseCastSessionCreatedAsync(false, StringResources.CastCodecNotSupportedErrorMessage).ConfigureAwait(true);

											return;
										}

										// Statuses are ignored while no item is current.
										if (CurrentCastItem != null)
										{
											//UPDATE play time in media list 
											var castItem = mediaStatus?.ToCastItem();

											// The channel switched to a different id, so that item
											// becomes current.
											if (!string.IsNullOrWhiteSpace(CurrentCastItem.Id) && castItem != null && !CurrentCastItem.Id.Equals(castItem.Id, StringComparison.Ordinal))
												CurrentCastItem = castItem;

											//set media controls and save state 
											if (showMediaControls && mediaStatus.Duration >= mediaStatus.Position && mediaStatus.Position >= 0)
											{
												//This is from c or d steps from CastDuringPlaybackTesting.docx (Playback of an RenraDex Cloud item that is not partially watched)
												if (mediaStatus.PlayerState == CastPlayerState.Playing || mediaStatus.PlayerState == CastPlayerState.Paused)
												{
													showMediaControls = false;
													//Get from Roku player state
													videoDuration = mediaStatus.Duration;
													cachedPosition = mediaStatus.Position;

													bookmarkStopwatch.Start();

													await raiseCastSessionCreatedAsync(true).ConfigureAwait(true);
												}
											}

											// Idle at position 0 is read as the channel closing or
											// the video finishing.
											bool isDeviceAppClosedOrFinished = mediaStatus.PlayerState == CastPlayerState.Idle && mediaStatus.Position == 0;

											// Entered either on that state or once the stopwatch
											// reaches 30 s, and only after the controls phase is
											// over.
											if (isDeviceAppClosedOrFinished || bookmarkStopwatch.ElapsedMilliseconds >= 30000)
											{
												if (!showMediaControls && IsSessionConnected)
												{
													if (isDeviceAppClosedOrFinished)
													{
														//video is finished watching

														//this is from c step from CastDuringPlaybackTesting.docx (Playback of an RenraDex Cloud item that is not partially watched)
														var itemDuration = videoDuration;
														if (itemDuration <= 0)
															itemDuration = CurrentCastItem.Duration;

														Logger.Log("INFO: RokuCaster.readTaskAsync: Update bookmarked time for current cast item, itemDuration=" + itemDuration + ", cachedPosition=" + cachedPosition);

														//NOTE Marked as watched if duration > 0
														if (itemDuration > 0 && Math.Abs(itemDuration - cachedPosition) < 60)
														{
															//raise VideoEnded event only
															CurrentCastItem.BookmarkTime = 0;
															raiseVideoEnded();

															//fullscreen is closing...
															raiseCastSessionEnded(EndSessionType.Disconnect, true);
															return;
														}
													}
													else
													{
														//this is from d step from CastDuringPlaybackTesting.docx (Playback of an RenraDex Cloud item that is not partially watched)
														//resume position
														Logger.Log("INFO: RokuCaster.readTaskAsync: Update bookmarked time for current cast item, position=" + mediaStatus.Position);

														// Periodic bookmark save; the restart schedules the
														// next save about 30 s later.
														CurrentCastItem.BookmarkTime = mediaStatus.Position;
														raiseTimerCallback();

														bookmarkStopwatch.Restart();
													}
												}
											}

											//update media controls
											cachedPosition = mediaStatus.Position;
											raiseMediaStatusChanged(mediaStatus.Position, mediaStatus.Duration, mediaStatus.PlayerState);
										}
									}
									catch (Exception ex)
									{
										Logger.Log("WARNING: RokuCaster.readTaskAsync (BeginInvokeOnMainThread): " + ex.Message);
									}
									finally
									{
										// The null-conditional is harmless; tcs is always set
										// here.
										tcs?.TrySetResult(true);
									}
								});

								await tcs.Task.ConfigureAwait(true);
							}
						}
					}

					// Same buffer compaction as in getRokuMediaStatusAsync.
					int bytesLeft = writeOffset - readOffset;

					if (bytesNeeded > socketBuffer.Length)
					{
						byte[] newBytes = new byte[bytesNeeded];
						Buffer.BlockCopy(socketBuffer, readOffset, newBytes, 0, bytesLeft);
						socketBuffer = newBytes;
					}
					else if (bytesLeft != 0)
						Buffer.BlockCopy(socketBuffer, readOffset, socketBuffer, 0, bytesLeft);

					readOffset = 0;
					writeOffset = bytesLeft;

				}
				else
				{
					//stream closed
					Logger.Log("WARNING: RokuCaster.readTaskAsync: stream closed");
					// Recovery reconnects with a new reader if it succeeds, so this reader exits
					// afterwards.
					await recoverSessionAsync().ConfigureAwait(true);

					return;
				}

			}
		}

		/// <summary>
		/// Runs on the main thread. Up to 3 times it asks the device for its active app and, if
		/// that is this channel, reconnects without controls and without the timeout timer. It then
		/// replays pending commands or decides how the session ends.
		/// </summary>
		private async Task recoverSessionAsync()
		{
			Logger.Log("INFO: RokuCaster.recoverSessionAsync");

			await Device.InvokeOnMainThreadAsync(async () =>
			{
				//NOTE check if CastVideoControllerPage fullscreen is active
				bool fullScreen = Application.Current?.MainPage is NavigationPage && (Application.Current?.MainPage as NavigationPage)?.CurrentPage is CastVideoControllerPage;

				bool isConnected = false;
				var device = CurrentCastDevice;
				bool deviceIsOK = false;

				disposeTcpClient();

				try
				{
					// A null device skips the loop, so isConnected and deviceIsOK stay false and
					// the session ends as unavailable.
					for (int i = 0; i < recoveringTries && device != null; i++)
					{
						Logger.Log("INFO: RokuCaster.recoverSessionAsync: Trying to recover the client: Try number " + (i + 1));

						RokuActiveApp app;

						try
						{
							app = await device.GetActiveAppAsync(TimeSpan.FromSeconds(6)).ConfigureAwait(true);
							deviceIsOK = true;
						}
						catch (Exception ex)
						{
							Logger.Log("INFO: RokuCaster.recoverSessionAsync: " + ex.Message);
							app = null;
							deviceIsOK = false;
						}

						if (app != null && isRokuActiveAppZendaNex(app))
						{
							disposeTcpClient();

							isConnected = await connectTcpClientAsync(device.IP, null, false, true, false, false).ConfigureAwait(true);
						}

						// Stops early once connected, or when the app is in the background.
						if (isConnected || AppState.Sleeping)
						{
							Logger.Log("INFO: RokuCaster.recoverSessionAsync: Break the recovering process: isConnected=" + isConnected + ", app is in background=" + AppState.Sleeping);
							break;
						}

						if (i < (recoveringTries - 1))
						{
							await Task.Delay(recoveringTriesDelay).ConfigureAwait(true);
						}
					}
				}
				catch (Exception ex)
				{
					//catch for each the try
					Logger.Log("ERROR: RokuCaster.recoverSessionAsync (device state): " + ex.Message);
				}

				//Try to recover cast session on recent timeline
				try
				{
					//Recover casting

					//NOTE Execute unExecutedCommands first, before current cast item starts
					if (isConnected)
					{
						Logger.Log("INFO: RokuCaster.recoverSessionAsync: Client was recovered: Unexecuted commands count=" + unExecutedCommands.Count);

						CastCommand castCommand;

						// A pending Stop takes priority and excludes Seek and PlayPause. Replays
						// pass false, so a failed replay is not queued again.
						if (unExecutedCommands.TryGetValue(CastCommandType.Stop, out castCommand))
						{
							Logger.Log("INFO: RokuCaster.recoverSessionAsync: Trying to execute an unexecuted 'Stop' command");
							await EndSessionAsync(EndSessionType.StopCasting, false).ConfigureAwait(true);
						}
						else
						{
							//execute seek command
							if (unExecutedCommands.TryGetValue(CastCommandType.Seek, out castCommand))
							{
								Logger.Log("INFO: RokuCaster.recoverSessionAsync: Trying to execute an unexecuted 'Seek' command");
								await SeekAsync(((SeekCastCommand)castCommand).Position, false).ConfigureAwait(true);
							}

							//execute play/pause command
							if (unExecutedCommands.TryGetValue(CastCommandType.PlayPause, out castCommand))
							{
								Logger.Log("INFO: RokuCaster.recoverSessionAsync: Trying to execute an unexecuted 'PlayPause' command");
								await PlayPauseAsync(((PlayPauseCommand)castCommand).IsPlaying, false).ConfigureAwait(true);
							}
						}

						// Cleared whether or not the replays succeeded.
						unExecutedCommands.Clear();
					}
					else
					{
						//WARNING Stop all unexecuted commands
						unExecutedCommands.Clear();

						Logger.Log("WARNING: RokuCaster.recoverSessionAsync: Client was not recovered: IsSessionConnected=" + IsSessionConnected + ", deviceIsOK=" + deviceIsOK);

						// A session that was never created is reported as failed.
						if (!IsSessionConnected)
						{
							Logger.Log("WARNING: RokuCaster.recoverSessionAsync: Cast session is not available");

							await raiseCastSessionCreatedAsync(false).ConfigureAwait(true);
						}
						else if (deviceIsOK)
						{
							Logger.Log("INFO: RokuCaster.recoverSessionAsync: Try to connect to the available Roku device");

							//UI: force reset current playing item on UI
							videoDuration = -1;
							cachedPosition = -1;
							itemToCast = null;
							CurrentCastItem = null;
						}
						else
						{
							Logger.Log("WARNING: RokuCaster.recoverSessionAsync: Roku device is not available");

							raiseCastSessionEnded(EndSessionType.Disconnect);

							//remove device if needed
							if (device != null)
							{
								//remove from available list and prevent Roku channel starting/installation
								CurrentCastDevice = null;
								RokuDeviceFinder.Instance.RemoveDevice(device);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Log("ERROR: RokuCaster.recoverSessionAsync: " + ex.Message);

					unExecutedCommands.Clear();
					raiseCastSessionEnded(EndSessionType.Disconnect);
				}
			}).ConfigureAwait(true);
		}
		#endregion

		#region Helpers

		private bool isRokuActiveAppZendaNex(RokuActiveApp rokuActiveApp)
		{
			return (rokuActiveApp.ID == ZendaNexAppPrdID || rokuActiveApp.ID == ZendaNexAppDevID) && rokuActiveApp.Name == ZendaNexAppName;
		}

		#endregion

		#region Reader

		/// <summary>
		/// Cancelling the old source aborts the old reader's pending read through its linked token.
		/// A new source and reader are then created for the current client.
		/// </summary>
		private async Task initReaderAsync()
		{
			Logger.Log("INFO: RokuCaster.initReaderAsync");

			cancelReadTask();

			if (readTask.Status == TaskStatus.RanToCompletion)
				await readTask.ConfigureAwait(true);

			readCancellationTokenSource = new CancellationTokenSource();

			// Task<Task> with LongRunning, unwrapped, so readTask stands for the whole async loop
			// and not just its first synchronous part. LogExceptions is attached before Start.
			var t = new Task<Task>(readTaskAsync, readCancellationTokenSource.Token, TaskCreationOptions.LongRunning);

			readTask = t.Unwrap();
			readTask.LogExceptions();
			t.Start();
		}

		private void cancelReadTask()
		{
			Logger.Log("INFO: RokuCaster.cancelReadTask");

			//do not dispose task, it will error Task could not cancel
			//instead keep task live and do not change/reassign/dispose
			readCancellationTokenSource?.Cancel();
		}
		#endregion

		#region Timeout timer

		private void disposeTimeoutTimer()
		{
			if (timeoutTimer != null)
			{
				// Stops any pending callback before the timer is disposed.
				timeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);
				timeoutTimer.Dispose();
				timeoutTimer = null;
			}
		}

		/// <summary>
		/// One-shot timer: if no success is reported within 40000 ms, it reports failure on the
		/// main thread. A successful raiseCastSessionCreatedAsync disposes it first.
		/// </summary>
		private void initTimeoutTimer()
		{
			disposeTimeoutTimer();

			timeoutTimer = new Timer(_ =>
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					Logger.Log("WARNING: RokuCaster.initTimeoutTimer: Video did not start for " + bufferingTimeout + " seconds, so raise cast session created (false) event manually");

					try
					{
						await raiseCastSessionCreatedAsync(false, null, false).ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						Logger.Log("ERROR: RokuCaster.initTimeoutTimer: " + ex.Message);
					}
				});

			}, null, bufferingTimeout * 1000, Timeout.Infinite);
		}

		#endregion

		public List<IDevice> GetCastDevices()
		{
			Logger.Log("INFO: RokuCaster.GetCastDevices");

			// Returns a copy, so later discovery changes do not alter the caller's list.
			return RokuDeviceFinder.Instance.Devices.ToList();
		}

		/// <summary>
		/// Base type for commands queued in unExecutedCommands and replayed by recoverSessionAsync.
		/// </summary>
		private abstract class CastCommand
		{
			public abstract CastCommandType CastCommandType { get; }
		}

		private enum CastCommandType
		{
			PlayPause,
			Seek,
			Stop
		}

		private sealed class StopCommand : CastCommand
		{
			public override CastCommandType CastCommandType { get { return CastCommandType.Stop; } }
		}

		private sealed class SeekCastCommand : CastCommand
		{
			public override CastCommandType CastCommandType { get { return CastCommandType.Seek; } }

			public double Position { get; private set; }

			public SeekCastCommand(double position)
			{
				Position = position;
			}
		}

		private sealed class PlayPauseCommand : CastCommand
		{
			public override CastCommandType CastCommandType { get { return CastCommandType.PlayPause; } }

			public bool IsPlaying { get; private set; }

			public PlayPauseCommand(bool isPlaying)
			{
				IsPlaying = isPlaying;
			}
		}

		#region CastClient Methods

		/// <summary>
		/// On failure the new seek replaces any queued one, so only the latest position is
		/// replayed.
		/// </summary>
		public async Task SeekAsync(double position, bool saveCommandOnFail = true)
		{
			Logger.Log("INFO: RokuCaster.SeekAsync: position = " + position + ", saveCommandOnFail=" + saveCommandOnFail);

			try
			{
				if (!isClientConnected)
					throw new Exception("Client is not connected");

				byte[] data = RokuControlMessagesBuilder.GetSeek(position);
				await client.GetStream().WriteAsync(data, 0, data.Length).ConfigureAwait(true);
			}
			catch (Exception ex)
			{
				Logger.Log("ERROR: RokuCaster.SeekAsync: " + ex.Message);

				if (saveCommandOnFail)
				{
					var cmd = new SeekCastCommand(position);

					if (!unExecutedCommands.ContainsKey(cmd.CastCommandType))
						unExecutedCommands.Add(cmd.CastCommandType, cmd);
					else
						unExecutedCommands[cmd.CastCommandType] = cmd;
				}
			}
		}

		/// <summary>
		/// First asks the device through CurrentCastDevice.PlayPauseAsync and sends the control
		/// message only when that answer is not OK. Returns false only on an exception. Unlike
		/// seek, the first queued play/pause is kept and later ones are dropped.
		/// </summary>
		public async Task<bool> PlayPauseAsync(bool isPlaying, bool saveCommandOnFail = true)
		{
			Logger.Log("INFO: RokuCaster.PlayPauseAsync: isPlaying = " + isPlaying + ", saveCommandOnFail=" + saveCommandOnFail);

			try
			{
				if (!isClientConnected)
					throw new Exception("Client is not connected");

				var status = await CurrentCastDevice.PlayPauseAsync(TimeSpan.FromSeconds(15)).ConfigureAwait(true);

				if (status != HttpStatusCode.OK)
				{
					byte[] data = RokuControlMessagesBuilder.PlayPause(isPlaying);
					await client.GetStream().WriteAsync(data, 0, data.Length).ConfigureAwait(true);
				}

				return true;
			}
			catch (Exception ex)
			{
				Logger.Log("ERROR: RokuCaster.PlayPauseAsync: " + ex.Message);

				if (saveCommandOnFail)
				{
					var cmd = new PlayPauseCommand(isPlaying);

					if (!unExecutedCommands.ContainsKey(cmd.CastCommandType))
						unExecutedCommands.Add(cmd.CastCommandType, cmd);
				}
			}

			return false;
		}

		/// <summary>
		/// Marks the session disconnected at once. Saves the bookmark from a separate status
		/// connection (12 s default) and sends Stop for StopCasting. Always ends in
		/// raiseCastSessionEnded, which resets the session and passes the device to listeners.
		/// </summary>
		public async Task EndSessionAsync(EndSessionType type, bool saveCommandOnFail = true)
		{
			Logger.Log("INFO: RokuCaster.EndSessionAsync: type = " + type + ", saveCommandOnFail=" + saveCommandOnFail);

			IsSessionConnected = false;

			var rokuDevice = CurrentCastDevice;

			if (rokuDevice != null)
			{
				var currentCastItem = CurrentCastItem;

				if (currentCastItem != null)
				{
					var mediaStatus = await getRokuMediaStatusAsync(rokuDevice).ConfigureAwait(true);

					if (mediaStatus != null && mediaStatus.Position >= 0)
					{
						currentCastItem.BookmarkTime = mediaStatus.Position;
						raiseVideoEnded();
					}
				}

				// Disconnect sends nothing, so the channel keeps playing on the device.
				if (type == EndSessionType.StopCasting)
				{
					try
					{
						if (!isClientConnected)
							throw new Exception("Client is not connected");

						byte[] data = RokuControlMessagesBuilder.Stop();
						await client.GetStream().WriteAsync(data, 0, data.Length).ConfigureAwait(true);
					}
					catch (Exception ex)
					{
						Logger.Log("ERROR: RokuCaster.EndSessionAsync: " + ex.Message);

						if (saveCommandOnFail)
						{
							var cmd = new StopCommand();

							if (!unExecutedCommands.ContainsKey(cmd.CastCommandType))
								unExecutedCommands.Add(cmd.CastCommandType, cmd);
						}
					}
				}
			}

			//Roku user always can quit app manually from settings
			raiseCastSessionEnded(type, false, rokuDevice);
		}
		#endregion

		#region Event Triggers

		private void raiseCastSessionCreating()
		{
			CreatingCastSession?.Invoke(this, EventArgs.Empty);
		}

		private void raiseStartCastItem(CastItem castItem, CastDevice castDevice)
		{
			StartCastItem?.Invoke(this, castItem, castDevice);
		}

		/// <summary>
		/// Success stops the timeout timer and marks the session connected. Failure resets the
		/// whole session, clearing the device and item.
		/// </summary>
		private async Task raiseCastSessionCreatedAsync(bool success, string message = null, bool silentConnection = false)
		{
            if (success)
			{
				disposeTimeoutTimer();
				IsSessionConnected = true;
			}
			else
			{
				resetSession();

				if (IsSessionConnected)
				{
					Logger.Log("WARNING: RokuCaster.raiseCastSessionCreatedAsync: Disconnecting from current cast session");
					await EndSessionAsync(EndSessionType.Disconnect).ConfigureAwait(true);
				}
			}

            // Fired after the state changes, so handlers see the updated session.
            CastSessionCreated?.Invoke(this, new SessionCreatedEventArgs(success, message, silentConnection));
		}

		private void raiseCurrentCastItemChanged()
        {
            CurrentCastItemChanged?.Invoke(this, EventArgs.Empty);
		}

		private void raiseVideoEnded()
		{
			VideoEnded?.Invoke(this, EventArgs.Empty);
		}

		private void raiseTimerCallback()
		{
			TimerCallback?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// With stayConnectedToDevice the reset keeps the device and no CastSessionEnded event is
		/// raised.
		/// </summary>
		private void raiseCastSessionEnded(EndSessionType endSessionType = EndSessionType.Disconnect, bool stayConnectedToDevice = false, CastDevice castDevice = null)
		{
			Logger.Log("INFO: RokuCaster.raiseCastSessionEnded: Stay connected to device=" + stayConnectedToDevice);

            resetSession(stayConnectedToDevice);

            if (!stayConnectedToDevice)
			    CastSessionEnded?.Invoke(this, endSessionType, castDevice);
		}

		private void raiseMediaStatusChanged(double position, double duration, CastPlayerState playerState)
		{
			StatusChanged?.Invoke(this, new CastStatus(position, duration, playerState));
		}

		private void raiseAvailableCastDevicesChanged()
		{
			Logger.Log("INFO: RokuCaster.raiseAvailableCastDevicesChanged");

			var devices = RokuDeviceFinder.Instance.Devices;
			// Reports 0 when the finder has no device list.
			AvailableCastDevicesChanged?.Invoke(this, devices == null ? 0 : devices.Count);
		}

		#endregion
	}
}
