using System;

namespace ZendaNex
{
    /// <summary>
    /// The app's services, from the host HostConfigurator builds at start.
    /// </summary>
    public static class Host
    {
        public static IServiceProvider Services { get; internal set; }
    }
}
