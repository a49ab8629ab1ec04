/*
 * Shows a channel login popup whose dependencies come from the host service container. It lifts
 * the close button while the on-screen keyboard needs room, and hides the keyboard on orientation
 * change. Handlers attached in the constructor are detached in Close, and a successful login sets
 * Result before closing.
 */
using System;
using ZendaNex.Model;
using Microsoft.Extensions.DependencyInjection;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChannelLoginPopup : PopupBase
	{
		private readonly IKeyboardHelper keyboardHelperService = Host.Services.GetRequiredService<IKeyboardHelper>();
		private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
		
		public ChannelLoginPopup()
		{
			InitializeComponent();
			keyboardHelperService.Changing += keyboardChanging;
			deviceInfoService.OrientationChanged += orientationChanged;
		}

		void orientationChanged(object sender, DeviceOrientation e)
		{
			keyboardHelperService.Dismiss();
		}

		void keyboardChanging(object sender, KeyboardHelperEventArgs e)
		{
			// Only a visible keyboard with positive offset moves the button; an offset of 120
			// shifts it 120 down, anything else resets it to 0.
			closeBtn.TranslationY = e.Visible && e.NeededOffset > 0f ? e.NeededOffset : 0f;
		}

		void Button_Clicked(object sender, EventArgs e)
		{
			Close();
		}

		public void LoginComplete(object sender, bool success)
		{
			if(sender == null)
				throw new ArgumentNullException(nameof(sender));

			// A failed login leaves the popup open and Result unchanged.
			if (success)
			{
				Result = true;
				Close();
			}
		}

		void dismissKeyboard(object sender, EventArgs args)
		{
			keyboardHelperService.Dismiss();
		}

		public override void Close()
		{
			// Unsubscribing here stops the services calling this popup's handlers after it closes.
			keyboardHelperService.Changing -= keyboardChanging;
			deviceInfoService.OrientationChanged -= orientationChanged;
			base.Close();
		}
	}
}
