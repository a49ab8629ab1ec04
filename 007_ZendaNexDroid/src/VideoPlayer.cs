/*
 * Android video player that shows its content in a modal page and can open the system
 * closed-caption settings, showing an error dialog worded for TV or phone when that screen can't
 * be opened.
 */
using Android.App;
using Android.Content;
using AngleSharp.Dom;
using ZendaNex.Droid;
using System;

namespace ZendaNex.Droid
{
    public class VideoPlayer : MediaPlayerControlBasedVideoPlayer
    {
        private readonly IDeviceInfo deviceInfoService;
        public VideoPlayer(IIterablePlatformSDK iterableSDKService, ILocalLibrary localLibraryService, IDeviceInfo deviceInfoService, IRestService restService) : base(iterableSDKService, localLibraryService, restService)
        {
            this.deviceInfoService = deviceInfoService;
        }

        protected override bool UseModalPage
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Uses the application-wide context; when there is none, it logs a warning and returns
        /// without opening anything.
        /// </summary>
        public override void TryToLaunchCaptioningSettingsView()
        {
            Context? context = AppLaunchHelper.AppContext;

            if (context is null)
            {
                Logger.Log("WARNING: VideoPlayer.TryToLaunchCaptioningSettingsView: AppContext is null");
                return;
            }

            try
            {
                using Intent? closedCaptionSettingIntent = new Intent("android.settings.CAPTIONING_SETTINGS");
                // Any exception from starting the activity, such as no activity handling the
                // settings action, falls through to the dialog below.
                context.StartActivity(closedCaptionSettingIntent);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: VideoPlayer.TryToLaunchCaptioningSettingsView: " + e.Message);

                using AlertDialog.Builder? builder = new AlertDialog.Builder(context);
                builder.SetTitle(StringResources.GenericErrorTitle);
                builder.SetMessage(deviceInfoService.IsAndroidTV ? StringResources.VideoPlayerSubtitleControlsAndroidTVErrorMessage : StringResources.VideoPlayerSubtitleControlsAndroidErrorMessage);
                // The Cancel handler does nothing itself; the dialog button's default dismissal
                // closes the dialog.
                builder.SetNegativeButton(Android.Resource.String.Cancel,
                (sender, args) =>
                {
                    return;
                });
                builder.Show();
            }
        }
    }
}
