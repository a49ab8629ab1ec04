/*
 * Abstract view-model base for the account and settings screen. At construction it resolves its
 * services from the host container, subscribes to lifecycle, account, messaging and
 * remote-notification events, and builds the commands the view binds to. UserInfo is the shared
 * state: it is set only from the account service's UserInfoChanged event, and SignedIn and
 * CanDeleteAccount derive from it, so every command that checks SignedIn reads the latest value
 * pushed by that event. Most commands run inside AwaitTaskWithActivityIndicatorAsync and first
 * reset SettingsView through the subclass's ConvertSettingsView mapping.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Windows.Input;
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Essentials;
using Xamarin.Forms;

using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	/// <summary>
	/// TSettingsView is the subclass's own enum of settings panes; the shared
	/// AccountBaseSettingsView values reach it only through ConvertSettingsView.
	/// </summary>
	public abstract class AccountBase<TSettingsView> : ViewModelBase
		where TSettingsView : System.Enum
	{
		public ICommand SignUp { get; protected set; }
		public ICommand SignIn { get; protected set; }
		public ICommand SignOut { get; protected set; }
		public ICommand DeleteAccount { get; protected set; }
		public ICommand OpenChannelSettings { get; protected set; }
		public ICommand CopyFFDBToMyDocuments { get; protected set; }
		public ICommand Reset { get; protected set; }

		public ICommand Settings_SubmitSupportRequest { get; protected set; }
		public ICommand SubmitSupportRequest { get; protected set; }

		/// <summary>
		/// These initializers run before the constructor body, so the constructor can subscribe to
		/// the services right away; GetRequiredService throws if a service is not registered.
		/// </summary>
		private readonly IAppLifecycleService appLifecycle = Host.Services.GetRequiredService<IAppLifecycleService>();
		private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
		private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();
		private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
		private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
		private readonly IRemoteNotifications remoteNotificationsService = Host.Services.GetRequiredService<IRemoteNotifications>();
		private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
		private readonly INotificationClient notificationClient = Host.Services.GetRequiredService<INotificationClient>();
		private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();

		public AccountBase()
		{
			appLifecycle.Resumed += AppLifecycle_Resumed;

			accountService.SignInComplete += AccountService_SignInComplete;
			accountService.UserInfoChanged += AccountService_UserInfoChanged;

			// Lets other components force the UserInfo-derived properties to refresh even when the
			// UserInfo reference itself has not changed.
			MessagingCenter.Subscribe<object>(this, Constants.MessagingCenterMessages.AccountRefreshed, (x) =>
			{
				raisePropertyChangedForUserInfoDerivedProperties();
			});

			supportRequestViewModel = new SupportRequestViewModel();
			channelSettingsViewModel = new ChannelSettings();

			// Handles the platform's device-token result. When signed out it only logs. Otherwise
			// a token is registered with the notification client, and any failure from the
			// registration or from acquiring the token is shown to the user. The lambda is async
			// void, so the catch keeps exceptions from escaping the event.
			remoteNotificationsService.RegisteredForNotifications += async(sender, b) =>
			{
				try {
					if (!SignedIn) {
						if (b.Success)
							Logger.Log("WARNING: Account.RegisteredForNotifications: Skipping device token registration because user isn't signed in - " + b.Info);
						else
							Logger.Log("WARNING: Account.RegisteredForNotifications: Skipping device token registration because user isn't signed in and an error occured - " + b.Info);

						return;
					}

					var error = String.Empty;
					if (b.Success) {
						Logger.Log("INFO: Account.RegisteredForNotifications: Registering device token: " + b.Info);
						var rv = await notificationClient.AddDeviceAsync(remoteNotificationsService.GetTokenType(), b.Info).ConfigureAwait(true);
						if (rv.Success)
							Logger.Log("INFO: Account.RegisteredForNotifications: Registered device token");
						else {
							Logger.Log("ERROR: Account.RegisteredForNotifications: Device token registration failed - " + rv.ErrorMessage);
							// The cleaned message is preferred for display, falling back to the
							// raw one when it is null or empty.
							error = !String.IsNullOrEmpty(rv.ErrorMessageClean) ? rv.ErrorMessageClean : rv.ErrorMessage;
						}
					}
					else {
						Logger.Log("ERROR: Account.RegisteredForNotifications: Unable to acquire device token - " + b.Info);
						error = b.Info;
					}

					// The alert is shown only while the app is not sleeping; an empty error means
					// success.
					if (!String.IsNullOrEmpty(error) && !AppState.Sleeping)
						await alertViewService.ShowAlertAsync(StringResources.NotificationsErrorTitle, error, StringResources.OkAction).ConfigureAwait(false);
				}
				catch(Exception ex) {
					Logger.Log("ERROR: Account.RegisteredForNotifications: " + ex?.ToString());
				}
			};

			remoteNotificationsService.BackgroundRefreshStatusChanged += (s, enabled) =>
			{
				// Warns only when signed in, awake, refresh has just been disabled and the message
				// resource is non-empty. The alert task is not awaited.
				if (SignedIn && !AppState.Sleeping && !enabled && !string.IsNullOrEmpty(StringResources.BackgroundAppRefreshDisabledMessage))
					alertViewService.ShowAlertAsync(String.Empty, StringResources.BackgroundAppRefreshDisabledMessage, StringResources.OkAction);
			};

			SignUp = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
			{
				analyticsEventTrackerService.LogCustomEvent("Settings_Sign_Up_Clicked");
				SettingsView = ConvertSettingsView(AccountBaseSettingsView.None);

				// After the sign-up flow returns, SignedIn is logged as the result, so true means
				// the flow ended with a user.
				await RegisterNew.ShowSignUpWithOptionalTrialAsync().ConfigureAwait(true);

				analyticsEventTrackerService.LogCustomEvent("Settings_Sign_Up_Completed", new Dictionary<string, object> { { "Result", SignedIn} });
			}));

			SignIn = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
			{
				analyticsEventTrackerService.LogCustomEvent("Settings_Sign_In_Clicked");
				SettingsView = ConvertSettingsView(AccountBaseSettingsView.None);


				// On Android TV, sign-in goes through a pairing page instead of the login flow.
				// The completed event is logged only in the login branch.
				if (deviceInfoService.IsAndroidTV)
				{
					var pairingViewModel = new PairingViewModel();
					await pairingViewModel.InitAsync().ConfigureAwait(true);
					await Application.Current.MainPage.Navigation.PushAsync(new PairingPage() { BindingContext = pairingViewModel }, false).ConfigureAwait(true);
				} else {
					await RegisterNew.ShowLoginAsync().ConfigureAwait(true);

					analyticsEventTrackerService.LogCustomEvent("Settings_Sign_In_Completed", new Dictionary<string, object> { { "Result", SignedIn} });
				}
			}));

			SignOut = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
			{
				analyticsEventTrackerService.LogCustomEvent("Settings_Sign_Out_Clicked");
				SettingsView = ConvertSettingsView(AccountBaseSettingsView.None);

				// res starts true, so if showing the confirmation throws, sign-out still proceeds
				// when signed in. DeleteAccount starts with false, so the same failure cancels the
				// deletion.
				var res = true;
				try
				{
					analyticsEventTrackerService.LogCustomEvent("Settings_Sign_Out_Confirm_Shown");
					res = await alertViewService.ShowAlertAsync(null, StringResources.AccountSignoutConfirmMessage, StringResources.SignoutAction, StringResources.CancelAction).ConfigureAwait(true);

					analyticsEventTrackerService.LogCustomEvent("Settings_Sign_Out_Confirm_Closed", new Dictionary<string, object> { { "Result", res} });
				}
				catch { }

				try
				{
					if (res && SignedIn)
					{
						// An empty or null result means sign-out succeeded; otherwise the string
						// is the error to show.
						var error = await accountService.SignOutAsync().ConfigureAwait(true);
						if (!String.IsNullOrEmpty(error))
							await alertViewService.ShowAlertAsync(StringResources.AccountSignoutErrorTitle, error, StringResources.OkAction).ConfigureAwait(true);
					}
				}
				catch(Exception ex)
				{
					Logger.Log("ERROR: Account.SignOut_Clicked: " + ex.Message);
				}
			}));

			DeleteAccount = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
			{
				analyticsEventTrackerService.LogCustomEvent("Settings_Delete_Account_Clicked");
				SettingsView = ConvertSettingsView(AccountBaseSettingsView.None);

				var res = false;
				try
				{
					analyticsEventTrackerService.LogCustomEvent("Settings_Delete_Account_Confirm_Shown");
					res = await alertViewService.ShowAlertAsync(null, StringResources.AccountDeleteMessage, StringResources.DeleteAction, Color.Red, StringResources.CancelAction).ConfigureAwait(true);

					analyticsEventTrackerService.LogCustomEvent("Settings_Delete_Account_Confirm_Closed", new Dictionary<string, object> { { "Result", res} });

				}
				catch{}

				try
				{
					if (res && SignedIn)
					{
						try
						{
							// UserErrorMessageException carries a user-facing title and message.
							// Any other exception falls to the outer catch and is only logged.
							await accountService.DeleteAccountAsync().ConfigureAwait(true);
						}
						catch(UserErrorMessageException ex)
						{
							await alertViewService.ShowAlertAsync(ex.Title, ex.Message, StringResources.OkAction).ConfigureAwait(true);
						}
					}
				}
				catch(Exception ex)
				{
					Logger.Log("ERROR: Account.DeleteAccount_Clicked: " + ex.Message);
				}
			}));

			OpenChannelSettings = new AsyncCommand(() => AwaitTaskWithActivityIndicatorAsync(async () =>
			{
				analyticsEventTrackerService.LogCustomEvent("Settings_Channels_Clicked");
				SettingsView = ConvertSettingsView(AccountBaseSettingsView.Channels);

				// In portrait, or on Android TV, channel settings open as a separate page, and
				// SettingsView returns to None once the push completes. Otherwise SettingsView
				// stays at the Channels value.
				if (DeviceOrientation != Model.DeviceOrientation.Landscape || deviceInfoService.IsAndroidTV) {
					// The page binds to the application's binding context, not to this view-model.
					await Application.Current.MainPage.Navigation.PushAsync(new ChannelSettingsPage() { BindingContext = Application.Current.BindingContext }, false).ConfigureAwait(true);
					SettingsView = ConvertSettingsView(AccountBaseSettingsView.None);
				}
			}));

			// Adds an analytics event in front of SubmitSupportRequest. The property is read when
			// the lambda runs, after it has been assigned below.
			Settings_SubmitSupportRequest = new Command((p) =>
			{
				analyticsEventTrackerService.LogCustomEvent("Settings_Support_Request_Clicked");
				SubmitSupportRequest.Execute(p);
			});

			// Requires sign-in; the string parameter is passed unchanged as the id for the support
			// request.
			SubmitSupportRequest = new AsyncCommand<string>(p => AwaitTaskWithActivityIndicatorAsync(async () =>
			{
				if (!SignedIn) {
					await alertViewService.ShowAlertAsync(StringResources.SignInRequiredErrorTitle, String.Format(CultureInfo.CurrentCulture, StringResources.SignInRequiredErrorMessageFormat, AppInfo.Name), StringResources.OkAction).ConfigureAwait(false);
					return;
				}

				await submitSupportRequestAsync(p).ConfigureAwait(false);
			}));

			// Warns first, then copies the image cache database. If the configured disk cache is
			// not a CustomDiskCache, the as-cast yields null, and the resulting exception lands in
			// the catch and is reported as a failure.
			CopyFFDBToMyDocuments = new Command(async () =>
			{
				await Application.Current.MainPage.DisplayAlert(String.Empty, StringResources.AccountCopyFFDBWarningMessage, StringResources.OkAction).ConfigureAwait(true);

				String errorMsg = null;
				try
				{
#pragma warning disable XS0001 // Find usages of mono todo items
#pragma warning disable XS0001 // Find usages of mono todo items
					await (((FFImageLoading.ImageService.Instance.Config.DiskCache as CustomDiskCache)))
										.CopyDBToMyDocumentsAsync()
										.ConfigureAwait(true);
#pragma warning restore XS0001 // Find usages of mono todo items
#pragma warning restore XS0001 // Find usages of mono todo items
					// errorMsg also carries the success text, since the final alert shows it in
					// either case.
					errorMsg = StringResources.AccountCopyFFDBSuccessMessage;
				}
				catch(Exception ex)
				{
					errorMsg = StringResources.AccountCopyFFDBFailedMessage + " - " + ex.Message;
				}

				await Application.Current.MainPage.DisplayAlert(String.Empty, errorMsg, StringResources.OkAction).ConfigureAwait(false);
			});

			Reset = new Command(() =>
			{
				resetAppSettings();
			});
		}

		/// <summary>
		/// Disposes the two child view-models that the constructor created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//  dispose managed state (managed objects)
			if (disposing) {
				channelSettingsViewModel?.Dispose();
				supportRequestViewModel?.Dispose();
			}

			base.Dispose(disposing);
		}

		private TSettingsView settingsView;
		public TSettingsView SettingsView
		{
			get {
				return settingsView;
			}
			set {
				SetField(ref settingsView, value);
			}
		}

		/// <summary>
		/// Subclasses map the shared pane values, such as None and Channels, onto their own enum.
		/// </summary>
		protected abstract TSettingsView ConvertSettingsView(AccountBaseSettingsView baseSettingsView);

		/// <summary>
		/// SignedIn has no field of its own and depends only on UserInfo being non-null, so the
		/// UserInfo setter raises its change notification.
		/// </summary>
		public bool SignedIn { get { return UserInfo != null; } }

		/// <summary>
		/// Overrides must be re-raised through raisePropertyChangedForUserInfoDerivedProperties so
		/// the view sees changes.
		/// </summary>
		public virtual bool CanDeleteAccount { get { return SignedIn; } }

		private User userInfo;
		public User UserInfo
		{
			get {
				return userInfo;
			}
			private set {
				// Dependent notifications fire only when SetField reports that the value actually
				// changed.
				if (SetField(ref userInfo, value))
				{
					OnPropertyChanged(nameof(SignedIn));
					raisePropertyChangedForUserInfoDerivedProperties();
				}
			}
		}

		private readonly ChannelSettings channelSettingsViewModel;
		public ChannelSettings ChannelSettings
		{
			get {
				return channelSettingsViewModel;
			}
		}

		private readonly SupportRequestViewModel supportRequestViewModel;
		public SupportRequestViewModel SupportRequest
		{
			get {
				return supportRequestViewModel;
			}
		}

		void AccountService_UserInfoChanged(object sender, UserInfoChangedEventArgs e)
		{
			UserInfo = e.UserInfo;
		}

		/// <summary>
		/// On a successful sign-in, the next poll is forced to be a full update. If background
		/// refresh is off and the app is awake, the user is offered the app settings. The handler
		/// is async void.
		/// </summary>
		async void AccountService_SignInComplete(object sender, SignInEventArgs e)
		{
			if (e.IsSignedIn) {
				Logger.Log("INFO: Account.AccountService_SignInComplete");
				PollingManager.NeedsFullUpdate = true;

				if (!AppState.Sleeping && !remoteNotificationsService.IsBackgoundRefreshEnabled() && !string.IsNullOrEmpty(StringResources.BackgroundAppRefreshDisabledMessage)) {
					if (await alertViewService.ShowAlertAsync(String.Empty, StringResources.BackgroundAppRefreshDisabledMessage, StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true))
						remoteNotificationsService.OpenGeneralAppSettings();
				}
			}
		}

		/// <summary>
		/// Overrides should call the base so CanDeleteAccount keeps being refreshed along with any
		/// extra UserInfo-derived properties.
		/// </summary>
		protected virtual void raisePropertyChangedForUserInfoDerivedProperties()
		{
			OnPropertyChanged(nameof(CanDeleteAccount));
		}

		/// <summary>
		/// IsRefreshing is cleared in finally even when the fetch throws; the exception still
		/// propagates to the caller.
		/// </summary>
		public async Task FetchAccountStatusWithRefreshAsync()
		{
			try {
				IsRefreshing = true;
				await accountService.FetchAccountStatusAsync().ConfigureAwait(true);
			}
			finally {
				IsRefreshing = false;
			}
		}

		protected virtual void AppLifecycle_Resumed(object sender, EventArgs e)
		{
			// The refresh on resume is fire-and-forget. The null-conditional skips a null task,
			// and LogExceptions handles any failure.
			accountService.FetchAccountStatusAsync()?.LogExceptions();
		}


		async Task submitSupportRequestAsync(String id)
		{
			SupportRequest supportRequestPage;

			// On Android TV there is no form: after confirmation, a fixed subject is sent as the
			// request content, and the result is reported by alert.
			if (IsAndroidTV)
			{
				if (await alertViewService.ShowAlertAsync(StringResources.SupportRequestTitle, String.Format(CultureInfo.CurrentCulture, StringResources.SupportRequestAutomaticAndroidTVPromptFormat, AppInfo.Name), StringResources.YesAction, StringResources.NoAction).ConfigureAwait(true))
				{
					var errorMsg = await accountService.SendSupportRequestAsync(StringResources.SupportRequestAutomaticAndroidTVSubject, id).ConfigureAwait(true);
					if (!String.IsNullOrEmpty(errorMsg)) {
						Logger.Log("WARNING: Account.submitSupportRequestAsync: Failed to submit support ticket from Android TV: " + errorMsg);
						await alertViewService.ShowAlertAsync(StringResources.SupportRequestTitle, errorMsg, StringResources.OkAction).ConfigureAwait(true);
					}
					else {
						Logger.Log("INFO: Account.submitSupportRequestAsync: Successfully submitted support ticket from Android TV.");
						await alertViewService.ShowAlertAsync(StringResources.SupportRequestTitle, StringResources.SupportRequestAutomaticAndroidTVSuccess, StringResources.OkAction).ConfigureAwait(true);
					}
				}
			}
			else
			{
				SettingsView = ConvertSettingsView(AccountBaseSettingsView.None);
				supportRequestPage = new SupportRequest() { BindingContext = SupportRequest };

				// Keyboard tracking stays off while the support page is shown. The page's
				// Disappearing handler turns it back on and clears the toolbar items.
				AppState.KeyboardTrackingEnabled = false;
				supportRequestPage.Disappearing += (object o, EventArgs args) =>
				{
					AppState.KeyboardTrackingEnabled = true;
					supportRequestPage.ToolbarItems?.Clear();
				};

				var sendMenuItem = new ToolbarItem()
				{
					Text = StringResources.SubmitAction,
					Command = new Command(async () =>
					{
						// The keyboard is unbound and dismissed before sending. On failure the
						// events are rebound so the user can edit and retry; on success the page
						// is popped.
						supportRequestPage.UnbindKeyboardEvents();
						keyboardHelperService.Dismiss();

						analyticsEventTrackerService.LogCustomEvent("Settings_Support_Request_Submit_Clicked");

						var errorMsg = await accountService.SendSupportRequestAsync(supportRequestPage.SupportRequestContents, id).ConfigureAwait(true);
						if (!String.IsNullOrEmpty(errorMsg))
						{
							Logger.Log("WARNING: Account.submitSupportRequestAsync: Failed to submit support ticket: " + errorMsg);
							await alertViewService.ShowAlertAsync(StringResources.SupportRequestTitle, errorMsg, StringResources.OkAction).ConfigureAwait(true);
							supportRequestPage.BindKeyboardEvents();
						}
						else {
							Logger.Log("INFO: Account.submitSupportRequestAsync: Successfully submitted support ticket.");
							await alertViewService.ShowAlertAsync(StringResources.SupportRequestTitle, StringResources.SupportRequestSubmittedMessage, StringResources.OkAction).ConfigureAwait(true);
							await Application.Current.MainPage.Navigation.PopAsync(false).ConfigureAwait(true);
						}
					}),
					Order = ToolbarItemOrder.Secondary
				};

				// Only on UWP does the submit item get an icon image.
				if (Device.RuntimePlatform == Device.UWP)
					sendMenuItem.IconImageSource = "checkMarkBlue.png";
				
				supportRequestPage.ToolbarItems.Add(sendMenuItem);

				// if support request page is already being shown.
				if (!((Application.Current.MainPage as NavigationPage).CurrentPage is SupportRequest))
					await Application.Current.MainPage.Navigation.PushAsync(supportRequestPage, false).ConfigureAwait(true);
			}
		}

		/// <summary>
		/// Clears walkthrough tips, restricted mode and launch data, then broadcasts AppReset so
		/// subscribers reset their own state. The closing alert is not awaited.
		/// </summary>
		protected virtual void resetAppSettings()
		{
			WalkthroughTipController.Reset();
			userStoreService.SetIsRestrictedMode(false);
			LaunchData.Reset();

			MessagingCenter.Send<object>(new object(), Constants.MessagingCenterMessages.AppReset);

			Application.Current.MainPage.DisplayAlert(String.Empty, StringResources.AccountResetSuccessMessage, StringResources.OkAction);
		}
	}
}
