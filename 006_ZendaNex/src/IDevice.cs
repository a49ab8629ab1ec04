namespace ZendaNex
{
    public interface IDevice
    {
        string FriendlyName { get; set; }

        //When a device (Roku) doesn't support volume, but the session (Google Cast) does, we still want to show the controls
        bool SupportsVolumeControl { get; }
        /// <summary>
        /// Unlike SupportsVolumeControl, this is settable, so the session side can be updated after
        /// the device exists.
        /// </summary>
        bool SessionSupportsVolumeControl { get; set; }

        string ID { get; set; }
        string DeviceTypeValue { get; }
        string DeviceImage { get; }
        string IP { get; set; }
    }
}
