using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    /// <summary>
    /// Builds Host at start: the platform's configureApp adds the configuration sources,
    /// configureServices registers the services (both get the environment name), then the
    /// container is built. A second call does nothing.
    /// </summary>
    public static class HostConfigurator
    {
#if DEBUG
        public const string DefaultEnvironment = "dev";
#else
        public const string DefaultEnvironment = "prd";
#endif

        static readonly object syncRoot = new object();

        public static void Configure(Action<string, ConfigurationBuilder> configureApp, Action<string, IServiceCollection, IConfiguration> configureServices)
        {
            lock (syncRoot)
            {
                if (Host.Services != null)
                {
                    return;
                }

                var env = DefaultEnvironment;
                var builder = new ConfigurationBuilder();
                configureApp(env, builder);
                var configuration = builder.Build();

                var services = new ServiceCollection();
                services.AddSingleton<IConfiguration>(configuration);
                configureServices(env, services, configuration);

                Host.Environment = env;
                Host.Configuration = configuration;
                Host.Services = services.BuildServiceProvider();
            }
        }
    }
}
