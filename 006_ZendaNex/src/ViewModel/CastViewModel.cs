using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// State of casting shared by the library and the cast device popup: the devices found on the
	/// network, whether the device list popup is open, and the "looking for devices" animation.
	/// StartDialogAnimation asks for the popup as soon as a device turns up; when none turns up
	/// within the search time the request lapses and DialogAnimationEnded is raised.
	/// CreateSession casts to the device picked in the popup. Devices follows the cast manager
	/// service's device events (UpdateDevices sets the list, DeviceFound and DeviceLost change it).
	/// </summary>
	public class CastViewModel : ViewModelBase
	{
		/// <summary>
		/// How long a device search keeps the dialog request open.
		/// </summary>
		private static readonly TimeSpan dialogAnimationTime = TimeSpan.FromSeconds(10);

		private readonly ICastManagerService castManagerService = Host.Services.GetRequiredService<ICastManagerService>();

		private bool dialogAnimationRequested;
		private bool isDialogShown;
		private bool isFromGlobalCast;
		private CancellationTokenSource dialogAnimationCancellation;

		public CastViewModel()
		{
			CreateSession = new AsyncCommand<CastDevice>(device => castManagerService.CreateSessionAsync(device));
			castManagerService.UpdateDevices += (s, devices) => Device.BeginInvokeOnMainThread(() =>
			{
				Devices.Clear();
				devices.ForEach(deviceFound);
			});
			castManagerService.DeviceFound += (s, device) => Device.BeginInvokeOnMainThread(() => deviceFound(device));
			castManagerService.DeviceLost += (s, device) => Device.BeginInvokeOnMainThread(() => Devices.Remove(device as CastDevice));
		}

		public event EventHandler DialogAnimationEnded;

		public ObservableCollection<CastDevice> Devices { get; } = new ObservableCollection<CastDevice>();

		public ICommand CreateSession { get; protected set; }

		/// <summary>
		/// Set while a device search waits to show the device list popup.
		/// </summary>
		public bool DialogAnimationRequested
		{
			get { return dialogAnimationRequested; }
			set
			{
				if (SetField(ref dialogAnimationRequested, value) && !value)
				{
					dialogAnimationCancellation?.Cancel();
					dialogAnimationCancellation = null;
					DialogAnimationEnded?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		public bool IsDialogShown
		{
			get { return isDialogShown; }
			set { SetField(ref isDialogShown, value); }
		}

		/// <summary>
		/// Whether casting was started from the app-wide cast button rather than for one item.
		/// </summary>
		public bool IsFromGlobalCast
		{
			get { return isFromGlobalCast; }
			set { SetField(ref isFromGlobalCast, value); }
		}

		/// <summary>
		/// Cast devices are found and reached over Wi-Fi only.
		/// </summary>
		public bool IsOnWifi => CurrentNetworkStatus == NetworkStatus.ReachableViaWiFiNetwork;

		public void StartDialogAnimation()
		{
			dialogAnimationCancellation?.Cancel();
			var cancellation = dialogAnimationCancellation = new CancellationTokenSource();

			DialogAnimationRequested = true;

			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					await Task.Delay(dialogAnimationTime, cancellation.Token).ConfigureAwait(true);
				}
				catch (TaskCanceledException)
				{
					return;
				}

				DialogAnimationRequested = false;
			});
		}

		/// <summary>
		/// Adds a cast device once; while a search waits for the popup, the first one ends the wait
		/// and opens it, and later ones show in its list.
		/// </summary>
		private async void deviceFound(IDevice device)
		{
			if (!(device is CastDevice castDevice))
			{
				return;
			}

			if (!Devices.Contains(castDevice))
			{
				Devices.Add(castDevice);
			}

			if (DialogAnimationRequested && !IsDialogShown)
			{
				DialogAnimationRequested = false;
				IsDialogShown = true;
				await MessagingCenterManager.ShowPopupAsync(new SelectCastDevicePopup { BindingContext = this }).ConfigureAwait(true);
				IsDialogShown = false;
			}
		}

		protected override void ReachabilityAndConnectivityService_StatusChanged(object sender, NetworkStatusChangedEventArgs e)
		{
			base.ReachabilityAndConnectivityService_StatusChanged(sender, e);
			OnPropertyChanged(nameof(IsOnWifi));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				dialogAnimationCancellation?.Cancel();
			}

			base.Dispose(disposing);
		}
	}
}
