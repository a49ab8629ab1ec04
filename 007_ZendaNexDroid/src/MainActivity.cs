/*
 * Hosts the Forms app as the launcher activity, receives deep links through its intent filters and
 * decides which incoming URIs take the deep-link path. It also ties the cast, server dialog and
 * server link helpers to the activity lifecycle. OnCreate initialises the cast manager and builds
 * the dialog and link objects from the service container, and OnDestroy disposes them and
 * terminates the cast manager, so each create is paired with one teardown. On each resume on
 * Android TV, the system caption language is copied into the user store before cast is
 * foregrounded. Media players can lock phones to portrait or release that lock through two
 * messaging-center messages.
 */
using System;
using System.ComponentModel.Design;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content.PM;
using Android.Widget;
using Android.Net;
using Android.Views.Accessibility;
using Java.Util;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;

namespace ZendaNex.Droid
{
    // SingleTask keeps a single instance, so a deep link opened while the app runs goes to the
    // existing activity rather than a new one. The listed configuration changes are handled in
    // place, so rotation or keyboard changes don't recreate the activity or rerun OnCreate.
    [Activity(
        Label = "RenraDex Cloud",
        Icon = "@drawable/icon",
        RoundIcon = "@mipmap/ic_launcher_round",
        MainLauncher = true,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize,
        Theme = "@style/Theme.Splash",
        WindowSoftInputMode = SoftInput.AdjustPan,
        HardwareAccelerated = true, // https://docs.microsoft.com/en-us/xamarin/xamarin-forms/android-specifics/hardware-acceleration
        LaunchMode = LaunchMode.SingleTask)] // https://developer.android.com/guide/topics/manifest/activity-element#lmode; https://medium.com/mindorks/android-launch-modes-aef90c9196d
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = DeepLinkHelper.DataSchemaPELTAREL, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = DeepLinkHelper.DataSchemeZendaNexApp, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = DeepLinkHelper.BranchBaseURLApp, DataHost = DeepLinkHelper.BranchBaseURLHost, AutoVerify = true, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = DeepLinkHelper.BranchBaseURLApp, DataHost = DeepLinkHelper.BranchBaseURLAltHost, AutoVerify = true, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = DeepLinkHelper.BranchBaseURLApp, DataHost = DeepLinkHelper.BranchBaseURLTestHost, AutoVerify = true, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = DeepLinkHelper.BranchBaseURLApp, DataHost = DeepLinkHelper.BranchBaseURLTestAltHost, AutoVerify = true, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    public class MainActivity : MainActivityBase
    {
        // These are resolved from the shared container when the activity object is built, before
        // OnCreate runs, so the container must already be configured; MainApplication does this in
        // its constructor.
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        private readonly ICastManagerService castManagerService = Host.Services.GetRequiredService<ICastManagerService>();
        // Created in OnCreate and disposed and set to null in OnDestroy; it is null outside that
        // span.
        private ServerDialog? serverDialog;
        private ServerLink? serverLink;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            castManagerService.Init();

            // ActivatorUtilities fills the constructor parameters from the container, so
            // ServerDialog itself doesn't have to be registered as a service.
            serverDialog = ActivatorUtilities.CreateInstance<ServerDialog>(Host.Services);

            serverLink = ActivatorUtilities.CreateInstance<ServerLink>(Host.Services);

            // The handler acts only on phones; on other idioms the message is ignored and
            // orientation stays free. Each subscription is keyed by this activity, the MediaPlayer
            // sender type and the message name, and OnDestroy removes both using the same key.
            MessagingCenter.Subscribe(this, "preventLandscapeOnPhone", (MediaPlayer sender) =>
            {
                //https://stackoverflow.com/questions/21474762/how-to-change-screen-orientation-programmatically-in-xamarin-android
                //Set orientation on phone portrait
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    RequestedOrientation = ScreenOrientation.Portrait;
                }
            });

