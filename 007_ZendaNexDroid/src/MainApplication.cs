/*
 * Process-wide application class. Its constructor initialises platform helpers and the
 * dependency-injection host and resolves the services it needs, so the container exists before any
 * activity is built. OnCreate first registers fatal-exception logging. It then starts logging,
 * analytics, the deep-link SDK, the connectivity and alarm receivers and the downloader, plus the
 * local HTTP server on Android TV only, and sets the Forms application. OnTerminate stops those
 * background parts in roughly reverse order and removes the exception handlers.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using System;
using System.Net.NetworkInformation;
using Java.Util;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xamarin.Facebook;
using Xamarin.Forms;

namespace ZendaNex.Droid
{
    [Application(Label = "RenraDex Cloud", Theme = "@style/AppStyle.Dark", Debuggable = false, UsesCleartextTraffic = true, NetworkSecurityConfig = "@xml/network_security_config")]
    [MetaData("io.branch.sdk.auto_link_disable", Value = "false")] // https://help.branch.io/developers-hub/docs/android-basic-integration#automatic-deep-linking-for-apps-that-use-deferred-deep-links-only
    [MetaData("io.branch.sdk.TestMode", Value = "false")]
    [MetaData("io.branch.sdk.BranchKey", Value = "@string/branch_key")]
    public partial class MainApplication : Android.App.Application
    {
        private readonly IOptions<AppOptions> appOptions;
        private readonly IDeviceInfo deviceInfoService;
        private readonly IUserAgent userAgentService;
        private readonly IItemDownloader itemDownloaderService;
        private readonly ISimpleHttpServer simpleHttpServerService;
        private readonly IRestSettingsService restSettingsService;

        /// <summary>
        /// The Xamarin runtime calls the (IntPtr, JniHandleOwnership) constructor when Android
        /// creates the application, so the setup here runs before OnCreate of this class or of any
        /// activity.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            Xamarin.Essentials.Platform.Init(this);

            HostConfigurator.Configure(Setup.ConfigureApp,
                                       Setup.ConfigureServices);

            appOptions = Host.Services.GetRequiredService<IOptions<AppOptions>>();
            userAgentService = Host.Services.GetRequiredService<IUserAgent>();
            deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
            itemDownloaderService = Host.Services.GetRequiredService<IItemDownloader>();
            simpleHttpServerService = Host.Services.GetRequiredService<ISimpleHttpServer>();
            restSettingsService = Host.Services.GetRequiredService<IRestSettingsService>();
        }
        public override void OnCreate()
        {
            base.OnCreate();

            // Hooked before the rest of startup, so a crash in any later step is still logged as
            // fatal.
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            DeviceHelper.FormsInit(this);

            userAgentService.Init();

            AppLaunchHelper.InitImageService();

            AppLaunchHelper.LogAPIlevel();

            AppLaunchHelper.LogDeviceInfo();

            ItemDownloader.LogPaths();

            //Initialize Facebook SDK
            //https://developers.facebook.com/docs/android/getting-started/facebook-sdk-for-android-using-android-studio/v5
            FacebookSdk.SdkInitialize(this);

            // Receives the dev-domain flag and the bound app options, so analytics can be
            // configured differently per environment.
            AndroidAnalyticsEventTrackerService.OnAppCreate(this, restSettingsService.IsOnDevDomainPrefix, appOptions.Value);

            BranchXamarinSDK.BranchAndroid.GetAutoInstance(this);

            ConnectivityChangeBroadcastReceiver.Start();

            Xamarin.Forms.Application.SetCurrentApplication(App.Instance);

            // Started without awaiting so startup isn't blocked; the task goes to LogExceptions,
            // and the null-conditional skips that call when no task is returned.
            itemDownloaderService.StartAsync()?.LogExceptions();

            AlarmReceiver.Start();

            // The local HTTP server runs only on Android TV.
            if (deviceInfoService.IsAndroidTV)
            {
                simpleHttpServerService.StartAsync()?.LogExceptions();
            }

            AppLaunchHelper.LogInstalledApps();
        }
        public override void OnTerminate()
        {
            // Passing forceStop as true stops the server even on Android TV, where a non-forced
            // stop leaves the service running.
            simpleHttpServerService.StopAsync(forceStop: true)?.LogExceptions();

            AlarmReceiver.Stop();

            itemDownloaderService.StopAsync()?.LogExceptions();

            ConnectivityChangeBroadcastReceiver.Stop();

            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AndroidEnvironment.UnhandledExceptionRaiser -= AndroidEnvironment_UnhandledExceptionRaiser;
            base.OnTerminate();
        }
        private void AndroidEnvironment_UnhandledExceptionRaiser(object? sender, Android.Runtime.RaiseThrowableEventArgs e)
        {
            // The exception is logged as fatal and left unhandled, so the runtime still raises it
            // and the app terminates.
            e.Handled = false;
            HandleException(e?.Exception);
        }

        private void CurrentDomain_UnhandledException(object? sender, UnhandledExceptionEventArgs exception)
        {
            // ExceptionObject need not be an Exception; any other object becomes null before it is
            // logged.
            HandleException(exception?.ExceptionObject as Exception);
        }

        public static void HandleException(Exception? e)
        {
            Logger.LogFatal(e);
        }
    }
}
