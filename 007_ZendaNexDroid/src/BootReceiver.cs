/*
 * Receives the boot-completed broadcast and the QUICKBOOT_POWERON variant, and only logs that it
 * arrived. It schedules nothing, so no alarm is started from here.
 */
using System;
using Android.App;
using Android.Content;

namespace ZendaNex.Droid
{
    [BroadcastReceiver(Exported = true)]
    [IntentFilter(new[] { Intent.ActionBootCompleted, "android.intent.action.QUICKBOOT_POWERON" })]
    public class BootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Android.Content.Context context, Android.Content.Intent intent)
        {
            try
            {
                Logger.Log($"INFO: BootReceiver.OnReceive");
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: BootReceiver.OnReceive: {ex.Message}");
            }
        }
    }
}
