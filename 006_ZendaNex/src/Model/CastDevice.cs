using System;

namespace ZendaNex.Model
{
    /// <summary>
    /// A device on the network that can play a cast item. Devices are equal when they are of the
    /// same type and have the same ID, so a device found again is the same dictionary key.
    /// A device type with its own volume control overrides GetCurrentVolume and IsMuted.
    /// </summary>
    public abstract class CastDevice : IDevice
    {
        protected CastDevice(string friendlyName, string id, string ip)
        {
            FriendlyName = friendlyName;
            ID = id;
            IP = ip;
        }

        public string FriendlyName { get; set; }

        public string ID { get; set; }

        public string IP { get; set; }

        public abstract CastDeviceType DeviceType { get; }

        public string DeviceTypeValue => DeviceType.ToString();

        /// <summary>
        /// File name of the device's picture under the "cast/" images.
        /// </summary>
        public abstract string DeviceImage { get; }

        public abstract bool SupportsVolumeControl { get; }

        public bool SessionSupportsVolumeControl { get; set; }

        public virtual bool IsMuted => false;

        /// <summary>
        /// 0 to 100; -1 when the device has no volume control.
        /// </summary>
        public virtual int GetCurrentVolume()
        {
            return -1;
        }

        public override bool Equals(object obj)
        {
            return obj is CastDevice other && other.DeviceType == DeviceType && string.Equals(other.ID, ID, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(DeviceType, ID);
        }
    }
}
