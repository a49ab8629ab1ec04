/*
 * Builds the app's configuration and dependency injection container in two layers: shared settings
 * first, then a platform callback. Configuration comes from appsettings.json and an optional file
 * named after the environment, both embedded in this assembly, and later sources override matching
 * keys from earlier ones. The service step binds the App and OBE sections to options and routes
 * logging to LogManager's provider. It registers most services and API clients as singletons,
 * while the proxy, native handler and HttpClient chain is transient. Running each shared method
 * before its platform counterpart lets platform sources and registrations override the shared
 * ones.
 */
using System;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace ZendaNex
{
    public static class Setup
    {
        /// <summary>
        /// Embedded files are found by resource name under the assembly's namespace. If
        /// appsettings.json is missing, building the configuration throws, while a missing
        /// environment file is skipped. For example, with env "Staging", values in
        /// appsettings.Staging.json override the same keys in appsettings.json.
        /// </summary>
        public static ConfigurationBuilder ConfigureShared(this ConfigurationBuilder builder, string env)
        {
            builder
                .AddJsonFile(new EmbeddedFileProvider(typeof(Setup).Assembly, typeof(Setup).Namespace), "appsettings.json", optional: false, reloadOnChange: false)
                .AddJsonFile(new EmbeddedFileProvider(typeof(Setup).Assembly, typeof(Setup).Namespace), $"appsettings.{env}.json", optional: true, reloadOnChange: false)
                ;

            return builder;
        }

        /// <summary>
        /// The callback runs after anything the caller has already added, so sources it adds take
        /// precedence over the shared JSON files when this is called after ConfigureShared.
        /// </summary>
        public static ConfigurationBuilder ConfigurePlatform(this ConfigurationBuilder builder, string env, Action<string, ConfigurationBuilder> configure)
        {
            configure(env, builder);

            return builder;
        }

        /// <summary>
        /// Options are bound when first resolved, and a missing App or OBE section yields default
        /// property values rather than an error.
        /// </summary>
        public static IServiceCollection ConfigureShared(this IServiceCollection serviceCollection, string env, IConfiguration configuration)
        {
            serviceCollection.Configure<AppOptions>(configuration.GetSection("App"));
            serviceCollection.Configure<OBEOptions>(configuration.GetSection("OBE"));

            // Adds LogManager.Provider to the logging pipeline, so ILogger instances from the
            // container write through it.
            serviceCollection.AddLogging(builder =>
            {
                builder.AddProvider(LogManager.Provider);
            });

            // Singletons are created once per container on first resolution, so every consumer of
            // these services shares one instance.
            serviceCollection.AddSingleton<IDeviceInfoUrlHandler, DeviceInfoUrlHandler>();
            serviceCollection.AddSingleton<IAppLifecycleService, AppLifecycleService>();
            serviceCollection.AddSingleton<IConnectivityService, ConnectivityService>();
            serviceCollection.AddSingleton<IReachabilityAndConnectivityService, ReachabilityAndConnectivityService>();
            serviceCollection.AddSingleton<IMarkService, MarkService>();
            serviceCollection.AddSingleton<IRestService, RestService>();
            serviceCollection.AddSingleton<IRestSettingsService, RestSettingsService>();
            serviceCollection.AddSingleton<IAccountService, AccountServiceZendaNex>();
            serviceCollection.AddSingleton<IAccountSubscriptionService, AccountSubscriptionService>();
            serviceCollection.AddSingleton<IChannelService, ChannelService>();
            serviceCollection.AddSingleton<IChannelManagerService, ChannelManagerService>();
            serviceCollection.AddSingleton<IContentConfigService, ContentConfigService>();
            serviceCollection.AddSingleton<IContentService, ContentService>();
            serviceCollection.AddSingleton<IContentCompareService, ContentCompareService>();
            serviceCollection.AddSingleton<IContentImageService, ContentImageService>();
            serviceCollection.AddSingleton<IUserStoreService, UserStoreService>();
            serviceCollection.AddSingleton<IValidationSequencer, ValidationSequencer>();
            serviceCollection.AddSingleton<IQueueService, QueueService>();
            serviceCollection.AddSingleton<ILibraryService, LibraryService>();
            serviceCollection.AddSingleton<IInAppPurchaseEcomm, EcommAppPurchase>();
            serviceCollection.AddSingleton<IFeaturedItemsService, FeaturedItemsService>();

            serviceCollection.AddSingleton<IWebProxyFactory, WebProxyFactory>();
            // Each HttpClient resolution builds a fresh chain: a new proxy from the singleton
            // factory, then a new native handler created with that proxy.
            serviceCollection.AddTransient<System.Net.IWebProxy>(s => s.GetRequiredService<IWebProxyFactory>().Create());
            // IHttpHandlerFactory is not registered in this method, so another registration, such
            // as the platform step, must provide it; otherwise GetRequiredService throws
            // InvalidOperationException when this is resolved.
            serviceCollection.AddTransient<INativeHttpClientHandler>(s => s.GetRequiredService<IHttpHandlerFactory>().Create(s.GetService<System.Net.IWebProxy>()));
            // Passing true for disposeHandler means disposing this HttpClient also disposes the
            // native handler instance it wraps.
            serviceCollection.AddTransient(s => new System.Net.Http.HttpClient(s.GetRequiredService<INativeHttpClientHandler>().GetInstance(), true));
            serviceCollection.AddSingleton<IGlobalClient, GlobalClient>();
            serviceCollection.AddSingleton<IPasswordClient, PasswordClient>();
            serviceCollection.AddSingleton<ISignupClient, SignupClient>();
            serviceCollection.AddSingleton<ILoginClient, LoginClient>();
            serviceCollection.AddSingleton<ILogoutClient, LogoutClient>();
            serviceCollection.AddSingleton<IDeleteAccountClient, DeleteAccountClient>();
            serviceCollection.AddSingleton<IAccountClient, AccountClient>();
            serviceCollection.AddSingleton<IPairingClient, PairingClient>();
            serviceCollection.AddSingleton<IPartnerStoreClient, PartnerStoreClient>();
            serviceCollection.AddSingleton<IImageClient, ImageClient>();
            serviceCollection.AddSingleton<IContentClient, ContentClient>();
            serviceCollection.AddSingleton<IContentImageClient, ContentImageClient>();
            serviceCollection.AddSingleton<INotificationClient, NotificationClient>();
            serviceCollection.AddSingleton<ISettingsClient, SettingsClient>();
            serviceCollection.AddSingleton<ISystemClient, SystemClient>();
            serviceCollection.AddSingleton<ITrackClient, TrackClient>();
            serviceCollection.AddSingleton<IWebLinkClient, WebLinkClient>();
            serviceCollection.AddSingleton<ISupportClient, SupportClient>();
            serviceCollection.AddSingleton<IRedeemClient, RedeemClient>();
            serviceCollection.AddSingleton<IEcommClient, EcommClient>();
            serviceCollection.AddSingleton<IProductClient, ProductClient>();
            serviceCollection.AddSingleton<IOfferClient, OfferClient>();
            serviceCollection.AddSingleton<IReceiptClient, ReceiptClient>();
            serviceCollection.AddSingleton<ISubscriptionClient, SubscriptionClient>();
            serviceCollection.AddSingleton<ILibraryClient, LibraryClient>();
            serviceCollection.AddSingleton<ILibraryImageClient, LibraryImageClient>();
            serviceCollection.AddSingleton<IQueueClient, QueueClient>();
            serviceCollection.AddSingleton<IRenraDexHomeClient, RenraDexHomeClient>();


            serviceCollection.AddSingleton<ICastUIService, CastUIService>();
            serviceCollection.AddSingleton<IRokuCastService, RokuCaster>();
            serviceCollection.AddSingleton<ICastManagerService, CastManagerService>();
            return serviceCollection;
        }

        /// <summary>
        /// When this is called after ConfigureShared, a platform AddSingleton for an interface that
        /// is already registered wins when a single instance is resolved. Resolving IEnumerable of
        /// that interface returns both registrations.
        /// </summary>
        public static IServiceCollection ConfigurePlatform(this IServiceCollection serviceCollection, string env, IConfiguration configuration, Action<string, IServiceCollection, IConfiguration> configure)
        {
            configure(env, serviceCollection, configuration);

            return serviceCollection;
        }
    }
}
