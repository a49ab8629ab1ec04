using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    /// <summary>
    /// The platform's device information service, for static helpers that get no services
    /// injected.
    /// </summary>
    public static class DeviceInfoService
    {
        public static IDeviceInfo Instance => Host.Services.GetRequiredService<IDeviceInfo>();
    }
}
