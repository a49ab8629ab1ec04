/*
 * Resolves the platform ISimpleHttpServer once and holds constants for its port, paths and a
 * 20-minute TimeSpan. It can also test whether the server's URL accepts TCP connections.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace ZendaNex
{
    public static class SimpleHttpServerService
    {

        static readonly public TimeSpan DueTime = new TimeSpan(0, 20, 0);
        public const int DefaultPort = 61514;
        public const string AndroidServerCurrentVersion = "/v1";
        public const string AndroidServerLibraryPath = "/library";
        public const string AndroidServerFilesPath = "/files";
        private static volatile ISimpleHttpServer instance;
        private static object syncRoot = new object();

        static public ISimpleHttpServer Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = DependencyService.Get<ISimpleHttpServer>();
                        }
                    }
                }

                return instance;
            }
        }

        public static async Task<bool> IsLocalServerListening(int timeout = 5000)
        {
            bool connected = false;

            // A null Instance, a null ServerURL or a relative URL skips the probe. The result is
            // then false, and it is still logged.
            if(Uri.TryCreate(Instance?.ServerURL, UriKind.Absolute, out Uri serverURI))
            {

                // The blocking connect runs on the thread pool so the caller's thread is not held.
                connected = await Task.Run<bool>(() =>
                {
                    try
                    {
                        using (var client = new TcpClient())
                        {
                            // Wait returns after at most timeout milliseconds, 5000 by default.
                            // Connected is true only if the connection completed within that time.
                            // Any exception yields false.
                            client.ConnectAsync(serverURI.Host, serverURI.Port).Wait(timeout);
                            return client.Connected;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    return false;
                }).ConfigureAwait(false);

            }

            Logger.Log("INFO: SimpleHttpServerService.IsLocalServerListening: Connected=" + connected);

            return connected;
        }
    }
}
