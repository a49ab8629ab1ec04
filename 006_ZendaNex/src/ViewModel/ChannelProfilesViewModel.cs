/*
 * View-model for choosing a channel's active profile. It copies the given list into an observable
 * collection and exposes the current selection. Selecting a PIN-protected profile is refused with
 * an alert, and closing while a PIN-protected profile is selected shows a similar alert. Otherwise
 * closing does nothing.
 */
using System;

using ZendaNex.Model;

using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Globalization;

using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex.ViewModel
{
	public class ChannelProfilesViewModel : ViewModelBase
	{
		private ChannelEx channel;
		private ChannelProfile selectedProfile;
		private ObservableCollection<ChannelProfile> profiles;

		public ICommand SetActiveProfileCommand { get; protected set;  }
		public ICommand CloseCommand { get; protected set;  }

		private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

		public ChannelProfilesViewModel(ChannelEx channel, List<ChannelProfile> profiles)
		{
			this.channel = channel;
			this.profiles = new ObservableCollection<ChannelProfile>(profiles);

			// The name is captured once here: the short name is used when it is non-empty,
			// otherwise the full name. A later change to Channel does not affect the messages.
			var channelName = channel.Name;
			if (!String.IsNullOrEmpty(channel.ShortName))
				channelName = channel.ShortName;

			SetActiveProfileCommand = new Command<ChannelProfile>((p) =>
			{
				if (p.IsPinProtected)
				{
					alertViewService.ShowAlert(String.Empty, String.Format(CultureInfo.CurrentCulture, StringResources.ProfileSelectionPinProtectedErrorMessageFormat, channelName), StringResources.OkAction);
					return;
				}

				// Only profiles that are not PIN-protected ever reach SelectedProfile through this
				// command.
				SelectedProfile = p;
			});

			// This command never navigates or closes anything; it only alerts when the selection
			// is PIN-protected.
			CloseCommand = new Command(() =>
			{
				if (SelectedProfile != null && SelectedProfile.IsPinProtected)
					alertViewService.ShowAlert(String.Empty, String.Format(CultureInfo.CurrentCulture, StringResources.ProfileSelectionPinProtectedCloseErrorMessageFormat, channelName), StringResources.OkAction);
			}); // swallow command
		}

		public ChannelEx Channel {
			get {
				return channel;
			}
			set {
				SetField(ref channel, value);
			}
		}

		public ObservableCollection<ChannelProfile> Profiles
		{
			get {
				return profiles;
			}
			set {
				SetField(ref profiles, value);
			}

		}

		public ChannelProfile SelectedProfile
		{
			get {
				return selectedProfile;
			}
			set {
				SetField(ref selectedProfile, value);
			}
		}
	}
}
