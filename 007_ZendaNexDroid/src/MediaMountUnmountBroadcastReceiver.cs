/*
 * Listens for media mount and unmount broadcasts on file-scheme data and turns them into static
 * UsbAttached and UsbDetached events with a null sender. Subscribers therefore need no receiver
 * instance.
 */
using System;
using Android.App;
using Android.Content;

namespace ZendaNex.Droid {
    [BroadcastReceiver(Exported = true)]
    [IntentFilter(new[] { "android.intent.action.MEDIA_MOUNTED",
        "android.intent.action.MEDIA_UNMOUNTED"}, DataScheme = "file")]
    public class MediaMountUnmountBroadcastReceiver : BroadcastReceiver {
        // Static events keep their subscribers reachable until those subscribers unsubscribe.
        public static event EventHandler UsbAttached;
        public static event EventHandler UsbDetached;

        public override void OnReceive(Context context, Intent intent) {
            Logger.Log($"INFO: MediaMountUnmountBroadcastReceiver.OnReceive: Action={intent?.Action}");

            // Any other action is only logged. A null intent yields a null action, which matches
            // neither branch.
            if (intent?.Action == "android.intent.action.MEDIA_MOUNTED") {
                UsbAttached?.Invoke(null, EventArgs.Empty);
            } else if (intent?.Action == "android.intent.action.MEDIA_UNMOUNTED") {
                UsbDetached?.Invoke(null, EventArgs.Empty);
            }
        }
    }
}
