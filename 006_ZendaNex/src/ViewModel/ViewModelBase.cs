using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// Base of the screen view models: change notification, the IsLoading, IsDetailsLoading and
	/// IsRefreshing flags the pages bind their busy indicators to, InitAsync (run once when the
	/// section is first shown; it sets Initialized), PollAsync and RefreshAsync, the device facts
	/// the pages bind to (IsAndroidTV, DeviceOrientation, the current network status, IsOnDev)
	/// and Dispose.
	/// </summary>
	public abstract class ViewModelBase : NotifyPropertyChanged, IDisposable
	{
		private readonly IReachabilityAndConnectivityService reachabilityAndConnectivityService = Host.Services.GetRequiredService<IReachabilityAndConnectivityService>();
		private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
		private readonly IRestSettingsService restSettingsService = Host.Services.GetRequiredService<IRestSettingsService>();

		private bool isLoading;
		private bool isDetailsLoading;
		private bool isRefreshing;
		private bool initialized;
		private bool isOnDev;
		private DeviceOrientation deviceOrientation;

		protected ViewModelBase()
		{
			deviceOrientation = deviceInfoService.GetScreenOrientation();

			reachabilityAndConnectivityService.StatusChanged += ReachabilityAndConnectivityService_StatusChanged;
			deviceInfoService.OrientationChanged += DeviceInfoService_OrientationChanged;

			IsOnDev = restSettingsService.IsOnDevDomainPrefix;
			restSettingsService.DomainPrefixChanged += RestSettingsService_DomainPrefixChanged;
		}

		/// <summary>
		/// Runs the section's background work one task at a time (the Cloud view model waits on
		/// it before it follows a deep link).
		/// </summary>
		public TaskQueue TaskQueue { get; } = new TaskQueue();

		public bool IsLoading
		{
			get { return isLoading; }
			set { SetField(ref isLoading, value); }
		}

		public bool IsDetailsLoading
		{
			get { return isDetailsLoading; }
			set { SetField(ref isDetailsLoading, value); }
		}

		public bool IsRefreshing
		{
			get { return isRefreshing; }
			set { SetField(ref isRefreshing, value); }
		}

		/// <summary>
		/// Set by InitAsync; the Cloud view model initializes a section only while this is false.
		/// </summary>
		public bool Initialized
		{
			get { return initialized; }
			protected set { SetField(ref initialized, value); }
		}

		/// <summary>
		/// The network status as last reported by the reachability service.
		/// </summary>
		public NetworkStatus CurrentNetworkStatus => reachabilityAndConnectivityService.Status;

		public bool IsAndroidTV => deviceInfoService.IsAndroidTV;

		/// <summary>
		/// The platform the app runs on (Device.RuntimePlatform: "Android", "iOS", ...).
		/// </summary>
		public string Platform => Xamarin.Forms.Device.RuntimePlatform;

		/// <summary>
		/// The screen's orientation, kept up to date from the device's OrientationChanged.
		/// </summary>
		public DeviceOrientation DeviceOrientation
		{
			get { return deviceOrientation; }
			protected set { SetField(ref deviceOrientation, value); }
		}

		/// <summary>
		/// Whether the app talks to the development back end (the dev domain prefix), kept in step
		/// with the REST settings.
		/// </summary>
		public virtual bool IsOnDev
		{
			get { return isOnDev; }
			set { SetField(ref isOnDev, value); }
		}

		/// <summary>
		/// Shows the busy indicator (IsLoading) while the task runs.
		/// </summary>
		public async Task AwaitTaskWithActivityIndicatorAsync(Func<Task> task)
		{
			var wasLoading = IsLoading;
			IsLoading = true;
			try
			{
				await task().ConfigureAwait(true);
			}
			finally
			{
				IsLoading = wasLoading;
			}
		}

		/// <summary>
		/// Shows the caller's own busy indicator (setBusy true, then false) while the task runs.
		/// </summary>
		public async Task AwaitTaskWithActivityIndicatorAsync(Func<Task> task, Action<bool> setBusy)
		{
			setBusy(true);
			try
			{
				await task().ConfigureAwait(true);
			}
			finally
			{
				setBusy(false);
			}
		}

		/// <summary>
		/// Shows the busy indicator (IsLoading) until the task ends.
		/// </summary>
		public async Task AwaitTaskWithActivityIndicatorAsync(Task task)
		{
			var wasLoading = IsLoading;
			IsLoading = true;
			try
			{
				await task.ConfigureAwait(true);
			}
			finally
			{
				IsLoading = wasLoading;
			}
		}

		/// <summary>
		/// Shows the busy indicator (IsLoading) until the task ends and hands back its result.
		/// </summary>
		public async Task<T> AwaitTaskWithActivityIndicatorAsync<T>(Task<T> task)
		{
			var wasLoading = IsLoading;
			IsLoading = true;
			try
			{
				return await task.ConfigureAwait(true);
			}
			finally
			{
				IsLoading = wasLoading;
			}
		}

		/// <summary>
		/// Subclasses load what the section shows and then call this, which marks the view model
		/// initialized.
		/// </summary>
		public virtual Task InitAsync()
		{
			Initialized = true;
			return Task.CompletedTask;
		}

		/// <summary>
		/// Periodic refresh of an initialized section; the base has nothing to poll.
		/// </summary>
		public virtual Task PollAsync(bool showLoading)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// Reloads what the section shows; the base has nothing to reload.
		/// </summary>
		protected virtual Task RefreshAsync(bool silent)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// Tells bindings that CurrentNetworkStatus changed; subclasses add their own reaction.
		/// </summary>
		protected virtual void ReachabilityAndConnectivityService_StatusChanged(object sender, NetworkStatusChangedEventArgs e)
		{
			OnPropertyChanged(nameof(CurrentNetworkStatus));
		}

		private void RestSettingsService_DomainPrefixChanged(object sender, RestDomainPrefixChangedEventArgs e)
		{
			IsOnDev = restSettingsService.IsOnDevDomainPrefix;
		}

		private void DeviceInfoService_OrientationChanged(object sender, DeviceOrientation e)
		{
			DeviceOrientation = e;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Unsubscribes from the reachability service; subclasses release their own resources and
		/// then call this.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				reachabilityAndConnectivityService.StatusChanged -= ReachabilityAndConnectivityService_StatusChanged;
				deviceInfoService.OrientationChanged -= DeviceInfoService_OrientationChanged;
				restSettingsService.DomainPrefixChanged -= RestSettingsService_DomainPrefixChanged;
				TaskQueue.Dispose();
			}
		}
	}
}
