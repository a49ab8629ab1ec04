/*
 * Scrolls the notifications panel so a selected notification comes into view within its group,
 * after a short delay on the main thread.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZendaNex.Model;
using ZendaNex.ViewModel;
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
                // Waits 250 ms and resumes on the UI context before scrolling.
                await Task.Delay(250).ConfigureAwait(true);

                // The group is the first one containing the item; null if none matches.
                notificationsItemsView?.ScrollTo(e?.SelectedItem, (notificationsItemsView.ItemsSource as IEnumerable<NotificationsGroup>)?.FirstOrDefault(g => g.Contains(e?.SelectedItem as Notification)), ScrollToPosition.MakeVisible, true);
            }).ConfigureAwait(true);
        }
    }
}
