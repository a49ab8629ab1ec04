/*
 * Lifecycle of a local HTTP server: start, stop with an optional force, foreground and background
 * hooks, URL and state properties, and a Stopped event.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ISimpleHttpServer
    {
        string ServerURL { get; }
        bool IsAvailable { get; }
        bool IsConnected { get; }

        Task StartAsync();
        Task StopAsync(bool forceStop);

        void EnterForeground();
        void EnterBackground();

        event EventHandler Stopped;
    }
}
