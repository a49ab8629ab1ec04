/*
 * A Xamarin.Forms view that keeps its back-button id in a bindable property and forwards focus
 * requests to its auto-download switch.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadSettingsView : ContentView
    {
        public int BackButtonID
        {
            get
            {
                // The value comes from the bindable property store, so XAML bindings and styles
                // that set BackButtonIDProperty are visible here.
                return (int)GetValue(BackButtonIDProperty);
            }

            set
            {
                SetValue(BackButtonIDProperty, value);
            }
        }

        public DownloadSettingsView()
        {
            // This must run before RequestFocus so that autoDownloadSwitch is created.
            InitializeComponent();
        }

        public void RequestFocus(int timeout = 1000)
        {
            // The timeout is passed on unchanged, so it is 1000 when the caller gives none.
            autoDownloadSwitch.RequestFocus(timeout);
        }
    }
}
