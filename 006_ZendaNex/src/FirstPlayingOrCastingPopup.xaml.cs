using System;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	/// <summary>
	/// A popup shown before a user plays or casts something for the first time. This popup disappears when the OK Button is tapped.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstPlayingOrCastingPopup : PopupBase
	{
		public FirstPlayingOrCastingPopup ()
		{
			InitializeComponent ();
			// Focus goes to the only control; the XAML points all four remote directions back to
			// okButton, so focus cannot leave it.
			okButton.RequestFocus (1000);
		}

		void OKClicked(object sender, EventArgs e)
		{
			// Closing is the only way out of this popup.
			Close();
		}
	}
}
