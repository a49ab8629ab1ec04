using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Helpers;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Notifications : SlidingContentView
    {
        public Notifications()
        {
            InitializeComponent();
        }

        private async void OnListBoxItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                // ConfigureAwait(true) resumes on the main thread after the 250 ms wait, so the
                // scroll below still runs on the UI thread.
                await Task.Delay(250).ConfigureAwait(true);

                notificationsItemsView?.ScrollTo(e?.SelectedItem, ScrollToPosition.MakeVisible, true, "Notifications");
            }).ConfigureAwait(true);
        }
    }
}
