using System;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Finds RenraDex Home devices (the app's library server on a TV) on the local network.
    /// </summary>
    public class RenraDexHomeDeviceFinder : AbstractMSearchDeviceFinder<RenraDexHomeDeviceFinder>
    {
        protected override string MSearchST
        {
            get
            {
                return RenraDexHomeDevice.SearchTarget;
            }
        }

        protected override void FoundDevice(string friendlyName, string udn, string manufacturer, string xml, Uri location)
        {
            if (location == null)
            {
                return;
            }

            // The library is served from the same host and port as the device description.
            var address = location.GetLeftPart(UriPartial.Authority);
            Logger.Log($"INFO: RenraDexHomeDeviceFinder.FoundDevice: Found a home device: Name='{friendlyName}', UDN='{udn}', Address='{address}', Manufacturer='{manufacturer}'");
            AddDevice(new RenraDexHomeDevice(friendlyName, udn, location.Host, address));
        }
    }
}
