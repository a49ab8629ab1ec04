/*
 * Discovers Chromecast receivers by M-SEARCH for the DIAL multiscreen device type, registering
 * each response whose location uses port 8008 or 8009 as a ChromecastDevice.
 */
using System;
using ZendaNex.Model;

namespace ZendaNex
{
    public class ChromecastDeviceFinder : AbstractMSearchDeviceFinder<ChromecastDeviceFinder>
    {
        protected override string MSearchST
        {
            get
            {
                return "urn:dial-multiscreen-org:device:dial:1";
            }
        }

        protected override void FoundDevice(string friendlyName, string udn, string manufacturer, string xml, Uri location)
        {
            // A response without a location URI is dropped silently, since the device host comes
            // from it.
            if (location == null)
            {
                return;
            }

            // Any other port, for example a location on port 80, is logged and discarded.
            if (location.Port != 8008 &&
                location.Port != 8009)
            {
                Logger.Log($"WARNING: ChromecastDeviceFinder.FoundDevice: Ignoring discovered chromecast due to unexpected port - {location.AbsoluteUri}");
                return;
            }

            Logger.Log($"INFO: ChromecastDeviceFinder.FoundDevice: Found a new ChromecastDevice device: Name='{friendlyName}', UDN='{udn}', Host='{location.Host}, Manufacturer='{manufacturer}'");
            AddDevice(new ChromecastDevice(friendlyName, udn, location.Host));
        }
    }
}
