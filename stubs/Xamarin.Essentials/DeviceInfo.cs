// Stand-in for Xamarin.Essentials.DeviceInfo: the platform and idiom, as the Forms platform
// services report them.
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Read from Xamarin.Forms.Device, whose platform services Forms.Init sets (the platform name,
    /// and the idiom that Device.SetIdiom may override), so both agree with what Forms uses.
    /// </summary>
    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Create(Device.RuntimePlatform);

        public static DeviceIdiom Idiom =>
            DeviceIdiom.Create(Device.Idiom == TargetIdiom.Unsupported ? "Unknown" : Device.Idiom.ToString());
    }
}
