/*
 * Logs when this app's own package has been replaced by an update (MY_PACKAGE_REPLACED), catching
 * and logging any failure as an error. It takes no other action.
 */
using System;
using Android.App;
using Android.Content;

namespace ZendaNex.Droid
{
    [BroadcastReceiver(Exported = true)]
    [IntentFilter(new[] { Intent.ActionMyPackageReplaced })]
    public class PackageReceiver : BroadcastReceiver
    {
        public override void OnReceive(Android.Content.Context context, Android.Content.Intent intent)
        {
            try
            {
                Logger.Log($"INFO: PackageReceiver.OnReceive");
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: PackageReceiver.OnReceive: {ex}");
            }
        }
    }
}
