/*
 * Shows the channel settings view full-page with the navigation bar hidden.
 */
using ZendaNex.ViewModel;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChannelSettingsPage : ContentPage
    {
        public ChannelSettingsPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this,
                                               false);
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so coming back to the page starts again at the top of the
            // settings.
            channelSettingsView.ScrollToTop();
        }
    }
}
