namespace ZendaNex.Model
{
    /// <summary>
    /// A Fire TV reached through the Fling SDK; found by name and unique identifier, no address.
    /// </summary>
    public class AmazonFlingDevice : CastDevice
    {
        public AmazonFlingDevice(string friendlyName, string id) : base(friendlyName, id, null)
        {
        }

        public override CastDeviceType DeviceType => CastDeviceType.Amazon;

        public override string DeviceImage => "firetv.png";

        public override bool SupportsVolumeControl => false;
    }
}
