using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A RenraDex Home device: another of the user's devices that serves its downloaded
    /// recordings on the local network (its library at Address + "/v1/library"). Its items are
    /// home items: they play, download and delete through the device, and each needs the device's
    /// licence check. Devices are equal when their IDs are.
    /// </summary>
    public class RenraDexHomeDevice : IHomeItemsDevice
    {
        /// <summary>
        /// The search target these devices answer to.
        /// </summary>
        public const string SearchTarget = "urn:renradex-com:device:home:1";

        List<LibraryItem> items;

        public RenraDexHomeDevice(string friendlyName, string id, string ip, string address)
        {
            FriendlyName = friendlyName;
            ID = id;
            IP = ip;
            Address = address;
        }

        public string FriendlyName { get; set; }

        public string ID { get; set; }

        public string IP { get; set; }

        /// <summary>
        /// The device's base URL, e.g. "http://{device address}:61514".
        /// </summary>
        public string Address { get; }

        public bool SupportsVolumeControl => false;

        public bool SessionSupportsVolumeControl { get; set; }

        public string DeviceTypeValue => "RenraDexHome";

        public string DeviceImage => null;

        /// <summary>
        /// The device answered with a library (maybe an empty one).
        /// </summary>
        public bool HasHomeLibrary { get; set; }

        /// <summary>
        /// The device's recordings; the last list is kept unless force asks the device again.
        /// Null when the device cannot be reached.
        /// </summary>
        public async Task<IEnumerable<LibraryItem>> ReloadItemsAsync(bool force)
        {
            if (items != null && !force)
            {
                return items;
            }

            var client = Host.Services.GetRequiredService<IRenraDexHomeClient>();
            LibraryEntries entries;
            try
            {
                entries = await client.GetLibraryEntriesAsync(client.GetLibraryUrl(Address)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: RenraDexHomeDevice.ReloadItemsAsync: {FriendlyName}: {e.Message}");
                HasHomeLibrary = false;
                return null;
            }

            HasHomeLibrary = entries != null;
            if (entries == null)
            {
                return null;
            }

            var licenseUrl = client.GetLibraryLicenseUrl(Address);
            items = (entries.Entries ?? new List<LibraryItem>()).Where(i => i != null).ToList();
            foreach (var item in items)
            {
                item.IsHome = true;
                item.IsLocal = false;
                item.IsRenraDexHome = true;
                item.DeviceID = ID;
                item.DeviceName = FriendlyName;
                item.RenraDexHomeLicenseUrl = licenseUrl;
                item.RenraDexHomeDetailsUrl = client.GetDetailsUrl(Address, item.ID);
                item.DeleteUrl = client.GetDeleteUrl(Address, item.ID);
                item.SubtitlesUrl = client.GetSubtitlesUrl(Address, item.ID);
                item.ChaptersUrl = client.GetChaptersUrl(Address, item.ID);
                if (string.IsNullOrEmpty(item.DownloadUrl))
                {
                    item.DownloadUrl = client.GetDownloadUrl(Address, item.ID);
                }

                if (string.IsNullOrEmpty(item.ThumbnailUrl))
                {
                    item.ThumbnailUrl = client.GetThumbnailUrl(Address, item.ID);
                }
            }

            return items;
        }

        public override bool Equals(object obj)
        {
            return obj is RenraDexHomeDevice other && string.Equals(other.ID, ID, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return ID?.GetHashCode(StringComparison.Ordinal) ?? 0;
        }
    }
}
