// Stand-in for the public entry of the Facebook in-app notification cards SDK
// (com.facebook.notifications.NotificationsManager), which the 002 binding lacks: a card push
// becomes a notification whose tap opens the app with the card, and the card is then shown by
// CardActivity.
using Android.App;
using Android.Content;
using Android.OS;
using Com.Facebook.Notifications.Internal.Activity;

namespace Com.Facebook.Notifications
{
    public static partial class NotificationsManager
    {
        /// <summary>The stand-in's own extra that carries the card's push fields.</summary>
        private const string CardExtra = "com.facebook.notifications.card";

        private static int notificationId = 0x0FB0;

        /// <summary>
        /// Posts a notification that opens the app (the launch intent) with the card's push fields.
        /// </summary>
        public static void PresentNotification(Context context, Bundle notificationBundle, Intent launchIntent)
        {
            var intent = launchIntent == null ? new Intent() : new Intent(launchIntent);
            intent.Extras.PutBundle(CardExtra, new Bundle(notificationBundle));
            var notification = new Notification
            {
                ContentTitle = notificationBundle.GetString("title"),
                ContentText = notificationBundle.GetString("body"),
                ContentIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent),
                AutoCancel = true,
            };
            ((NotificationManager)context.GetSystemService(Context.NotificationService)).Notify(notificationId++, notification);
        }

        /// <summary>Shows the card when the intent came from such a notification; false otherwise.</summary>
        public static bool PresentCardFromNotification(Context context, Intent intent)
        {
            var card = intent?.Extras.GetBundle(CardExtra);
            if (card == null)
            {
                return false;
            }
            var cardIntent = new Intent(context, typeof(CardActivity));
            cardIntent.PutExtras(card);
            context.StartActivity(cardIntent);
            return true;
        }
    }
}
