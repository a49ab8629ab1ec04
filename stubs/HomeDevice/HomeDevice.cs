// Stand-in for a RenraDex Home device on the local network (the home recorder on the user's PC):
// answers the SSDP search for its device type with its description's URL and serves the .mp4 files
// of a folder as its library.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace HomeDevice
{
    /// <summary>
    /// One home device: an HTTP server at its URL (description, /v1/library, its licence, details,
    /// delete, and the recordings at the paths RenraDexHomeClient.GetDownloadUrl builds: a segment
    /// ending in -ID, twice) and an SSDP responder that answers M-SEARCH requests for its search
    /// target with LOCATION: URL/description.xml.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public const string SearchTarget = "urn:renradex-com:device:home:1";

        // The SSDP multicast group and port (UPnP device architecture).
        const string SsdpGroup = "239.255.255.250";
        const int SsdpPort = 1900;

        readonly HttpListener http = new HttpListener();
        readonly UdpClient ssdp = new UdpClient(AddressFamily.InterNetwork);
        readonly string url;

        /// <summary>
        /// Serves the device at url (e.g. http://127.0.0.1:61600), its library being the .mp4 files
        /// in folder.
        /// </summary>
        public Device(string url, string folder, string name, bool licensed)
        {
            this.url = url.TrimEnd('/');
            Folder = folder;
            Name = name;
            Licensed = licensed;
            Directory.CreateDirectory(folder);
            http.Prefixes.Add(this.url + "/");
            http.Start();
            ssdp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            ssdp.Client.Bind(new IPEndPoint(IPAddress.Any, SsdpPort));
            ssdp.JoinMulticastGroup(IPAddress.Parse(SsdpGroup));
            Task.Run(answerSearches);
            Task.Run(serve);
        }

        public string Folder { get; }

        public string Name { get; }

        public string Udn { get; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Whether the user has a RenraDex Home plan on this device (its /v1/library/license
        /// answer).
        /// </summary>
        public bool Licensed { get; set; }

        /// <summary>
        /// dotnet run --project stubs/HomeDevice -- --urls http://127.0.0.1:61600 [--library DIR]
        /// [--name NAME] [--licensed]
        /// </summary>
        public static void Main(string[] args)
        {
            string option(string key, string otherwise)
            {
                var i = Array.IndexOf(args, key);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : otherwise;
            }
            using var device = new Device(option("--urls", "http://127.0.0.1:61600"), option("--library", Path.Combine(Environment.CurrentDirectory, "recordings")),
                option("--name", "Home PC"), args.Contains("--licensed"));
            Console.WriteLine($"{device.Name} at {device.url}, recordings in {device.Folder}");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            ssdp.Dispose();
            http.Close();
        }

        async Task answerSearches()
        {
            while (true)
            {
                UdpReceiveResult request;
                try
                {
                    request = await ssdp.ReceiveAsync().ConfigureAwait(false);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    continue;
                }
                var lines = Encoding.UTF8.GetString(request.Buffer).Split("\r\n");
                var st = lines.FirstOrDefault(l => l.StartsWith("ST:", StringComparison.OrdinalIgnoreCase))?.Substring(3).Trim();
                if (!lines[0].StartsWith("M-SEARCH", StringComparison.OrdinalIgnoreCase) || (st != SearchTarget && st != "ssdp:all"))
                {
                    continue;
                }
                var reply = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\n" +
                    $"LOCATION: {url}/description.xml\r\nST: {SearchTarget}\r\nUSN: uuid:{Udn}::{SearchTarget}\r\n\r\n");
                try
                {
                    await ssdp.SendAsync(reply, reply.Length, request.RemoteEndPoint).ConfigureAwait(false);
                }
                catch (SocketException)
                {
                }
            }
        }

        async Task serve()
        {
            while (http.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await http.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                {
                    return;
                }
                _ = Task.Run(() => answer(context));
            }
        }

        async Task answer(HttpListenerContext context)
        {
            using (var response = context.Response)
            {
                var path = context.Request.Url.AbsolutePath;
                var segments = path.Trim('/').Split('/');
                var file = recording(context.Request.QueryString["id"] ?? segments.Last().Split('-').Last());
                switch (path)
                {
                    case "/description.xml":
                        write(response, "text/xml", $"<?xml version=\"1.0\"?><root xmlns=\"urn:schemas-upnp-org:device-1-0\"><device><deviceType>{SearchTarget}</deviceType>" +
                            $"<friendlyName>{WebUtility.HtmlEncode(Name)}</friendlyName><manufacturer>RenraDex</manufacturer><UDN>uuid:{Udn}</UDN></device></root>");
                        break;
                    case "/v1/library":
                        var entries = Directory.GetFiles(Folder, "*.mp4").Select(f => new FileInfo(f)).OrderBy(f => f.Name).Select(f => new
                        {
                            ID = id(f.FullName), Title = Path.GetFileNameWithoutExtension(f.Name), Recorded = f.LastWriteTimeUtc, ExpectedFileLength = f.Length, Deletable = true,
                        }).ToList();
                        write(response, "application/json", JsonSerializer.Serialize(new { total_entries = entries.Count, entries }));
                        break;
                    case "/v1/library/license":
                        write(response, "text/plain", Licensed ? "true" : "false");
                        break;
                    case "/v1/library/details" when file != null:
                        write(response, "application/json", "{}");
                        break;
                    case "/v1/library/delete" when file != null:
                        File.Delete(file);
                        break;
                    default:
                        if (file != null && segments.Length == 2 && segments[0] == segments[1])
                        {
                            response.ContentType = "video/mp4";
                            response.ContentLength64 = new FileInfo(file).Length;
                            if (context.Request.HttpMethod != "HEAD")
                            {
                                using var stream = File.OpenRead(file);
                                await stream.CopyToAsync(response.OutputStream).ConfigureAwait(false);
                            }
                        }
                        else
                        {
                            response.StatusCode = 404;
                        }
                        break;
                }
            }
        }

        static string id(string file) => Convert.ToHexString(Encoding.UTF8.GetBytes(Path.GetFileNameWithoutExtension(file)));

        string recording(string id) => Directory.GetFiles(Folder, "*.mp4").FirstOrDefault(f => Device.id(f) == id);

        static void write(HttpListenerResponse response, string type, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes);
        }
    }
}
