/*
 * Code-behind for a XAML-compiled Xamarin.Forms page with no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegisterNew_VerifyEmail : CustomNavigationPage
	{
		public RegisterNew_VerifyEmail()
		{
			// Builds the controls declared in the page's XAML.
			InitializeComponent();
		}
	}
}
