/*
 * Reports network reachability and cellular capability from Android's ConnectivityManager and
 * PackageManager. It re-raises the static connectivity broadcast as a per-instance
 * NetworkStatusChanged event that carries a freshly computed status. When system services can't be
 * reached, both queries lean towards connectivity: the status defaults to Wi-Fi and HasCellular to
 * true.
 */
using System;
using System.Linq;
using Android.Net;
using Android.OS;

namespace ZendaNex.Droid
{
    public class ReachabilityHelper : IReachabilityHelper
    {
        public event EventHandler<NetworkStatus> NetworkStatusChanged;
        
        public ReachabilityHelper()
        {
            // The static event holds this instance through the lambda and nothing unsubscribes, so
            // every helper that is constructed keeps receiving broadcasts.
            ConnectivityChangeBroadcastReceiver.ReachabilityChanged += (object sender, EventArgs args) =>
            {
                NetworkStatusChanged?.Invoke(this, InternetConnectionStatus);
            };
        }

        public NetworkStatus InternetConnectionStatus
        {
            get
            {
                ConnectivityManager cm = (ConnectivityManager)AppLaunchHelper.AppContext?.
                    GetSystemService(Android.Content.Context.ConnectivityService);

                if (cm == null)
                {
                    // there is no way to check the current state
                    // lets assume that the internet connection is fine
                    return NetworkStatus.ReachableViaWiFiNetwork;
                }

                NetworkInfo info = cm.ActiveNetworkInfo;
                // Ethernet and unmetered links both count as Wi-Fi; only a connected, metered,
                // non-Ethernet network counts as carrier data. No active network, or one that
                // isn't connected, means NotReachable.
                if (info != null && info.IsConnected)
                {
                    if (info.Type == ConnectivityType.Ethernet)
                    {
                        return NetworkStatus.ReachableViaWiFiNetwork;
                    }
                    else if (cm.IsActiveNetworkMetered)
                    {
                        return NetworkStatus.ReachableViaCarrierDataNetwork;
                    }
                    else
                    {
                        return NetworkStatus.ReachableViaWiFiNetwork;
                    }
                }

                return NetworkStatus.NotReachable;
            }
        }
        
        /// <summary>
        /// True when the device declares the telephony feature, or else when any known network is
        /// of mobile type. Also true when the package manager is missing or the check throws.
        /// </summary>
        public bool HasCellular()
        {
            bool hasCellularNetwork = false;

            try
            {
                if (AppLaunchHelper.AppContext?.PackageManager == null)
                {
                    return true;
                }

                hasCellularNetwork = AppLaunchHelper.AppContext.PackageManager.
                    HasSystemFeature(Android.Content.PM.PackageManager.FeatureTelephony);
                if (hasCellularNetwork)
                {
                    return hasCellularNetwork;
                }

                ConnectivityManager cm = (ConnectivityManager)AppLaunchHelper.AppContext.
                    GetSystemService(Android.Content.Context.ConnectivityService);

                // Lollipop and later list Network objects and look up their info; older versions
                // use GetAllNetworkInfo directly.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    if (cm.GetAllNetworks().
                        Select(net => cm.GetNetworkInfo(net)).
                        Any(ni => ni.Type == ConnectivityType.Mobile))
                    {
                        hasCellularNetwork = true;
                    }
                }
                else
                {
                    if (cm.GetAllNetworkInfo().Any(ni => ni.Type == ConnectivityType.Mobile))
                    {
                        hasCellularNetwork = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(
                    "ERROR: ReachabilityHelper.HasCellular: Failed to check for Cellular presence - " + ex);
                // lets set hasCellularNetwork to true, so if there is a problem with checking
                // the system for cellular network connections, then the app will assume there
                // is just one type of network (wifi preferences by default) 
                hasCellularNetwork = true; // this is an error that occurred while checking
            }

            return hasCellularNetwork;
        }
    }
}
