/*
 * Reachability: none at zero, carrier data at one, Wi-Fi at two.
 */
namespace ZendaNex
{
    public enum NetworkStatus
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaWiFiNetwork = 2,
    }
}
