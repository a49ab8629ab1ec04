/*
 * Android device detection and Xamarin.Forms startup. Two flags, TV UI mode and the ChromeOS
 * feature, are computed on first read and cached in nullable fields; a failed attempt is not
 * cached and is retried on the next read. FormsInit initializes Forms, switches the Tablet idiom
 * to Phone when the smallest screen width is under 800 dp, then initializes the FFImageLoading
 * renderer. Errors throughout are logged and swallowed.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using FFImageLoading.Forms.Platform;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
    public static class DeviceHelper
    {
        #region Fields

        /// <summary>
        /// Null means not yet determined. Once a value is stored it is never recomputed.
        /// </summary>
        static bool? isAndroidTV;
        static bool? isChromeOSDevice;

        #endregion

        #region Helper Methods 

        public static bool IsAndroidTV
        {
            get
            {
                try
                {
                    if (isAndroidTV.HasValue)
                        return isAndroidTV.Value;

                    var uiModeManager = UiModeManager.FromContext(Platform.CurrentActivity ?? Platform.AppContext);
                    // If no UiModeManager is available, the field stays null and false is returned
                    // without caching, so the next read tries again.
                    if (uiModeManager != null)
                    {
                        isAndroidTV = uiModeManager.CurrentModeType == Android.Content.Res.UiMode.TypeTelevision;
                        return isAndroidTV.Value;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: DeviceHelper.IsAndroidTV: " + e.Message);
                }

                return false;
            }
        }

        public static bool IsChromeOSDevice
        {
            get
            {
                try
                {
                    if (isChromeOSDevice.HasValue)
                        return isChromeOSDevice.Value;

                    // The result is cached even when false, so the package manager is asked only
                    // once after a successful query.
                    isChromeOSDevice = Platform.AppContext.PackageManager.HasSystemFeature("org.chromium.arc.device_management");
                    return isChromeOSDevice.Value;
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: DeviceHelper.IsChromeOSDevice: " + e.Message);
                }

                // Reached only after an exception, which returns false without caching it.
                return false;
            }
        }

        public static void FormsInit(Context context, Bundle bundle = null)
        {
            try
            {
                Forms.Init(context, bundle);

                // The idiom is checked only after Forms.Init has run above.
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    int? smallestDp = null;
                    var resources = Platform.CurrentActivity?.Resources;
                    var configuration = resources?.Configuration;

                    // The configured smallest width is preferred. Without it, the smallest width
                    // is derived from the display metrics: for 1200×1920 px at density 2.0,
                    // min(1200, 1920) / 2 = 600 dp, which is below 800, so the idiom becomes
                    // Phone.
                    if (configuration is not null)
                    {
                        smallestDp = configuration.SmallestScreenWidthDp;
                    }
                    else
                    {
                        var displayMetrics = resources?.DisplayMetrics;

                        if (displayMetrics is not null)
                        {
                            smallestDp = (int)(Math.Min(displayMetrics.WidthPixels, displayMetrics.HeightPixels) / displayMetrics.Density);
                        }
                    }

                    // If neither source is available, smallestDp stays null and the Tablet idiom
                    // is kept.
                    if (smallestDp is not null && smallestDp < 800)
                    {
                        Logger.Log("INFO: DeviceHelper.FormsInit: Overriding Tablet idiom to Phone due to SmallestScreenWidthDp of " + smallestDp);

                        Device.SetIdiom(TargetIdiom.Phone);
                    }
                }

                // This runs for every idiom, but it is skipped if anything earlier in the try
                // block throws.
                CachedImageRenderer.Init(true);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: DeviceHelper.FormsInit: " + e.Message);
            }
        }

        #endregion
    }
}
