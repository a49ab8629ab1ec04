/*
 * Answers device questions for shared code on Android: screen size, density and orientation, free
 * storage, system locales and language names, autofill commit, and opening URLs. Orientation
 * changes are broadcast through a weak event manager that callers feed with
 * RaiseOrientationChanged. URL opening prefers a Custom Tab and waits on a TaskCompletionSource
 * held in a field, which the tab callbacks or CloseWebUIControl complete. When Custom Tabs cannot
 * be bound or fail, the same URL is shown through WebViewPageViewModel. Screen metrics come from
 * the system resources rather than from an activity.
 */
namespace ZendaNex.Droid
{
    using Android.Content;
    using Android.Content.Res;
    using Android.Net;
    using Android.OS;
    using Android.Views.Autofill;
    using Android.Webkit;
    using AndroidX.AppCompat.App;
    using AndroidX.Browser.CustomTabs;
    using AndroidX.Core.Content;
    using ZendaNex.Model;
    using ZendaNex.ViewModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    public class DeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// Subscriptions to OrientationChanged are stored here instead of in a plain delegate
        /// field.
        /// </summary>
        private ZendaNex.WeakEventManager weakEventManager = new ZendaNex.WeakEventManager();
        /// <summary>
        /// Replaced on every OpenUrlInWebUIControlAsync call; CloseWebUIControl and the Custom Tabs
        /// callbacks complete whichever instance is current.
        /// </summary>
        private TaskCompletionSource<bool?> webUIControlCompletionSource;

        public event EventHandler<DeviceOrientation> OrientationChanged
        {
            add => weakEventManager.AddEventHandler(value);
            remove => weakEventManager.RemoveEventHandler(value);
        }

        public bool IsAndroidTV => DeviceHelper.IsAndroidTV;

        public bool IsChromeOSDevice => DeviceHelper.IsChromeOSDevice;

        public bool IsMacCatalyst => false;

        public bool HasRemovableStorageSupport => Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop;

        /// <summary>
        /// Raw pixel size of the display, taken from the system resources.
        /// </summary>
        public Size GetFullScreenSize()
        {
            return new Size(
                Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels,
                Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels);
        }

        /// <summary>
        /// ApplyDimension of 1 dp gives the pixels per dp; for example, at 2.75, 1100 px becomes
        /// 400 dp.
        /// </summary>
        public static double PixelsToDP(double px)
        {
            double val = Android.Util.TypedValue.ApplyDimension(
                Android.Util.ComplexUnitType.Dip,
                1f,
                Android.Content.Res.Resources.System.DisplayMetrics);
            return px / val;
        }

        public static double DpToPixels(double dp)
        {
            var val = Android.Util.TypedValue.ApplyDimension(
                Android.Util.ComplexUnitType.Dip,
                (float)dp,
                Android.Content.Res.Resources.System.DisplayMetrics);
            // Math.Round rounds halves to even, so 10 dp at density 2.75 (27.5 px) gives 28.
            return Math.Round(val);
        }

        public Size GetScreenSize()
        {
            // The pixels from GetFullScreenSize are converted to dp on each axis.
            Size size = GetFullScreenSize();
            return new Size(
                PixelsToDP(size.Width),
                PixelsToDP(size.Height));
        }

        public double GetScreenScale()
        {
            return Android.Content.Res.Resources.System.DisplayMetrics.Density;
        }

        public DeviceOrientation GetScreenOrientation()
        {
            // A square display reports portrait.
            if (Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels >
                Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels)
            {
                return DeviceOrientation.Landscape;
            }

            return DeviceOrientation.Portrait;
        }

        public void RaiseOrientationChanged(DeviceOrientation orientation)
        {
            weakEventManager.RaiseEvent(this, orientation, nameof(OrientationChanged));
        }

        public void LockOrientation(DeviceOrientation orientation)
        {
            var activity = Platform.CurrentActivity;

            // A landscape request is ignored on phones, since IsLandscapeSupported is false there;
            // values other than Landscape and Portrait change nothing.
            if (orientation == DeviceOrientation.Landscape &&
                IsLandscapeSupported)
            {
                activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
            }
            else if (orientation == DeviceOrientation.Portrait)
            {
                activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            }
        }

        public void UnlockOrientation()
        {
            var activity = Platform.CurrentActivity;

            // TV is held in landscape and phone in portrait; other idioms get Unspecified, which
            // lets the system choose.
            if (Device.Idiom == TargetIdiom.TV)
            {
                activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
            }
            else if (Device.Idiom == TargetIdiom.Phone)
            {
                activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            }
            else
            {
                activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Unspecified;
            }
        }

