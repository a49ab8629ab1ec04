using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;

namespace ZendaNex.Tests
{
    /// <summary>
    /// stubs/Server run in this process on a free 127.0.0.1 port, started once and ending with the
    /// process.
    /// </summary>
    public sealed class BackEnd
    {
        static readonly Lazy<BackEnd> standard = new Lazy<BackEnd>(() => new BackEnd(null));
        static readonly Lazy<BackEnd> instant = new Lazy<BackEnd>(() => new BackEnd(0));
        static readonly Lazy<BackEnd> appSetting = new Lazy<BackEnd>(() => new BackEnd(0, 5080, 50));

        readonly string dataFile = Path.Combine(Path.GetTempPath(), "zendanex-server-" + Guid.NewGuid().ToString("N") + ".json");

        /// <summary>The server with the catalog as it is (a recording takes its RecordSeconds).</summary>
        public static BackEnd Standard => standard.Value;

        /// <summary>A server whose recordings finish as soon as they are queued.</summary>
        public static BackEnd Instant => instant.Value;

        /// <summary>
        /// An account (password secret1) the servers start with in their --data file: no credits,
        /// and free credits waiting for its e-mail's verification.
        /// </summary>
        public const string Unverified = "unverified@example.com";

        /// <summary>
        /// A server at the app's own setting (appsettings.json: 127.0.0.1:5080), for the app started
        /// in a process of its own: its recordings finish at once, their files go out at 50 bytes a
        /// second.
        /// </summary>
        public static BackEnd AtAppSetting => appSetting.Value;

        /// <summary>The standard server's base URL, ending in "/".</summary>
        public static string Url => Standard.BaseUrl;

        /// <summary>What the standard server was sent, as it saved it.</summary>
        public static Server.Store Saved() => Standard.SavedStore();

        public string BaseUrl { get; }

        public Server.Store SavedStore()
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

        BackEnd(int? recordSeconds, int port = 0, int fileRate = 0)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var args = new[] { "--urls", address, "--data", dataFile, "--catalog", Path.Combine(AppContext.BaseDirectory, "catalog.json"), "--file-rate", fileRate.ToString() };
            if (recordSeconds != null)
            {
                var catalog = JsonNode.Parse(File.ReadAllText(args[5]));
                catalog["RecordSeconds"] = recordSeconds;
                args[5] = dataFile + ".catalog";
                File.WriteAllText(args[5], catalog.ToJsonString());
            }
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                File.Delete(dataFile);
                File.Delete(dataFile + ".catalog");
            };
            var seeded = new Server.Store(dataFile);
            seeded.Data.Accounts.Add(new Server.Account
            {
                ID = seeded.Data.NextID++, Email = Unverified, Name = "Uma", Salt = "salt", PasswordHash = Server.Store.Hash("salt", "secret1"),
                AuthToken = Server.Store.NewToken(64), Created = DateTime.UtcNow, PendingEmailVerifyFreeCredits = 3,
            });
            seeded.Save();
            var entry = typeof(Server.Store).Assembly.EntryPoint;
            new Thread(() => entry.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
            using var http = new HttpClient();
            for (var i = 0; i < 300; i++)
            {
                try
                {
                    if (http.GetAsync(address + "/gbl/global/config").Result.IsSuccessStatusCode)
                    {
                        BaseUrl = address + "/";
                        return;
                    }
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