            MessagingCenter.Subscribe(this, "allowLandscapeOnPhone", (MediaPlayer sender) =>
            {
                //https://stackoverflow.com/questions/21474762/how-to-change-screen-orientation-programmatically-in-xamarin-android
                //Release the device orientation lock on phone
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    // Unspecified hands the orientation choice back to the system and the user's
                    // settings.
                    RequestedOrientation = ScreenOrientation.Unspecified;
                }
            });
        }
        protected override Xamarin.Forms.Application createApp()
        {
            return App.Instance;
        }
        // Returns true for the four configured link hosts, the two literal hosts, or any URI with
        // the app's custom scheme whatever its host. A null URI returns false. For example, a URI
        // with the custom app scheme and an unknown host still returns true, because the scheme
        // check stands on its own at the end of the chain.
        protected override bool isBranchLink(Android.Net.Uri uri)
        {
            if (uri is null)
            {
                return false;
            }

            return uri.Host == DeepLinkHelper.BranchBaseURLHost ||
                   uri.Host == DeepLinkHelper.BranchBaseURLAltHost ||
                   uri.Host == DeepLinkHelper.BranchBaseURLTestHost ||
                   uri.Host == DeepLinkHelper.BranchBaseURLTestAltHost ||
                   uri.Host == "cloud.example" ||
                   uri.Host == "links.example" ||
                   uri.Scheme == DeepLinkHelper.DataSchemeZendaNexApp;
        }
        // There are three outcomes. It returns an empty string when no captioning manager is
        // obtained, and the "off" resource when captioning is disabled. Otherwise it returns a
        // display name, falling back from the caption locale to the default locale and then to the
        // default resource whenever the previous one is blank.
        private string? getSubsLanguageFromCaptioningManager()
        {
            if (AppLaunchHelper.AppContext.GetSystemService(Context.CaptioningService) is CaptioningManager captioningManager)
            {
                if (!captioningManager.IsEnabled)
                {
                    return StringResources.SubtitlesLanguageOff;
                }
                else
                {
                    string? locale = captioningManager.Locale?.DisplayName;

                    if (!string.IsNullOrWhiteSpace(locale))
                    {
                        return locale;
                    }
                    else
                    {
                        string? defaultLocale = Locale.Default?.DisplayName;

                        if (string.IsNullOrWhiteSpace(defaultLocale))
                        {
                            defaultLocale = StringResources.SubtitleLanguageDefault;
                        }

                        return defaultLocale;
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }
        private void syncSubtitlesLanguage()
        {
            // Only Android TV copies the system caption language; on other devices the stored
            // subtitle language is left untouched.
            if (deviceInfoService.IsAndroidTV)
            {
                try
                {
                    //https://stackoverflow.com/questions/33228028/native-way-to-get-captions-language-on-android-5-0
                    //https://developer.android.com/reference/android/view/accessibility/CaptioningManager
                    string? androidTVSubsLanguage = getSubsLanguageFromCaptioningManager();
                    Logger.Log($"INFO: MainActivity.syncSubtitlesLanguage: Language is '{androidTVSubsLanguage}'");
                    // The value can be an empty string when no captioning service exists, and it
                    // is stored as it is.
                    userStoreService.SetSubtitlesLanguage(androidTVSubsLanguage);
                }
                catch (Exception e)
                {
                    // Failures are only logged, so the caption lookup never interrupts a resume.
                    Logger.Log($"ERROR: MainActivity.syncSubtitlesLanguage: {e.Message}");
                }
            }
        }
        protected override void OnResume()
        {
            // Runs before cast is told about the foreground and before base.OnResume.
            syncSubtitlesLanguage();
            castManagerService.EnterForeground();
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            // Cast is moved to the background only after the base pause has run, mirroring
            // OnResume, where it is foregrounded before the base call.
            castManagerService.EnterBackground();
        }
        protected override void OnDestroy()
        {
            // Teardown runs in order: the messaging subscriptions first, so no orientation message
            // reaches a destroyed activity, then the link and dialog objects, and last the cast
            // manager initialised in OnCreate.
            base.OnDestroy();

            MessagingCenter.Unsubscribe<MediaPlayer>(this, "allowLandscapeOnPhone");
            MessagingCenter.Unsubscribe<MediaPlayer>(this, "preventLandscapeOnPhone");

            serverLink.Dispose();
            serverLink = null;

            serverDialog.Dispose();
            serverDialog = null;

            castManagerService.Term();
        }
    }
}
