using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace ZendaNex
{
    /// <summary>
    /// Builds the app's host at start: the platform's configureApp adds the configuration sources,
    /// configureServices registers the services (both get the environment name), then the host
    /// is built. A second call does nothing.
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

                var host = new HostBuilder()
                    .UseEnvironment(env)
                    .ConfigureAppConfiguration(appConfiguration => appConfiguration.AddConfiguration(configuration))
                    .ConfigureServices((context, services) => configureServices(env, services, context.Configuration))
                    .Build();

                Host.Services = host.Services;
            }
        }
    }
}
