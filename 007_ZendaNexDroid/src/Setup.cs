using System;
using Android.Graphics.Drawables;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex.Droid
{
    /// <summary>
    /// The Android callbacks MainApplication hands to HostConfigurator: the shared configuration
    /// and services, then the Android implementations of the platform services.
    /// </summary>
    public static class Setup
    {
        public static void ConfigureApp(string env, ConfigurationBuilder builder)
        {
            builder.ConfigureShared(env);
        }

        public static void ConfigureServices(string env, IServiceCollection serviceCollection, IConfiguration configuration)
        {
            serviceCollection.ConfigureShared(env, configuration);

            serviceCollection.AddSingleton<ISharedSettings, SharedSettings>();
            serviceCollection.AddSingleton<IUserAgent, UserAgent>();
            serviceCollection.AddSingleton<IJsonPlatform, JsonPlatform>();
            serviceCollection.AddSingleton<IDeviceInfo, DeviceInfo>();
            serviceCollection.AddSingleton<IAppContext, ApplicationContext>();
            serviceCollection.AddSingleton<ILoggerService, LoggerService>();
            serviceCollection.AddSingleton<IUserStorePlatformService, UserStore>();
            serviceCollection.AddSingleton<IAlertView, AlertView>();
            serviceCollection.AddSingleton<IPopupServiceController, PopupServiceController>();
            serviceCollection.AddSingleton<IKeyboardHelper, KeyboardHelper>();
            serviceCollection.AddSingleton<IThreadingHelper, ThreadingHelper>();
            serviceCollection.AddSingleton<IReachabilityHelper, ReachabilityHelper>();
            serviceCollection.AddSingleton<IUsbBroadcastReceiver, UsbBroadcastReceiver>();
            serviceCollection.AddSingleton<IHttpHandlerFactory, HttpHandlerFactory>();
            serviceCollection.AddSingleton<IAnalyticsEventTracker, AndroidAnalyticsEventTrackerService>();
            serviceCollection.AddSingleton<IIterablePlatformSDK, IterablePlatformSDK>();
            serviceCollection.AddSingleton<IRemoteNotifications, RemoteNotifications>();
            serviceCollection.AddSingleton<IAppVersionService, AppVersionService>();
            serviceCollection.AddSingleton<IAppleSignInService, WebAppleSignInService>();
            serviceCollection.AddSingleton<IInAppPurchase, InAppPurchase>();
            serviceCollection.AddSingleton<ILocalLibrary, LocalLibrary>();
            serviceCollection.AddSingleton<IItemDownloader, ItemDownloader>();
            serviceCollection.AddSingleton<ISimpleHttpServer, SimpleHttpServer>();
            serviceCollection.AddSingleton<IVideoPlayer, VideoPlayer>();
            serviceCollection.AddSingleton<IImageTools, ImageTools>();
            serviceCollection.AddSingleton<IObjectCache<BitmapDrawable>, ImageCache>();
            serviceCollection.AddSingleton<ICustomBlurredTransformation, CustomBlurredTransformation>();
            serviceCollection.AddSingleton<ICustomCornersTransformation, CustomCornersTransformation>();
            serviceCollection.AddSingleton<IAppReview, AppReview>();
            serviceCollection.AddSingleton<IGoogleCast, GoogleCast>();
            serviceCollection.AddSingleton<IAmazonFling, AmazonFling>();
            serviceCollection.AddSingleton(s => Xamarin.Facebook.CallbackManagerFactory.Create());
        }
    }
}
