using System;
using Microsoft.Extensions.Configuration;

namespace ZendaNex
{
    /// <summary>
    /// The app's service container and configuration, built once at start by HostConfigurator.
    /// </summary>
    public static class Host
    {
        public static IServiceProvider Services { get; internal set; }

        public static IConfiguration Configuration { get; internal set; }

        /// <summary>
        /// The configuration environment ("dev" or "prd"); appsettings.{Environment}.json
        /// overrides appsettings.json.
        /// </summary>
        public static string Environment { get; internal set; }
    }
}
