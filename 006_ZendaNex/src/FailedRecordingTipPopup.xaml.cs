/*
 * Popup whose button handler sets the inherited Result to true and then closes the popup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FailedRecordingTipPopup : PopupBase
    {
        public FailedRecordingTipPopup ()
        {
			InitializeComponent ();
        }

       public void GotItClicked(object sender, System.EventArgs args)
        {
            // Set before Close, so Result already holds true when closing starts.
            Result = true;
            Close();
        }
    }
}
