/*
 * View model for a channel settings screen. When RootChannelsLoadComplete fires, it fills Channels
 * through ChannelsFilter. The Channels setter then builds the list of channels that need sign-in
 * and sorts it into broken, active and inactive groups. Login and logout events from the channel
 * service, plus MessagingCenter messages, regroup the channels, re-announce the selection and
 * toggle busy flags. Commands bound from the view run sign-in, logout, profile selection and
 * account removal. The view model also passes itself as BindingContext to the login popup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
    public class ChannelSettings : ViewModelBase
	{
		/// <summary>
		/// Every service is resolved in field initializers, which run before the constructor body,
		/// so Host.Services must already be built when an instance is created or GetRequiredService
		/// throws.
		/// </summary>
		private readonly IChannelService channelService = Host.Services.GetRequiredService<IChannelService>();
		private readonly IChannelManagerService channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();
		private readonly IContentService contentService = Host.Services.GetRequiredService<IContentService>();
		private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
		private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

		private ObservableCollection<ChannelEx> brokenChannels = new ObservableCollection<ChannelEx>();

		private bool isChannelSettingsBusy;
		private bool isLoginLoading;

		private ObservableCollection<ChannelEx> activeChannels = new ObservableCollection<ChannelEx>();

		private ObservableCollection<ChannelEx> inActiveChannels = new ObservableCollection<ChannelEx>();

		private ObservableCollection<IContentItem> channels;
		private ObservableCollection<IContentItem> channelsWithLoginOptions;
		private ObservableCollection<ChannelGroup> groupedChannels;

		/// <summary>
		/// The filter is applied only when RootChannelsLoadComplete fires, so assigning
		/// ChannelsFilter later does not re-filter the Channels list already shown.
		/// </summary>
		private Func<IContentItem, bool> channelsFilter = x => true;

		private IContentItem selectedChannel;

		public ChannelSettings()
		{

			this.channelService.ChannelLogoutComplete += this.ChannelService_ChannelLogoutComplete;
			this.channelService.ChannelLoginComplete += this.ChannelService_ChannelLoginComplete;
			this.contentService.RootChannelsLoadComplete += (s, r) => {
				// A load result with null Channels is ignored, so the previous list stays in
				// place.
				if (r.Channels != null)
				{
					this.Channels = new ObservableCollection<IContentItem>(r.Channels.Where(this.channelsFilter));
				}
			};

			MessagingCenter.Subscribe<object, bool>(
				this,
				"ZendaNex.ChannelIsGettingProfiles",
				(c, x) => {
					// Only a true message clears the busy flag, which lets ChannelTapped's
					// canExecute pass again; a false message changes nothing.
					if (x)
					{
						this.IsChannelSettingsBusy = false;
					}
				});

			MessagingCenter.Subscribe<object, bool>(
				this,
				"ZendaNex.ChannelIsLoggingIn",
				(c, x) => {
					// The base IsLoading and this view's IsLoginLoading always follow the same
					// message value.
					this.IsLoading = x;
					this.IsLoginLoading = x;
				});

			MessagingCenter.Subscribe<object>(
				this,
				"ZendaNex.ChannelBrowsingLoginException",
				(c) => {
					// A browsing login failure only regroups the channels, so a channel whose
					// state changed can move between the broken, active and inactive lists.
					this.RefreshGroupedChannels();
				});

			this.ChannelClearLoginVerification = new Command<ChannelEx>(parameter =>
			{
				this.channelService.ClearChannelVerification(parameter);
			});

			// The canExecute delegate blocks taps while IsChannelSettingsBusy is true, and the
			// second callback passed to AwaitTaskWithActivityIndicatorAsync is what writes that
			// flag.
			this.ChannelTapped = new AsyncCommand<ChannelEx>(selectedChannel => {
				return this.AwaitTaskWithActivityIndicatorAsync(
					async () => {
						if (selectedChannel == null) { return; }

						this.analyticsEventTrackerService.LogCustomEvent("Settings_Channels_Channel_Clicked", new Dictionary<string, object>()
						{
							{ "Channel_ID", selectedChannel.ID },
							{ "Channel_Name", selectedChannel.Name }
						});

						if (!selectedChannel.IsAvailable)
						{
							await this.alertViewService.ShowAlertAsync(
								string.Empty,
								StringResources.ChannelNotAvailableMessage,
								StringResources.OkAction).ConfigureAwait(true);
						}
						else
						{
							// A web-view channel without a successful validation goes straight to
							// web-view login, and it becomes selected only after that login is
							// awaited. Every other available channel is selected first so the
							// popup, bound to this view model, shows it.
							if (selectedChannel.IsWebViewLogin &&
								(selectedChannel.LoginInfo == null || !selectedChannel.LoginInfo.ValidationSuccessful))
							{
								await Host.Services.GetRequiredService<IChannelService>()
									.PerformChannelWebViewLoginAsync(selectedChannel).ConfigureAwait(true);
								this.SelectedChannel = selectedChannel;
							}
							else
							{
								this.SelectedChannel = selectedChannel;
								var popupTask = MessagingCenterManager.ShowPopupAsync(new ChannelLoginPopup { BindingContext = this });
								var tipTask = WalkthroughTipController.OptionallyShowChannelSigninTipAsync(selectedChannel.Name);

								// The popup and the sign-in tip run at the same time.
								// ConfigureAwait(false) is harmless here only because no code
								// follows it in this lambda.
								await Task.WhenAll(popupTask, tipTask).ConfigureAwait(false);
							}
						}
					},
					isBusy => {
						this.IsChannelSettingsBusy = isBusy;
					});
			}, x => !this.IsChannelSettingsBusy);

			this.ChannelLogout = new Command<ChannelEx>(parameter =>
			{
				// The logout is not awaited, so popups close before it finishes. Lists are
				// refreshed later by the ChannelLogoutComplete handler.
				this.channelService.PerformChannelLogoutAsync(parameter, true);
				MessagingCenterManager.CloseAllPopupsAsync();
			});


			this.ChannelLoginHelp = new Command<IContentItem>(parameter =>
			{
				MessagingCenterManager.ShowPopupAsync(new ChannelLoginHelp { BindingContext = Application.Current.BindingContext });
			});

			// An async lambda in Command runs fire-and-forget, so the finally block is what
			// guarantees IsLoading returns to false.
			this.SelectChannelProfile = new Command<ChannelEx>(
				async (parameter) =>
			{
				this.IsLoading = true;
				try
				{
					await this.channelService.OptionallyShowProfileSelectionAsync(parameter, ChannelProfilesControllerMode.ChannelSettings).ConfigureAwait(true);
					await MessagingCenterManager.CloseAllPopupsAsync().ConfigureAwait(true);
				}
				catch (MediaBrowsingLoginException)
				{
					await MessagingCenterManager.CloseAllPopupsAsync().ConfigureAwait(true);
					// After a browsing login failure, only web-view channels retry through
					// web-view login. Other exceptions are not caught here.
					if (parameter.IsWebViewLogin)
					{
						await this.channelService.PerformChannelWebViewLoginAsync(parameter).ConfigureAwait(true);
					}
				}
				finally
				{
					this.IsLoading = false;
				}
			});

			this.ChannelRemoveAccount = new Command<ChannelEx>(async parameter =>
			{
				if (parameter == null)
				{
					return;
				}

				// The logout runs only when the alert returns true. The message is built by
				// formatting ChannelRemoveAccountMessageFormat with the channel name.
				if (await this.alertViewService.ShowAlertAsync(
									StringResources.ChannelRemoveAccountTitle,
									string.Format(CultureInfo.CurrentCulture, StringResources.ChannelRemoveAccountMessageFormat, parameter.Name),
									StringResources.OkAction,
									StringResources.CancelAction).ConfigureAwait(true))
				{
					await this.channelService.PerformChannelLogoutAsync(parameter, true).ConfigureAwait(true);
					await MessagingCenterManager.CloseAllPopupsAsync().ConfigureAwait(true);
				}

			});
		}

		/// <summary>
		/// Login and logout completion are handled the same way: regroup first, then re-announce
		/// SelectedChannel so its bindings read the new state.
		/// </summary>
		void ChannelService_ChannelLoginComplete(object sender, ChannelLoginEventArgs e)
		{
			this.RefreshGroupedChannels();
			this.RefreshSelectedChannel();
		}

		void ChannelService_ChannelLogoutComplete(object sender, ChannelLogoutEventArgs e)
		{
			this.RefreshGroupedChannels();
			this.RefreshSelectedChannel();
		}

		#region Commands

		public
			ICommand
			ChannelTapped
		{
			get;
			protected set;
		}


		public
			ICommand
			ChannelLogout
		{
			get;
			protected set;
		}

		public
			ICommand
			ChannelLoginHelp
		{
			get;
			protected set;
		}

		public
			ICommand
			SelectChannelProfile
		{
			get;
			protected set;
		}

		public
			ICommand
			ChannelClearLoginVerification
		{
			get;
			protected set;
		}

		public
			ICommand
			ChannelRemoveAccount
		{
			get;
			protected set;
		}
		#endregion

		public bool
			IsChannelSettingsBusy
		{
			get => this.isChannelSettingsBusy;

			set => this.SetField(ref this.isChannelSettingsBusy, value);
		}

		public bool
			IsLoginLoading
		{
			get => this.isLoginLoading;

			set => this.SetField(ref this.isLoginLoading, value);
		}

		public ObservableCollection<IContentItem> Channels
		{
			get => this.channels;
			set
			{
				// The derived work below runs only when SetField reports a change.
				if (this.SetField(ref this.channels, value))
				{
					if (this.channels == null)
					{
						this.ChannelsWithLoginOptions = null;
						this.SelectedChannel = null;
					}
					else
					{
						// Every channel must be a ChannelEx, or Cast throws InvalidCastException.
						// Channels with ChannelCredentialsType.Anonymous are left out because they need no
						// sign-in.
						this.ChannelsWithLoginOptions =
							new ObservableCollection<IContentItem>(
								this.channels.Cast<ChannelEx>()
									.Where(c => c.CredentialsType != ChannelCredentialsType.Anonymous));

						this.RefreshGroupedChannels();
						if (this.SelectedChannel != null)
						{
							// The selection is moved to the object with the same ID in the new
							// list, or to null when that ID is gone. For example, a selected ID of
							// 7 against a new list without 7 clears the selection.
							this.SelectedChannel = this.channels.FirstOrDefault(c => c.ID == this.SelectedChannel.ID);
						}
					}
					// ChannelsCount is computed, so its change has to be raised by hand.
					this.OnPropertyChanged(nameof(this.ChannelsCount));
				}
			}
		}

		public Func<IContentItem, bool> ChannelsFilter
		{
			get => this.channelsFilter;
			// Assigning this raises no change notification and does not re-filter.
			set { this.channelsFilter = value; }
		}

		public int ChannelsCount => this.channels?.Count ?? 0;

		public ObservableCollection<IContentItem> ChannelsWithLoginOptions
		{
			get => this.channelsWithLoginOptions;

			set => this.SetField(ref this.channelsWithLoginOptions, value);
		}

		public ObservableCollection<ChannelGroup> GroupedChannels
		{
			get => this.groupedChannels;

			set => this.SetField(ref this.groupedChannels, value);
		}

		public ObservableCollection<ChannelEx> ActiveChannels
		{
			get => this.activeChannels;

			set => this.SetField(ref this.activeChannels, value);
		}

		public ObservableCollection<ChannelEx> InActiveChannels
		{
			get => this.inActiveChannels;

			set => this.SetField(ref this.inActiveChannels, value);
		}

		public ObservableCollection<ChannelEx> BrokenChannels
		{
			get => this.brokenChannels;

			set => this.SetField(ref this.brokenChannels, value);
		}

		/// <summary>
		/// This is true only for a non-null list with at least one item. RefreshGroupedChannels
		/// raises its notification by hand.
		/// </summary>
		public bool HasBrokenChannels => !(this.brokenChannels == null || this.brokenChannels.Count <= 0);

		public IContentItem SelectedChannel
		{
			get => this.selectedChannel;
			set
			{
				if (this.SetField(ref this.selectedChannel, value))
				{
					var channel = this.selectedChannel as ChannelEx;
					// Cable providers load in the background without being awaited. The ?. skips a
					// null task, and LogExceptions handles any failure.
					if (channel != null && channel.NeedToLoadCableProviders)
					{
						this.channelManagerService.LoadChannelCableProvidersAsNeededAsync(channel)?.LogExceptions();
					}
				}
			}
		}

		/// <summary>
		/// This raises a change notification without a new value, so bindings re-read the same
		/// channel object after its login state changes.
		/// </summary>
		public void RefreshSelectedChannel()
		{
			this.OnPropertyChanged(nameof(this.SelectedChannel));
		}

		public void RefreshGroupedChannels()
		{
			// Nothing is regrouped while ChannelsWithLoginOptions is null, since Cast would throw
			// ArgumentNullException.
			if (this.ChannelsWithLoginOptions == null)
			{
				return;
			}

			ChannelGroups groups = ChannelStateManager.GroupChannels(this.ChannelsWithLoginOptions.Cast<ChannelEx>());

			// Remove Empty Groups
			for (int i = groups.Count - 1; i >= 0; i--)
			{
				if (groups[i].Count == 0)
				{
					groups.RemoveAt(i);
				}
			}

			this.GroupedChannels = groups;
			// All three state lists come from the same groups object that was just assigned to
			// GroupedChannels.
			this.BrokenChannels = groups[ChannelStateManager.ChannelState.Broken];
			this.ActiveChannels = groups[ChannelStateManager.ChannelState.Active];
			this.InActiveChannels = groups[ChannelStateManager.ChannelState.Inactive];
			this.OnPropertyChanged(nameof(this.HasBrokenChannels));
		}
	}
}
