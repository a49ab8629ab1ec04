/*
 * Xamarin.Forms view built from compiled XAML whose only behaviour is jumping its channel list
 * back to the top.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelSettingsView : ContentView
    {
        public ChannelSettingsView()
        {
            InitializeComponent();
        }

        public void ScrollToTop()
        {
            // Not awaited, so this returns before the scroll completes; false makes the jump
            // instant, with no animation.
            accountChannelsView.ScrollToAsync(0, 0, false);
        }
    }
}
