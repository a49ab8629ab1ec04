// Stand-in for Xamarin.Essentials.DeviceIdiom: the kind of device (phone, tablet, TV ...).
using System;

namespace Xamarin.Essentials
{
    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        private readonly string deviceIdiom;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom(nameof(Phone));

        private DeviceIdiom(string deviceIdiom)
        {
            this.deviceIdiom = deviceIdiom ?? throw new ArgumentNullException(nameof(deviceIdiom));
        }

        public static DeviceIdiom Create(string deviceIdiom) => new DeviceIdiom(deviceIdiom);

        public bool Equals(DeviceIdiom other) => string.Equals(deviceIdiom, other.deviceIdiom, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);

        public override int GetHashCode() => deviceIdiom == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(deviceIdiom);

        public override string ToString() => deviceIdiom ?? string.Empty;

        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);

        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);
    }
}
