// Stand-in for Xamarin.Essentials.DevicePlatform: the name of an operating system.
using System;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string devicePlatform;

        public static DevicePlatform Android { get; } = new DevicePlatform(nameof(Android));

        public static DevicePlatform iOS { get; } = new DevicePlatform(nameof(iOS));

        public static DevicePlatform macOS { get; } = new DevicePlatform(nameof(macOS));

        public static DevicePlatform tvOS { get; } = new DevicePlatform(nameof(tvOS));

        public static DevicePlatform watchOS { get; } = new DevicePlatform(nameof(watchOS));

        private DevicePlatform(string devicePlatform)
        {
            this.devicePlatform = devicePlatform ?? throw new ArgumentNullException(nameof(devicePlatform));
        }

        /// <summary>
        /// Names compare without regard to case, so the Forms name "Android" is DevicePlatform.Android.
        /// </summary>
        public static DevicePlatform Create(string devicePlatform) => new DevicePlatform(devicePlatform);

        public bool Equals(DevicePlatform other) => string.Equals(devicePlatform, other.devicePlatform, StringComparison.OrdinalIgnoreCase);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => devicePlatform == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(devicePlatform);

        public override string ToString() => devicePlatform ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }
}
