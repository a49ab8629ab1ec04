/*
 * Starts and stops a background Android service that serves local files over HTTP, and reports the
 * URL other devices can use to reach it. The service intent is static, so all instances share one
 * record of whether the service was started. StartAsync creates the intent only when none exists
 * or the local server isn't listening, and StopAsync clears it only after StopService succeeds. On
 * non-TV devices, both paths delete PNG and VTT files from the library's storage folders. The
 * address comes from the Wi-Fi manager first and falls back to the first IPv4 address found on a
 * Wi-Fi or Ethernet interface.
 */
using Android.App;
using Android.Content;
using Android.Net.Wifi;
using Android.OS;
using Java.Math;
using Java.Net;
using Java.Nio;
using ZendaNex.Droid;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ZendaNex.Droid
{
    public sealed class SimpleHttpServer : ISimpleHttpServer
    {
        /// <summary>
        /// Static, so it outlives any single instance; null means no service start is recorded.
        /// </summary>
        private static Intent serviceIntent;
        /// <summary>
        /// Set to true at the end of every StartAsync call and not reset anywhere in this class.
        /// </summary>
        private bool isConnected;
        private readonly ILocalLibrary localLibraryService;

        public event EventHandler? Stopped;

        public SimpleHttpServer(ILocalLibrary localLibraryService)
        {
            this.localLibraryService = localLibraryService;
        }

        public void Dispose()
        {
            Logger.Log("INFO: SimpleHttpServer.Dispose");

            // The stop is forced, so the service is stopped on Android TV as well.
            StopAsync(forceStop: true);
        }

        public string ServerURL
        {
            get
            {
                return "http://" + IP + ":" + SimpleHttpServerUtils.DefaultPort;
            }
        }
        private string? IP
        {
            get
            {
                //Use Java code to obtain 'wifi' IP address (if available)
                try
                {
                    // Falls back to the launch helper's context when Application.Context or its
                    // application context is null.
                    WifiManager wifiManager = (WifiManager)(Application.Context?.ApplicationContext ?? AppLaunchHelper.AppContext).GetSystemService(Context.WifiService);
                    if (wifiManager.IsWifiEnabled)
                    {
                        // The Wi-Fi manager packs the IPv4 address into an int. On little-endian
                        // devices the bytes are reversed so the first octet becomes the most
                        // significant byte before the value is turned into a byte array.
                        int ipAddress = wifiManager.ConnectionInfo.IpAddress;

                        if (ByteOrder.NativeOrder().Equals(ByteOrder.LittleEndian))
                        {
                            ipAddress = Java.Lang.Integer.ReverseBytes(ipAddress);
                        }

                        byte[] ipByteArray = BigInteger.ValueOf(ipAddress).ToByteArray();
                        InetAddress? inetAddress = InetAddress.GetByAddress(ipByteArray);

                        if (inetAddress is not null && !string.IsNullOrWhiteSpace(inetAddress.HostAddress))
                        {
                            return inetAddress.HostAddress;
                        }
                        else
                        {
                            Logger.Log("WARNING: SimpleHttpServer.IP: Host address is empty/null");
                        }
                    }
                    else
                    {
                        Logger.Log("WARNING: SimpleHttpServer.IP: Wifi adapter is not enabled");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: SimpleHttpServer.IP: " + e.Message);
                }

                //Use Dot Net code to obtain 'wifi/ethernet' IP address (if available)
                foreach (NetworkInterface? networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 /* A wireless LAN interface defined in IEEE 802.11 */ ||
                        networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet /* An Ethernet interface defined in IEEE 802.3 */)
                    {
                        foreach (UnicastIPAddressInformation? unicastIPAddressInformation in networkInterface.GetIPProperties().UnicastAddresses)
                        {
                            if (unicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork) //IPv4
                            {
                                string ip = unicastIPAddressInformation.Address.ToString();
                                Logger.Log("INFO: SimpleHttpServer.IP: IP address (second way)=" + ip);
                                return ip;
                            }
                        }
                    }
                }

                // Null when neither route finds an address.
                return null;
            }
        }
        public bool IsAvailable
        {
            get
            {
                //It means: IP is a private address (e.g.: from 100.64.0.0 to 100.127.255.255)
                try
                {
                    if (DeviceHelper.IsChromeOSDevice && IPAddress.TryParse(IP, out IPAddress? ipAddress))
                    {
                        byte[] octets = ipAddress.GetAddressBytes();

                        if (octets[0] == 100 && octets[1] >= 64 && octets[1] <= 127)
                        {
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: SimpleHttpServer.IsAvailable: " + e.Message);
                }
                // Every other device, address or caught exception ends here with true.
                return true;
            }
        }
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }
        public async Task StartAsync()
        {
            bool isServiceIntentNotAvailable = serviceIntent is null;
            Logger.Log("INFO: SimpleHttpServer.Start: Trying to start the server: isServiceIntentNotAvailable=" + isServiceIntentNotAvailable);

            // The listening check is skipped when no intent is recorded, because that case always
            // starts the service. A recorded intent whose server isn't listening leads to a stop
            // and a fresh start.
            if (isServiceIntentNotAvailable || !await SimpleHttpServerUtils.GetIsLocalServerListeningAsync(5000).ConfigureAwait(true))
            {
                Logger.Log("INFO: SimpleHttpServer.Start: Start the server");
                // The stop is not forced, so on Android TV an existing service keeps running here
                // and its intent is simply replaced by the new one.
                await StopAsync(forceStop: false).ConfigureAwait(true);
                cleanFiles();
                serviceIntent = new Intent(AppLaunchHelper.AppContext, typeof(WebServerService));

                try
                {
#pragma warning disable CA1416 // Check supported OS APIs
                    // From API 26 a start from the background needs StartForegroundService; older
                    // versions use StartService.
                    if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        AppLaunchHelper.AppContext.StartForegroundService(serviceIntent);
                    }
                    else
                    {
                        AppLaunchHelper.AppContext.StartService(serviceIntent);
                    }
#pragma warning restore CA1416 // Check supported OS APIs
                }
                catch (Exception e)
                {
                    // A failed start is only logged; the new intent stays recorded and isConnected
                    // is still set below.
                    Logger.Log("ERROR: SimpleHttpServer.Start: Unable to start a SimpleHttpServer service: " + e.Message);
                }
            }
            else
            {
                Logger.Log("INFO: SimpleHttpServer.Start: The server is already listening (there is no need to be restarted)");
            }

            isConnected = true;
        }
        public Task StopAsync(bool forceStop)
        {
            bool isServiceIntentAvailable = serviceIntent != null;
            Logger.Log($"INFO: SimpleHttpServer.Stop: forceStop={forceStop}, isServiceIntentAvailable=" + isServiceIntentAvailable);

            if (isServiceIntentAvailable)
            {
                // On Android TV only a forced stop stops the service; on other devices any stop
                // does. Stopped is raised in every case, even when nothing was stopped.
                if (forceStop || !DeviceHelper.IsAndroidTV)
                {
                    bool isServiceStopped = AppLaunchHelper.AppContext.StopService(serviceIntent);

                    if (isServiceStopped)
                    {
                        // The intent is cleared only when the system reports the service stopped.
                        // After a failed stop it stays recorded, so a later StartAsync goes on to
                        // check whether the server is listening.
                        serviceIntent = null;
                        cleanFiles();
                    }
                    else
                    {
                        Logger.Log("WARNING: SimpleHttpServer.Stop: Cannot stop the web server service");
                    }
                }
            }

            Stopped?.Invoke(this, null);

            return Task.CompletedTask;
        }
        private void cleanThumbnailsAndSubtitlesFolder([NotNull] string? pattern, [NotNull] string? path)
        {
            Logger.Log($"INFO: SimpleHttpServer.cleanThumbnailsAndSubtitlesFolder: Path='{path}', pattern='{pattern}'");

            // Only the top directory is searched; a null result deletes nothing, and a file that
            // fails to delete is logged and skipped.
            string[]? files = FileHelper.GetFiles(path, pattern, SearchOption.TopDirectoryOnly);

            if (files is not null)
            {
                foreach (string? file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        Logger.Log("ERROR: SimpleHttpServer.cleanThumbnailsFolder: " + e.Message);
                    }
                }
            }
        }
        private void cleanFiles()
        {
            // Android TV keeps these files. On other devices, PNG and VTT files at the top of each
            // storage path are removed at start and after a successful stop.
            if (!DeviceHelper.IsAndroidTV)
            {
                List<string>? storagePaths = localLibraryService.GetStoragePaths(StoragePathsType.All);
                if (storagePaths is not null && storagePaths.Count > 0)
                {
                    foreach (string? storagePath in storagePaths)
                    {
                        cleanThumbnailsAndSubtitlesFolder("*.png", storagePath);
                        cleanThumbnailsAndSubtitlesFolder("*.vtt", storagePath);
                    }
                }
            }
        }

        public void EnterForeground()
        {

        }
        public void EnterBackground()
        {

        }
    }
}
