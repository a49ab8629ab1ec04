/*
 * Declares a connectivity source that can be queried or asked to check, and that reports changes
 * through ConnectivityChanged.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IConnectivityService
    {
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
        Task<bool> GetIsConnectedAsync();
        Task<bool> CheckIfConnectedAsync(bool quick, bool notify);
        void RaiseConnectivityChanged(bool isConnected);
    }
}
