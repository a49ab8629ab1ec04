/*
 * Coordinates casting across three back ends (GoogleCastService, AmazonFlingService and
 * RokuCaster), or only ChromecastDeviceFinder on Android TV, behind one static facade for the UI.
 * Init binds device discovery events and starts the back ends. BindLibraryCastEvents and
 * BindVideoModelEvents must be called separately to route session, item, status and volume events
 * into the shared CastVideoViewModel and into the Cloud's CastViewModel and Library. The
 * session-created handlers reset the loading flags and refresh the view model, then either push
 * the controller page or show an alert. Session-end, video-end and timer events save the current
 * item's bookmark, commands such as PlayPause, Seek and EndSession dispatch on CastDeviceType, and
 * a static list of devices with local sessions decides when the local web server is stopped.
 */
using System;
using ZendaNex.Abstract;
using ZendaNex.Model;
using System.Collections.Generic;
using ZendaNex.ViewModel;
using System.Diagnostics;
using System.Linq;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace ZendaNex
{
	/// <summary>
	/// All state lives in static fields and is shared app-wide, so Init and Dispose are the only
	/// set-up and tear-down points.
	/// </summary>
	public static class CastManager
	{
		/// <summary>
		/// One view model is shared by every CastVideoControllerPage pushed here. Handlers call
		/// Update(null, null) before refilling it so that data from a previous device or item is
		/// never shown.
		/// </summary>
		public static CastVideoViewModel CastVideoViewModel { get; } = new CastVideoViewModel();

		/// <summary>
		/// Raised at the end of every back-end status update, whether or not the view model was
		/// changed, with the reporting back end as sender.
		/// </summary>
		public static event EventHandler OnStatusChanged;

		/// <summary>
		/// Raised with the back end as sender and its new current item, which is null when that
		/// back end no longer holds an item.
		/// </summary>
		public static event EventHandler<CastItem> OnCastItemChanged;

		/// <summary>
		/// Resolved on every access and never cached. It is null when the application's
		/// BindingContext is not a Cloud, and the members below that dereference it without a check
		/// require a Cloud to be bound.
		/// </summary>
		private static Library library =>
			(Application.Current.BindingContext as Cloud)?.Library;

		/// <summary>
		/// Resolved on every access from the bound Cloud, like library. It is null when no Cloud is
		/// the BindingContext.
		/// </summary>
		private static CastViewModel castViewModel =>
			(Application.Current.BindingContext as Cloud)?.CastViewModel;

		/// <summary>
		/// Throttles discovery in RequestUpdateDevices: a full search restart happens only when
		/// forced, when the stopwatch is not running, or when 60 seconds have passed since Init or
		/// the last restart.
		/// </summary>
		private static Stopwatch restartSearchStopWatch = new Stopwatch();
		/// <summary>
		/// Devices that have had a local item started on them. The local web server is stopped only
		/// when this list becomes empty. Membership uses Contains, so CastDevice equality decides
		/// what counts as a duplicate.
		/// </summary>
		private static List<CastDevice> cachedLocalSessionsDevices = new List<CastDevice>();

		/// <summary>
		/// Public so that callers outside this class can show it. The private messages below are
		/// used only by the session-created handlers.
		/// </summary>
		public const string ErrorCodecNotSupportedMessage = "This device does not support RenraDex Full HD (1080p) recordings. Try casting to a different device or re-record in HD (720p).";
		/// <summary>
		/// Used when a session fails without its own message and IsFromGlobalCast is false.
		/// </summary>
		private const string errorCastingMessage = "There was an error casting the selected item.";
		/// <summary>
		/// Used when a session fails without its own message and IsFromGlobalCast is true.
		/// </summary>
		private const string errorConnectingMessage = "There was an error connecting to the selected device.";
		public const string WarningRenraDexReceiverNotInstalled = "Please install or update the RenraDex Cloud Cast companion app on your TV to start watching this video.";
		/// <summary>
		/// Body of the prompt shown when a session connects but its back end has no current item.
		/// The prompt's second button disconnects.
		/// </summary>
		private const string noMediaPlaying = "No RenraDex media playing.";
		public const string ErrorGenericCastingMessage = "There was an error casting the selected item.";
		#region Init/Dispose

		/// <summary>
		/// Must run before the other members, because it binds the discovery events and starts the
		/// stopwatch. On Android TV only ChromecastDeviceFinder searches; on other platforms the
		/// three back ends are initialised instead.
		/// </summary>
		public static void Init()
		{
			// Binding comes before any search starts, so devices found immediately still reach
			// onDevicesAvailable.
			bindCastEvents();
			if (DeviceInfoService.Instance.IsAndroidTV)
				ChromecastDeviceFinder.Instance.StartSearch();
			else
			{
				GoogleCastService.Instance.InstanceInit();
				AmazonFlingService.Instance.Init();
				RokuCaster.Instance.Init();
			}
			// Starting the stopwatch here means a RequestUpdateDevices call within 60 seconds
			// refills the list from cached devices instead of restarting the search.
			restartSearchStopWatch.Start();
		}

		/// <summary>
		/// Detaches the video-model and discovery handlers first, then disposes the platform's back
		/// ends and the cast view model.
		/// </summary>
		public static void Dispose()
		{
			unBindVideoModelEvents();
			unbindCastEvents();
			if (DeviceInfoService.Instance.IsAndroidTV)
				ChromecastDeviceFinder.Instance.Dispose();
			else
			{
				AmazonFlingService.Instance.Dispose();
				RokuCaster.Instance.Dispose();
			}
			// castViewModel is null when no Cloud is bound, hence the null-conditional call.
			castViewModel?.Dispose();
		}
		#endregion
		#region BindLibraryCastEvents
		#region UnBindLibraryCastEvents

		/// <summary>
		/// Mirror image of BindLibraryCastEvents. Removing a handler that was never added has no
		/// effect on a C# event, so this can run before any binding.
		/// </summary>
		private static void unBindLibraryCastEvents()
		{
			if (DeviceInfoService.Instance.IsAndroidTV)
				return;
			GoogleCastService.Instance.CurrentCastItemChanged -= currentGoogleCastItemChanged;
			AmazonFlingService.Instance.CurrentCastItemChanged -= currentAmazonFlingItemChanged;
			RokuCaster.Instance.CurrentCastItemChanged -= currentRokuCastItemChanged;

			GoogleCastService.Instance.AvailableCastDevicesChanged -= onAvailableCastDevicesChanged;
			AmazonFlingService.Instance.AvailableCastDevicesChanged -= onAvailableCastDevicesChanged;
			RokuCaster.Instance.AvailableCastDevicesChanged -= onAvailableCastDevicesChanged;

			GoogleCastService.Instance.CreatingCastSession -= onCreatingCastSession;
			AmazonFlingService.Instance.CreatingCastSession -= onCreatingCastSession;
			RokuCaster.Instance.CreatingCastSession -= onCreatingCastSession;

			GoogleCastService.Instance.CastSessionEnded -= onCastSessionEnded;
			AmazonFlingService.Instance.CastSessionEnded -= onCastSessionEnded;
			RokuCaster.Instance.CastSessionEnded -= onCastSessionEnded;

			GoogleCastService.Instance.VideoEnded -= onVideoEnded;
			AmazonFlingService.Instance.VideoEnded -= onVideoEnded;
			RokuCaster.Instance.VideoEnded -= onVideoEnded;

			GoogleCastService.Instance.OnTimerCallback -= onTimerCallback;
			AmazonFlingService.Instance.OnTimerCallback -= onTimerCallback;
			RokuCaster.Instance.OnTimerCallback -= onTimerCallback;

			GoogleCastService.Instance.CastSessionCreated -= onGoogleCastSessionCreated;
			AmazonFlingService.Instance.CastSessionCreated -= onAmazonFlingSessionCreated;
			RokuCaster.Instance.CastSessionCreated -= onRokuCastSessionCreated;

			GoogleCastService.Instance.OnStartCastItem -= onStartCastItem;
			AmazonFlingService.Instance.OnStartCastItem -= onStartCastItem;
			RokuCaster.Instance.OnStartCastItem -= onStartCastItem;

			ReachabilityHelperService.Instance.NetworkStatusChanged -= onNetworkStatusChanged;
		}
		#endregion
		/// <summary>
		/// Removes every handler before adding it again, so repeated calls never subscribe a
		/// handler twice. On Android TV it does nothing, and only the discovery events from
		/// bindCastEvents are used there.
		/// </summary>
		public static void BindLibraryCastEvents()
		{
			if (DeviceInfoService.Instance.IsAndroidTV)
				return;
			unBindLibraryCastEvents();
			GoogleCastService.Instance.CurrentCastItemChanged += currentGoogleCastItemChanged;
			AmazonFlingService.Instance.CurrentCastItemChanged += currentAmazonFlingItemChanged;
			RokuCaster.Instance.CurrentCastItemChanged += currentRokuCastItemChanged;

			GoogleCastService.Instance.AvailableCastDevicesChanged += onAvailableCastDevicesChanged;
			AmazonFlingService.Instance.AvailableCastDevicesChanged += onAvailableCastDevicesChanged;
			RokuCaster.Instance.AvailableCastDevicesChanged += onAvailableCastDevicesChanged;

			GoogleCastService.Instance.CreatingCastSession += onCreatingCastSession;
			AmazonFlingService.Instance.CreatingCastSession += onCreatingCastSession;
			RokuCaster.Instance.CreatingCastSession += onCreatingCastSession;

			GoogleCastService.Instance.CastSessionEnded += onCastSessionEnded;
			AmazonFlingService.Instance.CastSessionEnded += onCastSessionEnded;
			RokuCaster.Instance.CastSessionEnded += onCastSessionEnded;

			GoogleCastService.Instance.VideoEnded += onVideoEnded;
			AmazonFlingService.Instance.VideoEnded += onVideoEnded;
			RokuCaster.Instance.VideoEnded += onVideoEnded;

			GoogleCastService.Instance.OnTimerCallback += onTimerCallback;
			AmazonFlingService.Instance.OnTimerCallback += onTimerCallback;
			RokuCaster.Instance.OnTimerCallback += onTimerCallback;

			// Each back end gets its own session-created handler because each handler reads that
			// service's current device and item.
			GoogleCastService.Instance.CastSessionCreated += onGoogleCastSessionCreated;
			AmazonFlingService.Instance.CastSessionCreated += onAmazonFlingSessionCreated;
			RokuCaster.Instance.CastSessionCreated += onRokuCastSessionCreated;

			GoogleCastService.Instance.OnStartCastItem += onStartCastItem;
			AmazonFlingService.Instance.OnStartCastItem += onStartCastItem;
			RokuCaster.Instance.OnStartCastItem += onStartCastItem;

			// Losing Wi-Fi ends all sessions in onNetworkStatusChanged.
			ReachabilityHelperService.Instance.NetworkStatusChanged += onNetworkStatusChanged;
		}

		/// <summary>
		/// Runs when a back end starts an item on a device. An analytics event is logged only if
		/// the device has a non-blank name; the local-session tracking is then updated in every
		/// case.
		/// </summary>
		private static void onStartCastItem(object sender, CastItem castItem, CastDevice castDevice)
		{
			Logger.Log("INFO: CastManager.onStartCastItem");

			if (!string.IsNullOrWhiteSpace(castDevice?.FriendlyName))
			{
				string action;
				// IsLocal is checked before IsHome, so an item with both flags is logged as a
				// device item. An item with neither flag is logged as a cloud item.
				if (castItem.IsLocal)
					action = "Casting_Device_Item_Cast_Started";
				else if (castItem.IsHome)
					action = "Casting_Home_Item_Cast_Started";
				else
					action = "Casting_Cloud_Item_Cast_Started";
				// The keys are the analytics property names, and the values come straight from the
				// item and device.
				AnalyticsEventTrackerService.Instance.LogCustomEvent(
					action,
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
					});
			}

			// A local item records the device. Any other item, including a null one, removes the
			// device and may stop the web server.
			stopWebServerIfNeeded(castItem?.IsLocal ?? false, castDevice);
		}

		/// <summary>
		/// All work is queued to the main thread so that the view-model flags and the library
		/// notifications are updated there.
		/// </summary>
		private static void onNetworkStatusChanged(object sender, NetworkStatus networkStatus)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				// Checked inside the queued action. On Android TV nothing is disconnected and the
				// library is not refreshed.
				if (DeviceInfoService.Instance.IsAndroidTV)
					return;
				// HasFlag tests only the Wi-Fi bit, so a status that includes Wi-Fi together with
				// other flags still counts as being on Wi-Fi.
				if (!networkStatus.HasFlag(NetworkStatus.ReachableViaWiFiNetwork))
				{
					Logger.Log("WARNING: CastManager.onNetworkStatusChanged: Device is not on Wi-Fi anymore so disconnect it from all sessions");

					// Cleared before disconnecting, so a pending session spinner does not stay
					// visible after the network is gone.
					creatingSession = false;

					if (castViewModel != null)
					{
						castViewModel.DialogAnimationRequested = false;
						castViewModel.IsLoading = false;
					}

					// The three back ends are ended in order inside one try. An exception from one
					// skips the later ones and is only logged.
					try
					{
						if (GoogleCastService.Instance.IsSessionConnected)
							GoogleCastService.Instance.EndSession(EndSessionType.Disconnect);
						if (AmazonFlingService.Instance.IsSessionConnected)
							await AmazonFlingService.Instance.EndSession(EndSessionType.Disconnect).ConfigureAwait(true);
						if (RokuCaster.Instance.IsSessionConnected)
							await RokuCaster.Instance.EndSession(EndSessionType.Disconnect, true).ConfigureAwait(true);
					}
					catch (Exception ex)
					{
						Logger.Log("ERROR: CastManager.onNetworkStatusChanged: " + ex.Message);
					}
				}
				// Runs whether or not Wi-Fi was lost, so the library re-evaluates session state
				// and cast availability on every network change.
				if (library != null)
				{
					library.OnIsSessionConnectedChanged();
					library.OnCanCastChanged();
				}
			});
		}

		/// <summary>
		/// An async void event handler, so an exception after the await cannot be observed by the
		/// back end that raised the event. It notifies the library and the OnCastItemChanged
		/// subscribers. It then fills the view model when an item is present; otherwise it clears
		/// the view model and closes any open controller page.
		/// </summary>
		private static async void currentGoogleCastItemChanged(object sender, EventArgs e)
		{
			Logger.Log("INFO: CastManager.currentGoogleCastItemChanged");
			library.OnIsSessionConnectedChanged();
			var currentCastItem = GoogleCastService.Instance.CurrentCastItem;
			OnCastItemChanged?.Invoke(GoogleCastService.Instance, currentCastItem);
			if (currentCastItem != null)
				CastVideoViewModel.Update(GoogleCastService.Instance.CurrentCastDevice, currentCastItem);
			else
			{
				CastVideoViewModel.Update(null, null);
				// The page is closed only when it is the current page of a NavigationPage root.
				// Otherwise only the view model is cleared.
				if ((Application.Current.MainPage as NavigationPage)?.CurrentPage is CastVideoControllerPage castVideoControllerPage)
					await castVideoControllerPage.Close().ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Same flow as currentGoogleCastItemChanged, but it reads AmazonFlingService's current
		/// item and device.
		/// </summary>
		private static async void currentAmazonFlingItemChanged(object sender, EventArgs e)
		{
			Logger.Log("INFO: CastManager.currentAmazonFlingItemChanged");
			library.OnIsSessionConnectedChanged();
			CastItem currentCastItem = AmazonFlingService.Instance.CurrentCastItem;
			OnCastItemChanged?.Invoke(AmazonFlingService.Instance, currentCastItem);
			if (currentCastItem != null)
				CastVideoViewModel.Update(AmazonFlingService.Instance.CurrentCastDevice, currentCastItem);
			else
			{
				CastVideoViewModel.Update(null, null);
				if ((Application.Current.MainPage as NavigationPage)?.CurrentPage is CastVideoControllerPage castVideoControllerPage)
					await castVideoControllerPage.Close().ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Same flow as currentGoogleCastItemChanged, but it reads RokuCaster's current item and
		/// device.
		/// </summary>
		private static async void currentRokuCastItemChanged(object sender, EventArgs e)
		{
			Logger.Log("INFO: CastManager.currentRokuCastItemChanged");
			library.OnIsSessionConnectedChanged();
			CastItem currentCastItem = RokuCaster.Instance.CurrentCastItem;
			OnCastItemChanged?.Invoke(RokuCaster.Instance, currentCastItem);
			if (currentCastItem != null)
				CastVideoViewModel.Update(RokuCaster.Instance.CurrentCastDevice, currentCastItem);
			else
			{
				CastVideoViewModel.Update(null, null);
				if ((Application.Current.MainPage as NavigationPage)?.CurrentPage is CastVideoControllerPage castVideoControllerPage)
					await castVideoControllerPage.Close().ConfigureAwait(true);
			}
		}

		/// <summary>
		/// The count argument is ignored. Any change in available devices only asks the library to
		/// recompute whether casting is possible.
		/// </summary>
		private static void onAvailableCastDevicesChanged(object sender, int e)
		{
			Logger.Log("INFO: CastManager.onAvailableCastDevicesChanged");
			library.OnCanCastChanged();
		}

		/// <summary>
		/// Set by onCreatingCastSession. It is cleared by the session-created handlers, by
		/// onCastSessionEnded, by loss of Wi-Fi, and by CanCast when it returns false.
		/// CreatingSession exposes it.
		/// </summary>
		private static bool creatingSession;

		private static void onCreatingCastSession(object sender, EventArgs e)
		{
			Logger.Log("INFO: CastManager.onCreatingCastSession");
			// The chained assignment sets both the shared flag and the view model's loading
			// indicator to true.
			castViewModel.IsLoading = creatingSession = true;
		}

		/// <summary>
		/// Clears the view model and the loading state, then saves the bookmark of whatever item
		/// CurrentCastItem still returns. Only StopCasting releases the device from local-session
		/// tracking; Disconnect leaves it recorded.
		/// </summary>
		private static void onCastSessionEnded(object sender, EndSessionType e, CastDevice castDevice)
		{
			Logger.Log("INFO: CastManager.onCastSessionEnded");
			CastVideoViewModel.Update(null, null);
			castViewModel.IsLoading = creatingSession = false;
			library.OnIsSessionConnectedChanged();
			setCastItemBookmarkTime();
			if (e == EndSessionType.StopCasting)
				stopWebServerIfNeeded(false, castDevice);
		}

		/// <summary>
		/// Keeps cachedLocalSessionsDevices up to date and stops the server when the list empties.
		/// Example: local items cast to devices A and B record both. A cloud item on A removes A,
		/// and B keeps the server running. Stopping B empties the list, so Stop(false) runs. A null
		/// device does nothing.
		/// </summary>
		private static void stopWebServerIfNeeded(bool isLocal, CastDevice castDevice)
		{
			Logger.Log("INFO: CastManager.stopWebServerIfNeeded: isLocal=" + isLocal + ", device's name=" + castDevice?.FriendlyName);

			if (castDevice != null)
			{
				if (isLocal)
				{
					if (!cachedLocalSessionsDevices.Contains(castDevice))
						cachedLocalSessionsDevices.Add(castDevice);
				}
				else
				{
					if (cachedLocalSessionsDevices.Contains(castDevice))
						cachedLocalSessionsDevices.Remove(castDevice);
					// Also reached when the device was never in the list, so a non-local start or
					// a stop on any device calls Stop again while the list is empty.
					if (cachedLocalSessionsDevices.Count <= 0)
					{
						// A failing Stop is logged and swallowed, so the caller's session handling
						// continues.
						try
						{
							Logger.Log("INFO: CastManager.stopWebServerIfNeeded: Stop the web server since there are no active local sessions");
							SimpleHttpServerService.Instance.Stop(false);
						}
						catch (Exception ex)
						{
							Logger.Log("ERROR: CastManager.stopWebServerIfNeeded: " + ex.Message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves the current item's bookmark when playback ends.
		/// </summary>
		private static void onVideoEnded(object sender, EventArgs e)
		{
			Logger.Log("INFO: CastManager.onVideoEnded");

			setCastItemBookmarkTime();
		}

		/// <summary>
		/// Every back-end timer callback saves the current item's bookmark, so progress is written
		/// during playback and not only when it ends.
		/// </summary>
		private static void onTimerCallback(object sender, EventArgs e)
		{
			Logger.Log("INFO: CastManager.onTimerCallback");
			setCastItemBookmarkTime();
		}

		/// <summary>
		/// Resets the view model and clears the loading flags whatever the outcome. On success with
		/// an item, it pushes the controller page. On success without an item, and unless
		/// IgnoreMessage is set, it shows the no-media prompt. On failure, unless IgnoreMessage is
		/// set, it shows an error alert.
		/// </summary>
		private static async void onGoogleCastSessionCreated(object sender, SessionCreatedEventArgs e)
		{
			CastVideoViewModel.Update(null, null);

			Logger.Log("INFO: CastManager.onGoogleCastSessionCreated: Success=" + e.Success + ", CurrentCastItem=" + GoogleCastService.Instance.CurrentCastItem?.Title + ", IgnoreMessage=" + e.IgnoreMessage + ", CurrentDeviceName=" + GoogleCastService.Instance.CurrentCastDevice?.FriendlyName + ", IsSessionConnected=" + GoogleCastService.Instance.IsSessionConnected + ", IsFromGlobalCast=" + castViewModel.IsFromGlobalCast);

			castViewModel.IsLoading = creatingSession = false;
			castViewModel.DialogAnimationRequested = false;
			library.OnIsSessionConnectedChanged();
			if (e.Success)
			{
				CastVideoViewModel.Update(GoogleCastService.Instance.CurrentCastDevice, GoogleCastService.Instance.CurrentCastItem);

				if (GoogleCastService.Instance.CurrentCastItem != null)
					await showCastVideoControllerPage().ConfigureAwait(true);
				else if (!e.IgnoreMessage)
				{
					var currentDeviceName = CastVideoViewModel.CurrentCastDevice?.FriendlyName;
					if (string.IsNullOrWhiteSpace(currentDeviceName))
						currentDeviceName = string.Empty;
					// When the alert returns false, the session is ended with Disconnect. A true
					// result leaves the session connected with nothing playing.
					if (!await AlertViewService.Instance.ShowAlertAsync(currentDeviceName, noMediaPlaying, "OK", "Disconnect", null).ConfigureAwait(true))
						GoogleCastService.Instance.EndSession(EndSessionType.Disconnect);
				}
			}
			else if (!e.IgnoreMessage)
			{
				// Message precedence: the back end's non-blank message first, then
				// errorConnectingMessage for a global cast, otherwise errorCastingMessage.
				var message = !string.IsNullOrWhiteSpace(e.Message) ? e.Message : castViewModel.IsFromGlobalCast ? errorConnectingMessage : errorCastingMessage;
				Logger.Log("ERROR: CastManager.onGoogleCastSessionCreated: " + message);
				await AlertViewService.Instance.ShowAlertAsync("Error", message, "OK", Application.Current.MainPage).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Fling variant of the session-created handler. Unlike the Google handler, it never checks
		/// IgnoreMessage, so the no-media prompt and the error alerts always show. The error title
		/// is e.ErrorCaption, or "Error" when that is null or empty.
		/// </summary>
		private static async void onAmazonFlingSessionCreated(object sender, SessionCreatedEventArgs e)
		{
			CastVideoViewModel.Update(null, null);
			Logger.Log("INFO: CastManager.onAmazonFlingSessionCreated: Success=" + e.Success + ", CurrentCastItem=" + AmazonFlingService.Instance.CurrentCastItem?.Title + ", CurrentDeviceName=" + AmazonFlingService.Instance.CurrentCastDevice?.FriendlyName + ", IsSessionConnected=" + AmazonFlingService.Instance.IsSessionConnected + ", IsFromGlobalCast=" + castViewModel.IsFromGlobalCast);

			castViewModel.IsLoading = creatingSession = false;
			castViewModel.DialogAnimationRequested = false;
			library.OnIsSessionConnectedChanged();
			if (e.Success)
			{
				CastVideoViewModel.Update(AmazonFlingService.Instance.CurrentCastDevice, AmazonFlingService.Instance.CurrentCastItem);
				if (AmazonFlingService.Instance.CurrentCastItem != null)
					await showCastVideoControllerPage().ConfigureAwait(true);
				else
				{
					var currentDeviceName = CastVideoViewModel.CurrentCastDevice?.FriendlyName;
					if (string.IsNullOrWhiteSpace(currentDeviceName))
						currentDeviceName = string.Empty;
					if (!await AlertViewService.Instance.ShowAlertAsync(currentDeviceName, noMediaPlaying, "OK", "Disconnect", null).ConfigureAwait(true))
						await AmazonFlingService.Instance.EndSession(EndSessionType.Disconnect).ConfigureAwait(true);
				}
			}
			else
			{
				var message = !string.IsNullOrWhiteSpace(e.Message) ? e.Message : castViewModel.IsFromGlobalCast ? errorConnectingMessage : errorCastingMessage;
				Logger.Log("ERROR: CastManager.onAmazonFlingSessionCreated: " + message);
				await AlertViewService.Instance.ShowAlertAsync(string.IsNullOrEmpty(e.ErrorCaption) ? "Error" : e.ErrorCaption, message, "OK", Application.Current.MainPage).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Roku variant of the session-created handler. On success without an item, a non-blank
		/// e.Message is shown in an untitled alert in place of the no-media prompt with its
		/// Disconnect button.
		/// </summary>
		private static async void onRokuCastSessionCreated(object sender, SessionCreatedEventArgs e)
		{
			CastVideoViewModel.Update(null, null);
			Logger.Log("INFO: CastManager.onRokuCastSessionCreated: Success=" + e.Success + ", IgnoreMessage=" + e.IgnoreMessage + ", CurrentCastItem=" + RokuCaster.Instance.CurrentCastItem?.Title + ", CurrentDeviceName=" + RokuCaster.Instance.CurrentCastDevice?.FriendlyName + ", IsSessionConnected=" + RokuCaster.Instance.IsSessionConnected + ", IsFromGlobalCast=" + castViewModel.IsFromGlobalCast);

			castViewModel.IsLoading = creatingSession = false;
			castViewModel.DialogAnimationRequested = false;
			library.OnIsSessionConnectedChanged();
			if (e.Success)
			{
				CastVideoViewModel.Update(RokuCaster.Instance.CurrentCastDevice, RokuCaster.Instance.CurrentCastItem);
				if (RokuCaster.Instance.CurrentCastItem != null)
					await showCastVideoControllerPage().ConfigureAwait(true);
				else if (!e.IgnoreMessage)
				{
					if (!string.IsNullOrWhiteSpace(e.Message))
						await AlertViewService.Instance.ShowAlertAsync(string.Empty, e.Message, "OK", Application.Current.MainPage).ConfigureAwait(true);
					else
					{
						var currentDeviceName = CastVideoViewModel.CurrentCastDevice?.FriendlyName;
						if (string.IsNullOrWhiteSpace(currentDeviceName))
							currentDeviceName = string.Empty;
						if (!await AlertViewService.Instance.ShowAlertAsync(currentDeviceName, noMediaPlaying, "OK", "Disconnect", null).ConfigureAwait(true))
							await RokuCaster.Instance.EndSession(EndSessionType.Disconnect, true).ConfigureAwait(true);
					}
				}
			}
			else if (!e.IgnoreMessage)
			{
				String message;
				if (!string.IsNullOrWhiteSpace(e.Message))
					message = e.Message;
				else
					message = castViewModel.IsFromGlobalCast ? errorConnectingMessage : errorCastingMessage;
				Logger.Log("ERROR: CastManager.onRokuCastSessionCreated: " + message);
				await AlertViewService.Instance.ShowAlertAsync("Error", message, "OK", Application.Current.MainPage).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Pushes at most one controller page: if one is already the current page, it only logs.
		/// The push is unanimated, and the page binds to the shared CastVideoViewModel.
		/// </summary>
		private static async Task showCastVideoControllerPage()
		{
			var currentDevice = CastVideoViewModel.CurrentCastDevice;
			if ((Application.Current.MainPage as NavigationPage)?.CurrentPage is CastVideoControllerPage)
				Logger.Log("WARNING: CastManager.showCastVideoControllerPage: Cast video controller is already shown,  Cast device name and type=" + currentDevice?.FriendlyName + "/" + currentDevice?.DeviceType);
			else
			{
				Logger.Log("INFO: CastManager.showCastVideoControllerPage: Cast device name and type=" + currentDevice?.FriendlyName + "/" + currentDevice?.DeviceType);
				var page = new CastVideoControllerPage { BindingContext = CastVideoViewModel };
				await Application.Current.MainPage.Navigation.PushAsync(page, false).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Writes the current item's bookmark to every matching store: the local list, the home
		/// list, and the cloud list when the account has an email. One ID can match several stores.
		/// found becomes true if any store update succeeds. Negative times are clamped, so -5
		/// becomes 0.
		/// </summary>
		private static void setCastItemBookmarkTime()
		{
			CastItem castItem = CurrentCastItem;
			if (castItem != null)
			{
				var found = false;
				var bookmarkTime = castItem.BookmarkTime;
				if (bookmarkTime < 0)
					bookmarkTime = 0;
				Logger.Log("INFO: CastManager.setCastItemBookmarkTime: BookmarkTime='" + bookmarkTime + "', IsLocal='" + castItem.IsLocal + "', ID='" + castItem.Id + "', IsHome='" + castItem.IsHome + "'");
				// Each store has its own try, so an exception in the local update does not prevent
				// the home update.
				try
				{
					var localItem = library.LocalItems.FirstOrDefault(i => i.ID != null && i.ID.Equals(castItem.Id));
					if (localItem != null)
					{
						localItem.BookmarkTime = bookmarkTime;
						if (!LocalLibraryService.Instance.UpdateMediaItem(localItem, true))
							Logger.Log("WARNING: CastManager.setCastItemBookmarkTime: UpdateMediaItem for local item with ID='" + localItem.ID + "' returns false");
						else
							found = true;
					}
				}
				catch (Exception ex)
				{
					Logger.Log("ERROR: CastManager.setCastItemBookmarkTime: " + ex.Message);
				}
				try
				{
					var homeItem = library.HomeItems.FirstOrDefault(i => i.ID != null && i.ID.Equals(castItem.Id));
					if (homeItem != null)
					{
						homeItem.BookmarkTime = bookmarkTime;
						if (!LocalLibraryService.Instance.UpdateHomeItem(homeItem, true))
							Logger.Log("WARNING: CastManager.setCastItemBookmarkTime: UpdateMediaItem for home item with ID='" + homeItem.ID + "' returns false");
						else
							found = true;
					}
				}
				catch (Exception ex)
				{
					Logger.Log("ERROR: CastManager.setCastItemBookmarkTime: " + ex.Message);
				}
				// Cloud bookmarks are keyed by the account email, and the cloud list is skipped
				// when there is none. This block has no try, so an exception here reaches the
				// calling event handler.
				var userName = library.Account?.UserInfo?.Email;
				if (!string.IsNullOrWhiteSpace(userName))
				{
					var cloudItem = library.CloudItems.FirstOrDefault(i => i.ID != null && i.ID.Equals(castItem.Id));
					if (cloudItem != null)
					{
						cloudItem.BookmarkTime = bookmarkTime;
						if (!LocalLibraryService.Instance.SetBookMarkTimeForCloudId(cloudItem.ID, bookmarkTime, userName, false))
							Logger.Log("WARNING: CastManager.setCastItemBookmarkTime: SetBookMarkTimeForCloudId for cloud item with ID='" + cloudItem.ID + "' returns false");
						else
							found = true;
					}
				}
				// Logged only when no store accepted the update, which includes the case where IDs
				// matched but every update returned false.
				if (!found)
					Logger.Log("WARNING: CastManager.setCastItemBookmarkTime: Not able to set bookmark time for item with ID='" + castItem.Id + "', Title='" + castItem.Title + "', IsHome=" + castItem.IsHome + ", IsLocal=" + castItem.IsLocal);
			}
		}

		/// <summary>
		/// True if any back end has a connected session or still holds a current item, so an item
		/// left over after a dropped connection still counts as connected.
		/// </summary>
		public static bool IsSessionConnected =>
			GoogleCastService.Instance.IsSessionConnected ||
			GoogleCastService.Instance.CurrentCastItem != null ||
			AmazonFlingService.Instance.IsSessionConnected ||
			AmazonFlingService.Instance.CurrentCastItem != null ||
			RokuCaster.Instance.IsSessionConnected ||
			RokuCaster.Instance.CurrentCastItem != null;

		public static bool CreatingSession => creatingSession;

		/// <summary>
		/// A getter with side effects: when casting is not possible and a view model exists, it
		/// also clears the dialog-animation request and the loading flags. While on Wi-Fi, a
		/// pending DialogAnimationRequested alone makes it return true, even if no back end can
		/// cast.
		/// </summary>
		public static bool CanCast
		{
			get
			{
				var canCast = castViewModel != null &&
					castViewModel.IsOnWifi &&
					(castViewModel.DialogAnimationRequested ||
						GoogleCastService.Instance.CanCast ||
						AmazonFlingService.Instance.CanCast ||
						RokuCaster.Instance.CanCast);
				if (!canCast && castViewModel != null)
				{
					Logger.Log("INFO: CastManager.CanCast=false");
					castViewModel.DialogAnimationRequested = false;
					castViewModel.IsLoading = creatingSession = false;
				}
				return canCast;
			}
		}
		#endregion

		/// <summary>
		/// Offers the item to Google, then Fling, then Roku, and all three calls always run in that
		/// order. Each flag is true when that back end's CastMediaItem returned false. Only when
		/// all three are true is a forced device search started, with showDialog set.
		/// </summary>
		public static async Task CastMediaItem(CastItem castItem, bool isFromGlobalCast)
		{
			castViewModel.IsFromGlobalCast = isFromGlobalCast;
			var googleCastMediaItem = !await GoogleCastService.Instance.CastMediaItem(castItem).ConfigureAwait(true);
			var amazonFlingMediaItem = !await AmazonFlingService.Instance.CastMediaItem(castItem).ConfigureAwait(true);
			var rokuCastMediaItem = !await RokuCaster.Instance.CastMediaItem(castItem).ConfigureAwait(true);
			if (googleCastMediaItem && amazonFlingMediaItem && rokuCastMediaItem)
				RequestUpdateDevices(true, true);
		}

		/// <summary>
		/// Priority is Google, then Fling, then Roku. The first non-null item wins, and later back
		/// ends are not consulted.
		/// </summary>
		public static CastItem CurrentCastItem =>
			GoogleCastService.Instance.CurrentCastItem ?? AmazonFlingService.Instance.CurrentCastItem ?? RokuCaster.Instance.CurrentCastItem;

		public static CastDevice CurrentCastDevice =>
			GoogleCastService.Instance.CurrentCastDevice ?? AmazonFlingService.Instance.CurrentCastDevice ?? RokuCaster.Instance.CurrentCastDevice;

		/// <summary>
		/// Google toggles synchronously, and its result sets the view model: true means Playing and
		/// false means Paused. Fling and Roku are told whether the player is currently Playing, and
		/// their result is returned without changing PlayerState here. Any other device type
		/// returns false.
		/// </summary>
		public static async Task<bool> PlayPause(CastDeviceType castDeviceType)
		{
			var result = false;
			if (castDeviceType == CastDeviceType.Google)
				CastVideoViewModel.PlayerState = (result = GoogleCastService.Instance.PlayPause()) ? CastPlayerState.Playing : CastPlayerState.Paused;
			else if (castDeviceType == CastDeviceType.Amazon)
				result = await AmazonFlingService.Instance.PlayPause(CastVideoViewModel.PlayerState == CastPlayerState.Playing).ConfigureAwait(true);
			else if (castDeviceType == CastDeviceType.Roku)
				result = await RokuCaster.Instance.PlayPause(CastVideoViewModel.PlayerState == CastPlayerState.Playing, true).ConfigureAwait(true);
			return result;
		}

		/// <summary>
		/// Dispatches on device type. The Google call is synchronous, and any other type does
		/// nothing.
		/// </summary>
		public static async Task EndSession(CastDeviceType castDeviceType, EndSessionType endSessionType)
		{
			if (castDeviceType == CastDeviceType.Google)
				GoogleCastService.Instance.EndSession(endSessionType);
			else if (castDeviceType == CastDeviceType.Amazon)
				await AmazonFlingService.Instance.EndSession(endSessionType).ConfigureAwait(true);
			else if (castDeviceType == CastDeviceType.Roku)
				await RokuCaster.Instance.EndSession(endSessionType, true).ConfigureAwait(true);
		}

		/// <summary>
		/// position is a relative offset added to the view model's Position. For example, Position
		/// 120 with position -30 seeks to 90. No clamping to 0 or Duration happens here.
		/// </summary>
		public static async Task Seek(CastDeviceType castDeviceType, double position)
		{
			if (castDeviceType == CastDeviceType.Google)
				GoogleCastService.Instance.Seek(CastVideoViewModel.Position + position);
			else if (castDeviceType == CastDeviceType.Amazon)
				await AmazonFlingService.Instance.Seek(CastVideoViewModel.Position + position).ConfigureAwait(true);
			else if (castDeviceType == CastDeviceType.Roku)
				await RokuCaster.Instance.Seek(CastVideoViewModel.Position + position, true).ConfigureAwait(true);
		}

		/// <summary>
		/// Toggles the view-model flag first, then forwards the new value. Only Google receives it,
		/// so for other types only the view model changes.
		/// </summary>
		public static void SetIsMuted(CastDeviceType castDeviceType)
		{
			CastVideoViewModel.IsMuted = !CastVideoViewModel.IsMuted;
			SetIsMuted(castDeviceType, CastVideoViewModel.IsMuted);
		}

		/// <summary>
		/// Absolute seek to the view model's current Position, dispatched by device type.
		/// </summary>
		public static async Task SeekToPosition(CastDeviceType castDeviceType)
		{
			if (castDeviceType == CastDeviceType.Google)
				GoogleCastService.Instance.Seek(CastVideoViewModel.Position);
			else if (castDeviceType == CastDeviceType.Amazon)
				await AmazonFlingService.Instance.Seek(CastVideoViewModel.Position).ConfigureAwait(true);
			else if (castDeviceType == CastDeviceType.Roku)
				await RokuCaster.Instance.Seek(CastVideoViewModel.Position, true).ConfigureAwait(true);
		}

		/// <summary>
		/// Only Google receives subtitles. Other types complete at once without any effect.
		/// </summary>
		public static Task ActivateSubtitle(CastDeviceType castDeviceType, Subtitle subtitle)
		{
			if (castDeviceType == CastDeviceType.Google)
				GoogleCastService.Instance.ActivateSubtitle(subtitle);
			return Task.CompletedTask;
		}

		/// <summary>
		/// A null device does nothing. recoverSession appears only in the log line. The session is
		/// created on the back end that matches the device's type.
		/// </summary>
		public static async Task CreateSession(CastDevice castDevice, bool recoverSession = false)
		{
			Logger.Log("INFO: CastManager.CreateSession: Cast device name and type=" + castDevice?.FriendlyName + "/" + castDevice?.DeviceType + ", recoverSession=" + recoverSession);
			if (castDevice != null)
			{
				if (castDevice.DeviceType == CastDeviceType.Google)
					GoogleCastService.Instance.CreateSession(castDevice);
				else if (castDevice.DeviceType == CastDeviceType.Amazon)
					await AmazonFlingService.Instance.CreateSession(castDevice).ConfigureAwait(true);
				else if (castDevice.DeviceType == CastDeviceType.Roku)
					await RokuCaster.Instance.CreateSession(castDevice).ConfigureAwait(true);
			}
		}

		#region BindVideoModelEvents

		/// <summary>
		/// Allows BindVideoModelEvents to re-run without subscribing twice. Only GoogleCastService
		/// provides volume events.
		/// </summary>
		private static void unBindVideoModelEvents()
		{
			GoogleCastService.Instance.OnStatusChanged -= onStatusChanged;
			GoogleCastService.Instance.OnDeviceVolumeChanged -= onDeviceVolumeChanged;
			AmazonFlingService.Instance.OnStatusChanged -= onStatusChanged;
			RokuCaster.Instance.OnStatusChanged -= onStatusChanged;
		}

		public static void BindVideoModelEvents()
		{
			unBindVideoModelEvents();
			GoogleCastService.Instance.OnStatusChanged += onStatusChanged;
			GoogleCastService.Instance.OnDeviceVolumeChanged += onDeviceVolumeChanged;
			AmazonFlingService.Instance.OnStatusChanged += onStatusChanged;
			RokuCaster.Instance.OnStatusChanged += onStatusChanged;
		}

		/// <summary>
		/// Skips view-model updates while the user is dragging the progress slider. The page timer
		/// is paused with TimerChange(-1, -1) during the update and restarted at 1000 afterwards.
		/// OnStatusChanged is raised in every case.
		/// </summary>
		private static void onStatusChanged(object sender, CastStatus e)
		{
			var castVideoControllerPage = (Application.Current.MainPage as NavigationPage)?.CurrentPage as CastVideoControllerPage;
			if (castVideoControllerPage == null || !castVideoControllerPage.ProgressSliderIsTouchDown)
			{
				castVideoControllerPage?.TimerChange(-1, -1);
				CastVideoViewModel.PlayerState = e.PlayerState;
				// Duration is taken only when it is positive, so a status without a duration keeps
				// the last known value.
				if (e.Duration > 0)
					CastVideoViewModel.Duration = e.Duration;
				// Position must be above -1 and not above the Duration just updated. For example,
				// with Duration 3600, a reported 4000 is ignored.
				if (e.Position > -1 && e.Position <= CastVideoViewModel.Duration)
					CastVideoViewModel.Position = e.Position;
				castVideoControllerPage?.TimerChange(1000, 1000);
			}
			OnStatusChanged?.Invoke(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Uses the same touch guard as onStatusChanged, but for the volume slider.
		/// </summary>
		private static void onDeviceVolumeChanged(object sender, CastVolume e)
		{
			var castVideoControllerPage = (Application.Current.MainPage as NavigationPage)?.CurrentPage as CastVideoControllerPage;
			if (castVideoControllerPage == null || !castVideoControllerPage.VolumeSliderIsTouchDown)
			{
				CastVideoViewModel.Volume = e.Volume;
				CastVideoViewModel.IsMuted = e.IsMuted;
			}
		}

		/// <summary>
		/// Google's volume is multiplied by 100 and truncated, so 0.456 becomes 45. Other types
		/// return -1.
		/// </summary>
		public static int GetCurrentVolume(CastDeviceType deviceType)
		{
			if (deviceType == CastDeviceType.Google)
				return (int)(GoogleCastService.Instance.GetCurrentVolume() * 100);
			return -1;
		}

		public static void SetCurrentVolume(CastDeviceType castDeviceType, double value)
		{
			if (castDeviceType == CastDeviceType.Google)
				GoogleCastService.Instance.SetCurrentVolume(value);
		}

		/// <summary>
		/// Always false for types other than Google.
		/// </summary>
		public static bool GetIsMuted(CastDeviceType deviceType) =>
			deviceType == CastDeviceType.Google && GoogleCastService.Instance.IsMuted;

		public static void SetIsMuted(CastDeviceType deviceType, bool value)
		{
			if (deviceType == CastDeviceType.Google)
				GoogleCastService.Instance.IsMuted = value;
		}

		/// <summary>
		/// Only Google and Fling receive lifecycle calls, and nothing is called on Android TV.
		/// </summary>
		public static void EnterForeground()
		{
			if (DeviceInfoService.Instance.IsAndroidTV)
				return;
			GoogleCastService.Instance.EnterForeground();
			AmazonFlingService.Instance.EnterForeground();
		}

		/// <summary>
		/// The picker popup is closed before the Android TV check, so this runs on every platform.
		/// </summary>
		public static void EnterBackground()
		{
			hideCastDialog();

			if (DeviceInfoService.Instance.IsAndroidTV)
				return;
			GoogleCastService.Instance.EnterBackground();
			AmazonFlingService.Instance.EnterBackground();
		}

		#endregion

		/// <summary>
		/// Clears the device list, then does one of two things. If restartSearch is true, discovery
		/// restarts and the list stays empty until discovery events refill it; showDialog then has
		/// no effect. Otherwise the list is refilled from each back end's cached devices. Example:
		/// a call 20 s after the last restart without forceRestart takes the cached path.
		/// </summary>
		public static void RequestUpdateDevices(bool showDialog = false, bool forceRestart = false)
		{
			var restartSearch = forceRestart || !restartSearchStopWatch.IsRunning || restartSearchStopWatch.ElapsedMilliseconds >= 60000;
			Logger.Log("INFO: CastManager.RequestUpdateDevices: Restart search='" + restartSearch + "', showDialog='" + showDialog + "'");
			castViewModel.Devices.Clear();
			if (restartSearch)
			{
				if (DeviceInfoService.Instance.IsAndroidTV)
					ChromecastDeviceFinder.Instance.UpdateDevices();
				else
				{
					GoogleCastService.Instance.UpdateDevices();
					// Roku discovery runs through RokuDeviceFinder, whose events bindCastEvents
					// wires up.
					RokuDeviceFinder.Instance.UpdateDevices();
					AmazonFlingService.Instance.UpdateDevices();
				}
				restartSearchStopWatch.Restart();
			}
			else if (DeviceInfoService.Instance.IsAndroidTV)
			{
				var chromeCastDevices = ChromecastDeviceFinder.Instance.Devices;
				if (chromeCastDevices != null)
					foreach (var device in chromeCastDevices)
						castViewModel.Devices.Add(device);
				// Home items are reloaded on the main thread after the cached devices have been
				// added.
				Device.BeginInvokeOnMainThread(async () =>
				{
					if (library != null)
						await library.ReloadChromecastHomeItems(false, false).ConfigureAwait(true);
				});
			}
			else
			{
				var googleCastDevices = GoogleCastService.Instance.GetCastDevices();
				if (googleCastDevices != null)
					foreach (var device in googleCastDevices)
						castViewModel.Devices.Add(device);
				Device.BeginInvokeOnMainThread(async () =>
				{
					if (library != null)
						await library.ReloadChromecastHomeItems(false, false).ConfigureAwait(true);
				});

				var flingCastDevices = AmazonFlingService.Instance.GetCastDevices();
				if (flingCastDevices != null)
					foreach (var device in flingCastDevices)
						castViewModel.Devices.Add(device);

				var rokuCastDevices = RokuCaster.Instance.GetCastDevices();
				if (rokuCastDevices != null)
					foreach (var device in rokuCastDevices)
						castViewModel.Devices.Add(device);

				// The dialog is posted to the main thread and skipped if a picker is already
				// shown. The Android TV cached path never opens it.
				if (showDialog && !castViewModel.IsDialogShown)
					Device.BeginInvokeOnMainThread(async () =>
					{
						await showCastDialog().ConfigureAwait(true);
					});
			}
		}

		/// <summary>
		/// Consumes the animation request. It opens the picker only when none is open, the current
		/// page is not a controller page, and at least one device exists. The await lasts until the
		/// popup closes, and IsDialogShown is then reset. With no devices, the library is told to
		/// recompute whether casting is possible.
		/// </summary>
		private static async Task showCastDialog()
		{
			Logger.Log("INFO: CastManager.showCastDialog: DialogAnimationRequested=" + castViewModel.DialogAnimationRequested + ", IsDialogShown=" + castViewModel.IsDialogShown);
			castViewModel.DialogAnimationRequested = false;
			if (!castViewModel.IsDialogShown && !((Application.Current.MainPage as NavigationPage).CurrentPage is CastVideoControllerPage))
			{
				if (castViewModel.Devices.Count > 0)
				{
					castViewModel.IsDialogShown = true;
					selectCastDevicePopup = new SelectCastDevicePopup { BindingContext = castViewModel };
					await MessagingCenterManager.ShowPopup(selectCastDevicePopup).ConfigureAwait(true);
					selectCastDevicePopup = null;
					castViewModel.IsDialogShown = false;
				}
				else
					library?.OnCanCastChanged();
			}
		}

		/// <summary>
		/// Set only while the popup is open, so that hideCastDialog can close it.
		/// </summary>
		private static SelectCastDevicePopup selectCastDevicePopup;

		private static void hideCastDialog()
		{
			if (castViewModel.IsDialogShown)
				selectCastDevicePopup?.Close();
		}

		/// <summary>
		/// Unbinding first stops repeated calls from adding duplicate handlers. Roku devices come
		/// from RokuDeviceFinder, while the Google and Fling services report their own devices.
		/// </summary>
		private static void bindCastEvents()
		{
			unbindCastEvents();
			Logger.Log("INFO: CastManager.bindCastEvents");
			if (DeviceInfoService.Instance.IsAndroidTV)
			{
				ChromecastDeviceFinder.Instance.OnDevicesAvailable += onDevicesAvailable;
				ChromecastDeviceFinder.Instance.OnDeviceUnavailable += onDeviceUnavailable;
			}
			else
			{
				RokuDeviceFinder.Instance.OnDeviceUnavailable += onDeviceUnavailable;
				RokuDeviceFinder.Instance.OnDevicesAvailable += onDevicesAvailable;
				AmazonFlingService.Instance.OnFlingDeviceLost += onDeviceUnavailable;
				AmazonFlingService.Instance.OnFlingDevicesFound += onDevicesAvailable;
				GoogleCastService.Instance.OnDeviceLost += onDeviceUnavailable;
				GoogleCastService.Instance.OnDevicesFound += onDevicesAvailable;
			}
		}

		private static void unbindCastEvents()
		{
			Logger.Log("INFO: CastManager.unbindCastEvents");
			if (DeviceInfoService.Instance.IsAndroidTV)
			{
				ChromecastDeviceFinder.Instance.OnDevicesAvailable -= onDevicesAvailable;
				ChromecastDeviceFinder.Instance.OnDeviceUnavailable -= onDeviceUnavailable;
			}
			else
			{
				RokuDeviceFinder.Instance.OnDeviceUnavailable -= onDeviceUnavailable;
				RokuDeviceFinder.Instance.OnDevicesAvailable -= onDevicesAvailable;
				AmazonFlingService.Instance.OnFlingDeviceLost -= onDeviceUnavailable;
				AmazonFlingService.Instance.OnFlingDevicesFound -= onDevicesAvailable;
				GoogleCastService.Instance.OnDeviceLost -= onDeviceUnavailable;
				GoogleCastService.Instance.OnDevicesFound -= onDevicesAvailable;
			}
		}

		/// <summary>
		/// Removes a lost device from the list and, if it implements IHomeItemsDevice, notifies the
		/// library. Devices that are not in the list are ignored. Clear with one device left and
		/// Remove otherwise give the same list contents.
		/// </summary>
		private static async void onDeviceUnavailable(object sender, IDevice device)
		{
			if (castViewModel.Devices.Contains(device))
			{
				Logger.Log("INFO: CastManager.onDeviceUnavailable: FriendlyName=" + device?.FriendlyName);
				if (castViewModel.Devices.Count == 1)
					castViewModel.Devices.Clear();
				else
					castViewModel.Devices.Remove(device);

				if (device is IHomeItemsDevice && library != null)
					await library.HomeItemsDeviceRemoved(device as IHomeItemsDevice).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Adds only devices not already listed and passes the IHomeItemsDevice ones to the library
		/// in a single call. Off Android TV, a pending DialogAnimationRequested opens the picker
		/// once devices arrive. A null list does nothing.
		/// </summary>
		private static async void onDevicesAvailable(object sender, List<IDevice> devices)
		{
			if (devices != null)
			{
				var chromeCastDevices = new List<IHomeItemsDevice>();
				foreach (var device in devices)
					if (!castViewModel.Devices.Contains(device))
					{
						if (device is IHomeItemsDevice)
							chromeCastDevices.Add(device as IHomeItemsDevice);
						Logger.Log("INFO: CastManager.onDevicesAvailable: FriendlyName=" + device.FriendlyName + ", IsDialogShown=" + castViewModel.IsDialogShown + ", DialogAnimationRequested=" + castViewModel.DialogAnimationRequested);
						castViewModel.Devices.Add(device);
					}
				if (chromeCastDevices.Count > 0 && library != null)
					await library.HomeItemsDevicesAdded(chromeCastDevices).ConfigureAwait(true);
				if (!DeviceInfoService.Instance.IsAndroidTV)
					if (!castViewModel.IsDialogShown && castViewModel.DialogAnimationRequested)
						await showCastDialog().ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Only runs for items with chapter data. In Automatic mode, skipping is enabled without
		/// asking; otherwise an action sheet sets AdSkipperEnabled. Cancel or dismissal matches no
		/// case and leaves the item unchanged. Always also sets Automatic, on the library when one
		/// is bound or through UserStoreService otherwise.
		/// </summary>
		public static async Task ShowAdSkipperDialog(CastItem castItem)
		{
			// chapters_url is tested with IsNullOrEmpty but ChaptersData with IsNullOrWhiteSpace,
			// so a whitespace-only URL still counts as chapter data.
			if (castItem == null || (string.IsNullOrEmpty(castItem.chapters_url) && string.IsNullOrWhiteSpace(castItem.ChaptersData)))
				return;
			if (UserStoreService.GetAdSkipMode() == AdSkipMode.Automatic)
			{
				castItem.AdSkipperEnabled = true;
				return;
			}
			var result = await Application.Current.MainPage.DisplayActionSheet("Do you want to automatically skip advertisements?", "Cancel", null, new string[] { "No", "Yes", "Always" }).ConfigureAwait(true);
			switch (result)
			{
				case "No":
					castItem.AdSkipperEnabled = false;
					break;
				case "Yes":
					castItem.AdSkipperEnabled = true;
					break;
				case "Always":
					castItem.AdSkipperEnabled = true;
					if (library != null)
						library.AdSkipMode = AdSkipMode.Automatic;
					else
						UserStoreService.SetAdSkipMode(AdSkipMode.Automatic);
					break;
			}
		}
	}
}
