/*
 * Turns Android connectivity-change broadcasts into a static ReachabilityChanged event. Start
 * registers one receiver instance with the application context. Stop unregisters, disposes and
 * clears that instance. OnReceive raises the event with a null sender for each broadcast it gets.
 */
using System;
using Android.App;
using Android.Content;
using Xamarin.Essentials;

namespace ZendaNex.Droid
{
    [IntentFilter(new [] { "android.net.conn.CONNECTIVITY_CHANGE" })]
    public class ConnectivityChangeBroadcastReceiver : BroadcastReceiver
    {
        static ConnectivityChangeBroadcastReceiver connectivityReceiver;

        public static event EventHandler ReachabilityChanged;

        public static void Start()
        {
            using var intentFilter = new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE");
            connectivityReceiver = new ConnectivityChangeBroadcastReceiver();
            Platform.AppContext.RegisterReceiver(connectivityReceiver, intentFilter);
        }

        public static void Stop()
        {
            // The null check makes Stop do nothing when Start was never called or Stop has already
            // run.
            if (connectivityReceiver != null)
            {
                Platform.AppContext.UnregisterReceiver(connectivityReceiver);
                connectivityReceiver.Dispose();
                connectivityReceiver = null;
            }
        }

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // Exceptions thrown by subscribers are logged here and do not leave the broadcast
                // callback.
                ReachabilityChanged?.Invoke(null, EventArgs.Empty);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: ConnectivityChangeBroadcastReceiver.OnReceive: " + e);
            }
        }
    }
}
