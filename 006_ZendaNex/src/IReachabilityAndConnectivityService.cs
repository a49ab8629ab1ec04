using System;

namespace ZendaNex
{
    /// <summary>
    /// Interface for Reachability and Connectivity Service
    /// </summary>
    public interface IReachabilityAndConnectivityService
    {
        /// <summary>
        /// Refresh returns nothing. Read Status or listen to StatusChanged to get the result.
        /// </summary>
        NetworkStatus Status { get; }

        event EventHandler<NetworkStatusChangedEventArgs> StatusChanged;

        void Refresh();
    }
}
