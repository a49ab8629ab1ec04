/*
 * Startup helpers for the Android app. InitImageService runs once per process and sets up
 * FFImageLoading. It gives the library a disk cache folder inside the app's cache directory and
 * the HTTP client of the IRestService resolved from Host.Services. That means the host must
 * already have that service registered. The logging methods write the API level, the device make
 * and model, the ChromeOS flag from DeviceHelper, and which packages from the tracked list are
 * installed.
 */
using Android.Content;
using Android.OS;
using AngleSharp.Text;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using FFImageLoading.Forms.Platform;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;

using AndroidAppContext = Android.Content.Context;

namespace ZendaNex
{
    public static class AppLaunchHelper
    {
        /// <summary>
        /// Prefers the current activity and falls back to the application context when no activity
        /// is current.
        /// </summary>
        public static AndroidAppContext AppContext => Platform.CurrentActivity ?? Platform.AppContext;

        #region Fields

        /// <summary>
        /// Set only as the last step of InitImageService. If an exception escapes partway through,
        /// it stays false and the next call runs the whole setup again.
        /// </summary>
        static bool imageServiceInitialized = false;

        // List of apps for which we should log whether or not the app is installed on the device
        static string[] installedAppsToTrack = new string[] { "com.netflix.mediaclient",
                                                              "com.amazon.avod.thirdpartyclient",
                                                              "com.disney.disneyplus",
                                                              "com.hulu.plus",
                                                              "com.hbo.hbonow",
                                                              "com.peacocktv.peacockandroid",
                                                              "com.showtime.standalone",
                                                              "com.apple.atve.androidtv.appletv",
                                                              "com.cbs.app",
                                                              "com.discovery.discoveryplus.mobile",
                                                              "com.tubitv",
                                                              "tv.pluto.android",
                                                              "com.bydeluxe.d3.android.program.starz",
                                                              "com.roku.remote",
                                                              "com.wbd.stream",
                                                            };

        #endregion

        #region Public methods

        public static void InitImageService()
        {
            if (imageServiceInitialized)
                return;

            string cacheDirPath;

            // Note: Previous behavior supported use of external media for storage, but required special permission. Not needed for cache, though.
            using (var oContext = new ContextWrapper(AppContext))
            {
                // Only the path string is kept, and the wrapper is disposed as soon as the path
                // has been read.
                cacheDirPath = oContext.CacheDir.AbsolutePath;
            }

            var diskCachePath = Path.Combine(cacheDirPath, "FFSimpleDiskCache");

            // Make sure cache directory exists
            using (var diskCache = new Java.IO.File(diskCachePath))
            {
                // Mkdir creates just the final folder, whose parent is the cache directory read
                // above.
                if (!diskCache.Exists())
                    diskCache.Mkdir();

                // The second argument false applies the permission to everyone, not only the
                // owner; the same holds for SetWritable below.
                if (!diskCache.CanRead())
                    diskCache.SetReadable(true, false);

                if (!diskCache.CanWrite())
                    diskCache.SetWritable(true, false);
            }

            // GetRequiredService throws if IRestService is not registered, so this must run after
            // the host is built.
            var restService = Host.Services.GetRequiredService<IRestService>();

            // Initialize the FFImageLoading framework.
            var config = new Configuration()
            {
                HttpClient = restService.Client,
                HttpReadTimeout = (int)restService.Client.Timeout.TotalSeconds,
                HttpHeadersTimeout = 5,
                FadeAnimationEnabled = false,
                FadeAnimationForCachedImages = false,
                BitmapOptimizations = false,
                TransformPlaceholders = false
            };
            // The caches are assigned after the Configuration is built because each one takes that
            // config in its constructor. HttpReadTimeout above truncates the client timeout to
            // whole seconds, so 30.5 s becomes 30.
            config.DiskCache = new CustomDiskCache(diskCachePath, config);
            config.DownloadCache = new CustomDownloadCache(config);

            // The caches must be on the config before this call, because the service is
            // initialized from this config object.
            ImageService.Instance.Initialize(config);

            // The check succeeds only when the configured download cache is a DownloadCache or
            // derives from it. Otherwise the retry delay keeps its default and a warning is
            // logged.
            if (ImageService.Instance.Config.DownloadCache is DownloadCache cache)
            {
                // Disable retry delays since we catch the first exception and retry to handle main-network timeouts
                cache.DelayBetweenRetry = TimeSpan.FromSeconds(0);
            }
            else
            {
                Logger.Log("WARNING: AppLaunchHelper.InitImageService: Unable to cast FFImageLoading DownloadCache!");
            }

            // Marking success last means that an exception in the steps above leaves the service
            // free to be initialized again.
            imageServiceInitialized = true;
        }

        public static void LogAPIlevel()
        {
            // SdkInt is logged as the BuildVersionCodes enum value.
            Logger.Log($"INFO: AppLaunchHelper: Android API level: {Build.VERSION.SdkInt}");
        }

        public static void LogDeviceInfo()
        {
            // This stays "Unknown" if reading the build fields throws, because the empty catch
            // lets logging go on.
            var deviceInfo = "Unknown";

            try
            {
                var manufacturer = Build.Manufacturer;
                var model = Build.Model;

                // Avoids repeating the maker. For example, manufacturer "Maker" and model "Maker
                // M1" log "Maker M1", while model "M1" logs "Maker M1".
                if (model.StartsWith(manufacturer, StringComparison.OrdinalIgnoreCase))
                {
                    deviceInfo = model;
                }
                else
                {
                    deviceInfo = manufacturer + " " + model;
                }
            }
            catch { }

            Logger.Log("INFO: AppLaunchHelper: Android Device Info: " + deviceInfo);

            // Reading this property also caches the ChromeOS result for later callers.
            Logger.Log("INFO: AppLaunchHelper: Is Chrome OS device: " + DeviceHelper.IsChromeOSDevice);
        }

        public static void LogInstalledApps()
        {
            Logger.Log("INFO: AppLaunchHelper: Applications installed on this device");

            try
            {
                var applist = Platform.AppContext.PackageManager.GetInstalledApplications(Android.Content.PM.PackageInfoFlags.MetaData);

                // A null list ends the method after the header line has been logged, with nothing
                // else written.
                if (applist == null) 
                    return;

                foreach (var app in applist)
                {
                    // Package names are matched against the tracked list without regard to case,
                    // and packages not on the list are never logged.
                    if (installedAppsToTrack.Contains(app.PackageName, StringComparison.OrdinalIgnoreCase))
                    {
                        var scriptCallback = "INFO: AppLaunchHelper: Installed App with Package name: " + app.PackageName;
                        // The label is appended only when it is non-empty, so a package with no
                        // label is logged by package name alone.
                        var appName = Platform.AppContext.PackageManager.GetApplicationLabel(app);

                        if (!String.IsNullOrEmpty(appName))
                        {
                            scriptCallback += " and ApplicationName: " + appName;
                        }

                        Logger.Log(scriptCallback);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the loop, but lines already logged for earlier packages
                // remain; the full exception text is logged.
                Logger.Log("WARNING: AppLaunchHelper: An error occured determining installed packages - " + e);
            }

        }

        #endregion
    }
}
