/*
 * Probes whether the app's local HTTP server accepts TCP connections by resolving its URL from the
 * service container and attempting a timed connect, then logs and returns the result.
 */
namespace ZendaNex
{
    using Microsoft.Extensions.DependencyInjection;
    using System;
    using System.Net.Sockets;
    using System.Threading.Tasks;

    public static class SimpleHttpServerUtils
    {
        public const int DefaultPort = 61514;
        public const string AndroidServerCurrentVersion = "/v1";
        public const string AndroidServerLibraryPath = "/library";
        public const string AndroidServerFilesPath = "/files";

        public static readonly TimeSpan DueTime = new TimeSpan(0, 20, 0);

        /// <summary>
        /// timeout is in milliseconds; an unparseable or relative server URL returns false without
        /// connecting.
        /// </summary>
        public static async Task<bool> GetIsLocalServerListeningAsync(int timeout = 5000)
        {
            var localUrl = Host.Services.GetRequiredService<ISimpleHttpServer>().ServerURL;
            if (Uri.TryCreate(localUrl, UriKind.Absolute, out Uri serverUri))
            {
                bool check = await Task.Run(() =>
                {
                    try
                    {
                        using (var client = new TcpClient())
                        {
                            // Wait returns false on timeout instead of throwing, leaving Connected
                            // false, and a refused connection throws and ends as false. Task.Run
                            // keeps this blocking wait off the caller's thread.
                            client.ConnectAsync(serverUri.Host, serverUri.Port).Wait(timeout);
                            return client.Connected;
                        }
                    }
                    catch
                    {
                    }

                    return false;
                }).ConfigureAwait(false);

                Logger.Log($"INFO: SimpleHttpServerUtils.GetIsLocalServerListeningAsync: Connected={check}");
                return check;
            }
            else
            {
                Logger.Log($"INFO: SimpleHttpServerUtils.GetIsLocalServerListeningAsync: Connected=False");
                return false;
            }
        }
    }
}
