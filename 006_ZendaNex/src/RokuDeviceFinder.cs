/*
 * Handles replies to the "roku:ecp" search target and registers each accepted responder as a
 * RokuDevice with its name, UDN and host.
 */
using System;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A device discovery class for Rokus
    /// </summary>
    public class RokuDeviceFinder : AbstractMSearchDeviceFinder<RokuDeviceFinder>
    {
        protected override String MSearchST {
            get { return "roku:ecp"; }
        }
   
        protected override void FoundDevice (string friendlyName, string udn, string manufacturer, string xml, Uri location)
        {
            // A device is accepted when its manufacturer equals DefaultManufacturer or exactly
            // "roku". Otherwise it is kept only if its description XML contains the lowercase text
            // "roku".
            if (manufacturer != DefaultManufacturer && manufacturer != "roku") {
                Logger.Log ($"WARNING: RokuDeviceFinder.FoundDevice: Current device manufacturer is not 'Roku', manufacturer={manufacturer}");
                if (!xml.Contains("roku")) {
                    Logger.Log ("WARNING: RokuDeviceFinder.FoundDevice: Current device is not 'Roku'. Xml data does not contain roku.");
                    return;
                }
            }

            Logger.Log ($"INFO: RokuDeviceFinder.FoundDevice: Found a Roku device: Name='{friendlyName}', UDN='{udn}', Host='{location.Host}, Manufacturer='{manufacturer}'");
            // Only the host of the location is stored; the port and path are dropped.
            AddDevice<RokuDevice>(new RokuDevice (friendlyName, udn, location.Host));
        }
    }
}
