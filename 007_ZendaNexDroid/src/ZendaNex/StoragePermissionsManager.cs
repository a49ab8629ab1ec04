/*
 * Checks and requests the write external storage permission on API 23 and above, and resumes a
 * pending download once it is granted. RequestStoragePermission stores the item ID in a static
 * field, subscribes to MainActivity's permission result event and asks for the permission. The
 * handler unsubscribes once it finds the storage permission. If it was granted, the handler
 * initializes the library if needed, refreshes local items and downloads the stored item. The item
 * ID is cleared after every handled result, so only the latest request's item is kept.
 */
using System;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Plugin.CurrentActivity;
using ZendaNex.Droid;
using ZendaNex.ViewModel;
using Xamarin.Forms;

namespace ZendaNex
{
    public static class StoragePermissionsManager
    {
        public const string NoStoragePermissionAllowed = "NoStoragePermissionAllowed";
        public const string StorageRequiredUnknown = "StorageRequiredUnknown";
        public const string StorageRequiredNotEnough = "StorageRequiredNotEnough";
        public const string FileNotAvailable = "FileNotAvailable";

        /// <summary>
        /// Item waiting for the permission result; a second request made before the result arrives
        /// replaces it.
        /// </summary>
        private static string itemID;

        /// <summary>
        /// Arguments carried by MainActivity's OnRequestPermissionsCompleted event.
        /// </summary>
        public class RequestPermissionsResult
        {
            public int RequestCode { get; protected set; }
            public string[] Permissions { get; protected set; }
            public Permission[] GrantResults { get; protected set; }
            public RequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
            {
                RequestCode = requestCode;
                Permissions = permissions;
                GrantResults = grantResults;
            }
        }
 
		public static bool IsStoragePermissionGranted
		{
            get
            {
                // Below API 23 permissions are granted at install time, so the property returns
                // true; a failed check also falls through to true.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    try
                    {
                        return ContextCompat.CheckSelfPermission(MainApplication.AppContext, Manifest.Permission.WriteExternalStorage) == Permission.Granted;
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("ERROR: PermissionsManager.IsStoragePermissionGranted: " + ex.Message);
                    }
                }
                return true;
            }
		}

		public static void RequestStoragePermission(string itemID)
		{
            try
            {
                // Below API 23 nothing is requested and no handler runs, so the item is not
                // downloaded from here.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    var mainActivity = CrossCurrentActivity.Current?.Activity as MainActivity;
                    if (mainActivity == null)
                    {
                        Logger.Log("WARNING: PermissionsManager.RequestStoragePermission: mainActivity is null");
                        return;
                    }
                    StoragePermissionsManager.itemID = itemID;
                    // Removing the handler before adding it keeps repeated requests from
                    // subscribing it more than once.
                    mainActivity.OnRequestPermissionsCompleted -= onRequestPermissionsCompleted;
                    mainActivity.OnRequestPermissionsCompleted += onRequestPermissionsCompleted;

                    // The handler does not check request code 1; it matches results by permission
                    // name.
                    ActivityCompat.RequestPermissions(mainActivity, new String[] { Manifest.Permission.WriteExternalStorage }, 1);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: PermissionsManager.RequestStoragePermission: " + ex.Message);
            }
        }

		private static async void onRequestPermissionsCompleted(object sender, RequestPermissionsResult e)
        {
			Logger.Log("INFO: PermissionsManager.onRequestPermissionsCompleted");
			var grantResults = e?.GrantResults;
			var permissions = e?.Permissions;
			bool proceed = false;
			if (permissions != null && grantResults != null)
			{
				// Only the storage permission entry decides; any other result leaves proceed false
				// and keeps the handler subscribed.
				for (var i = 0; i < permissions.Length; i++)
				{
					if (permissions[i] == Manifest.Permission.WriteExternalStorage)
					{
						var mainActivity = sender as MainActivity;
						if(mainActivity != null)
							mainActivity.OnRequestPermissionsCompleted -= onRequestPermissionsCompleted;
						// The length check covers a grantResults array that is shorter than
						// permissions.
						if (grantResults.Length > i && grantResults[i] == Permission.Granted)
						{
							proceed = true;
						}
						break;
					}
				}
			}
			try
            {
                if (!proceed)
                {
                    Logger.Log("WARNING: PermissionsManager.onRequestPermissionsCompleted: Storage permission is denied");
                    return;
                }

                // Reaches the library through the application's binding context; any other context
                // type ends here with a warning.
                var library = (Xamarin.Forms.Application.Current?.BindingContext as ZendaNex.ViewModel.Cloud)?.Library;
                if (library == null)
                {
                    Logger.Log("WARNING: PermissionsManager.onRequestPermissionsCompleted: library is null");
                    return;
                }
                if (!library.Initialized)
                {
                    // ConfigureAwait(true) keeps the library steps on the captured context.
                    await library.Init().ConfigureAwait(true);
                }
                await library.UpdateLocalItems().ConfigureAwait(true);
                if (!string.IsNullOrWhiteSpace(itemID))
                {
                    // The download runs only when an item ID was stored.
                    await library.DownloadItemByID(itemID, true).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: PermissionsManager.onRequestPermissionsCompleted: " + ex.Message);
            }
			finally
			{
				// Runs on every path, including denial and early returns, so a stale ID is never
				// reused.
				itemID = null;
			}
        }
    }
}
