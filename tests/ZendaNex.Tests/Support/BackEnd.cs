using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace ZendaNex.Tests
{
    /// <summary>stubs/Server run in this process on a free 127.0.0.1 port, once for all tests (it ends with the process).</summary>
    public static class BackEnd
    {
        static readonly Lazy<string> url = new Lazy<string>(start);

        static readonly string dataFile = Path.Combine(Path.GetTempPath(), "zendanex-server-" + Guid.NewGuid().ToString("N") + ".json");

        /// <summary>The server's base URL, ending in "/".</summary>
        public static string Url => url.Value;

        /// <summary>What the server was sent, as it saved it.</summary>
        public static Server.Store Saved()
        {
            for (var i = 0; ; i++)
            {
                try
                {
                    return new Server.Store(dataFile);
                }
                catch (Exception) when (i < 20)
                {
                    Thread.Sleep(20);
                }
            }
        }

        static string start()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => File.Delete(dataFile);
            var entry = typeof(Server.Store).Assembly.EntryPoint;
            new Thread(() => entry.Invoke(null, new object[] { new[] { "--urls", address, "--data", dataFile } })) { IsBackground = true }.Start();
            using var http = new HttpClient();
            for (var i = 0; i < 300; i++)
            {
                try
                {
                    if (http.GetAsync(address + "/gbl/global/config").Result.IsSuccessStatusCode)
                        return address + "/";
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("stubs/Server did not start at " + address);
        }
    }
}