        public bool IsLandscapeSupported
        {
            get =>
                Device.Idiom == TargetIdiom.Desktop ||
                Device.Idiom == TargetIdiom.Tablet ||
                Device.Idiom == TargetIdiom.TV;
        }

        public string GetFreeSpaceInfo(List<string> paths)
        {
            // Free space is summed across all paths and formatted by
            // StringTools.GetFileSizeString.
            return StringTools.GetFileSizeString(calculateSpace(paths, SpaceType.FreeSpace), false, true);
        }

        /// <summary>
        /// Adds block size times block count for each path. A null list gives 0, a path that StatFs
        /// rejects adds nothing, and a path listed twice is counted twice.
        /// </summary>
        private long calculateSpace(List<string> paths, SpaceType spaceType)
        {
            long res = 0;

            if (paths != null)
            {
                foreach (string path in paths)
                {
                    try
                    {
                        using (var stats = new global::Android.OS.StatFs(path))
                        {
                            if (spaceType == SpaceType.FreeSpace)
                            {
                                // Available blocks are those usable by applications, as opposed to
                                // all free blocks.
                                res += stats.BlockSizeLong * stats.AvailableBlocksLong;
                            }
                            else
                            {
                                res += stats.BlockSizeLong * stats.BlockCountLong;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return res;
        }

        public async Task<bool?> OpenUrlInWebUIControlAsync(string url)
        {
            try
            {
                // Adds or updates pocvt=ct in the query string before the URL is used by either
                // path.
                url = StringTools.AddOrUpdateUrlQueryStringParameter(url, "pocvt", "ct");

                webUIControlCompletionSource = new TaskCompletionSource<bool?>();

                CustomTabsActivityManager ctam =
                    CustomTabsActivityManager.From(Platform.CurrentActivity);

                // Runs once the Custom Tabs service is bound. It warms up the browser, hints the
                // URL, and waits 1.5 s before building and launching the tab. A launch error
                // faults the completion source, so the awaiting code throws into the outer catch
                // and falls back to the WebView.
                CustomTabsActivityManager.CustomTabsServiceConnectedDelegate connected =
                    new CustomTabsActivityManager.CustomTabsServiceConnectedDelegate(async (name, client) =>
                    {
                        Logger.Log("INFO: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - CustomTabs connected", url);

                        try
                        {
                            ctam.Warmup(0);
                            ctam.MayLaunchUrl(url, null, null);

                            await Task.Delay(1500).ConfigureAwait(true);

                            var intentBuilder = new CustomTabsIntent.Builder(ctam.Session);
                            intentBuilder.SetToolbarColor(0x1E1E1E);
                            intentBuilder.SetSecondaryToolbarColor(0x1E1E1E);
                            intentBuilder.SetShowTitle(false);
                            intentBuilder.SetInstantAppsEnabled(false);

                            intentBuilder.EnableUrlBarHiding();
                            var customTabsIntent = intentBuilder.Build();
                            // NoHistory keeps the tab out of the back stack once the user leaves
                            // it.
                            customTabsIntent.Intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.SingleTop | ActivityFlags.NewTask);
                            ctam.LaunchUrl(url, customTabsIntent);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log("INFO: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - CustomTabs failure during launch - ", url, ex);
                            webUIControlCompletionSource.TrySetException(ex);
                        }
                    });

                CustomTabsActivityManager.NavigationEventDelegate navigation =
                    new CustomTabsActivityManager.NavigationEventDelegate((navigationEvent, extras) =>
                    {
                        // Hiding the tab completes the wait with null; only CloseWebUIControl
                        // supplies true or false.
                        if (navigationEvent == CustomTabsCallback.TabHidden)
                        {
                            Logger.Log("INFO: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - CustomTabs hidden", url);
                            webUIControlCompletionSource.TrySetResult(null);
                        }
                    });

                CustomTabsActivityManager.CustomTabsServiceDisconnectedDelegate disconnected =
                    new CustomTabsActivityManager.CustomTabsServiceDisconnectedDelegate((serviceName) =>
                    {
                        // A lost service connection also ends the wait with null.
                        webUIControlCompletionSource.TrySetResult(null);
                    });

                ctam.NavigationEvent += navigation;
                ctam.CustomTabsServiceConnected += connected;
                ctam.CustomTabsServiceDisconnected += disconnected;

                try
                {
                    // BindService returns false when no Custom Tabs provider can be bound, and the
                    // code then falls through to the WebView fallback.
                    if (ctam.BindService(null))
                    {
                        Logger.Log("INFO: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - CustomTabs waiting for result", url);
                        // This is the only path that returns without the WebView fallback. The
                        // finally below detaches all three handlers however the block exits.
                        return await webUIControlCompletionSource.Task.ConfigureAwait(true);
                    }
                    else
                    {
                        Logger.Log("INFO: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - CustomTabs unavailable", url);
                    }
                }
                finally
                {
                    ctam.CustomTabsServiceDisconnected -= disconnected;
                    ctam.CustomTabsServiceConnected -= connected;
                    ctam.NavigationEvent -= navigation;
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - CustomTabs failed - {1}", url, ex);
            }

            Logger.Log("INFO: DeviceInfo.OpenUrlInWebUIControlAsync: {0} - Using WebView fallback", url);
            return await WebViewPageViewModel.ShowAsync(url).ConfigureAwait(true);
        }

        /// <summary>
        /// TrySetResult ignores calls after the source has completed, and the null check makes this
        /// a no-op before the first OpenUrlInWebUIControlAsync call.
        /// </summary>
        public void CloseWebUIControl(bool? res)
        {
            webUIControlCompletionSource?.TrySetResult(res);
        }

        public void SetDefaultUserAgent(string userAgent)
        {
        }

        public CookieWebView CreateCookieWebView()
        {
            return new CookieWebView();
        }

        /// <summary>
        /// Returns the default locale first, then, on API 24 and later, the rest of the configured
        /// list minus entries equal to the default code. A failure part way through returns what
        /// was gathered so far. Example: default en_US with the list en_US, de_DE gives ["en_US",
        /// "de_DE"].
        /// </summary>
        public List<string> GetLocales()
        {
            List<string> res = new List<string>();

            try
            {
                Java.Util.Locale defLocale = Android.Content.Res.Resources.System.Configuration.Locale;
                var defLocaleCode = getLocaleCode(defLocale);

                res.Add(defLocaleCode);

                if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.N)
                {
                    LocaleList list = Android.Content.Res.Resources.System.Configuration.Locales;
                    for (int i = 0; i < list.Size(); i++)
                    {
                        try
                        {
                            var locale = list.Get(i);
                            var currLocaleCode = getLocaleCode(locale);

                            if (defLocaleCode != currLocaleCode)
                            {
                                res.Add(currLocaleCode);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }

            return res;
        }

        /// <summary>
        /// Language "en" with country "US" gives "en_US"; a locale without a country gives just
        /// "en".
        /// </summary>
        private string getLocaleCode(Java.Util.Locale locale)
        {
            var lang = locale.Language;
            var country = locale.Country;

            if (string.IsNullOrEmpty(country))
            {
                return lang;
            }

            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", lang, country);
        }

        public Task OpenUrlAsync(string url)
        {
            return Launcher.OpenAsync(url);
        }

        public string GetLangDisplayName(string lang)
        {
            string res = lang;

            if (!string.IsNullOrEmpty(lang))
            {
                try
                {
                    Java.Util.Locale javaLocale = null;
                    // ForLanguageTag parses tags such as "pt-BR" but exists only from API 21;
                    // older versions pass the whole string as the language.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                    {
                        javaLocale = Java.Util.Locale.ForLanguageTag(lang);
                    }
                    else
                    {
                        javaLocale = new Java.Util.Locale(lang);
                    }
                    if (javaLocale is object)
                    {
                        // Disposes the Java peer once the name has been read.
                        using (var loc = javaLocale)
                        {
                            // The name is given in the system locale's language; for example, "de"
                            // on an English system gives "German".
                            res = javaLocale.GetDisplayName(Android.Content.Res.Resources.System.Configuration.Locale);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: DeviceInfo.GetLangDisplayName: failed - " + ex);
                }
            }

            // Capitalizes only the first character, since some display names come back lowercase,
            // such as "français". Null or empty input is returned unchanged, and on failure the
            // input code itself is capitalized.
            if (res != null && res.Length > 0)
            {
                var firstLetter = res.First();
                return firstLetter.ToString(CultureInfo.InvariantCulture).ToUpperInvariant() + res.Substring(1);
            }

            return res;
        }

        public bool IsInBackground => LifeCycleManager.IsInBackground;

        public void CommitAutofill()
        {
            try
            {
                // Autofill service
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // Only AppCompat activities are handled. Commit tells the autofill framework
                    // that the current fill session is finished, which can bring up its save
                    // prompt.
                    if (Platform.CurrentActivity is AppCompatActivity appCompatActivity)
                    {
                        using (var afm = (AutofillManager)appCompatActivity.GetSystemService(Java.Lang.Class.FromType(typeof(AutofillManager))))
                        {
                            afm.Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: DeviceInfo.CommitAutofill: failed - " + ex);
            }
        }

    }
}
