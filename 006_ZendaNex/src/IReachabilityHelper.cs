using System;

namespace ZendaNex
{
    /// <summary>
    /// Synchronous reachability helper interface
    /// </summary>
    public interface IReachabilityHelper
    {
        /// <summary>
        /// Status is read synchronously, and the event passes the new status as its argument.
        /// </summary>
        NetworkStatus InternetConnectionStatus { get; }
        event EventHandler<NetworkStatus> NetworkStatusChanged;
        bool HasCellular();
    }
}
