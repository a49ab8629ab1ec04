/*
 * Code-behind for a build-time-compiled XAML page deriving from CustomNavigationPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegisterNew_Create : CustomNavigationPage
    {
        public RegisterNew_Create ()
		{
			// Loads the page's XAML controls; they exist only after this call.
			InitializeComponent ();
		}
	}
}
