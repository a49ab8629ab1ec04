// Stand-in for the Facebook SDK (Xamarin.Facebook.AppEvents.AppEventsLogger): a push notification's
// opening, kept with the other app events.
using Android.OS;

namespace Xamarin.Facebook.AppEvents
{
    public partial class AppEventsLogger
    {
        public void LogPushNotificationOpen(Bundle payload) => add("PushNotificationOpen", null, payload);
    }
}
