using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex.Model
{
    /// <summary>
    /// A Google Cast receiver; its volume and mute state are those of the Google Cast session.
    /// </summary>
    public class ChromecastDevice : CastDevice
    {
        public ChromecastDevice(string friendlyName, string id, string ip) : base(friendlyName, id, ip)
        {
            SessionSupportsVolumeControl = true;
        }

        public override CastDeviceType DeviceType => CastDeviceType.Chromecast;

        public override string DeviceImage => "chromecast.png";

        public override bool SupportsVolumeControl => true;

        public override bool IsMuted => GoogleCast.IsMuted;

        public override int GetCurrentVolume()
        {
            return (int)(GoogleCast.GetCurrentVolume() * 100);
        }

        private static IGoogleCast GoogleCast => Host.Services.GetRequiredService<IGoogleCast>();
    }
}
