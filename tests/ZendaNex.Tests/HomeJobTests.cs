using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Home items on the LAN, from a RenraDex Home device (stubs/HomeDevice) that the app
    /// finds by its SSDP search.
    /// </summary>
    [Collection("Phone")]
    public class HomeJobTests
    {
        const string Title = "Garden Party";

        /// <summary>
        /// A home device at a free 127.0.0.1 port holding one recording; no RenraDex Home plan.
        /// </summary>
        static readonly Lazy<HomeDevice.Device> device = new Lazy<HomeDevice.Device>(() =>
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var found = new HomeDevice.Device(url, Path.Combine(Path.GetTempPath(), "zendanex-home-" + Guid.NewGuid().ToString("N")), "Den PC", false);
            File.WriteAllBytes(Path.Combine(found.Folder, Title + ".mp4"), Server.Media.Mp4(Title, 5));
            return found;
        });

        public HomeJobTests() => Phone.Home();

        static string homeTab()
        {
            _ = device.Value;
            Phone.Do("tap libraryButton");
            Phone.Do("tap Home");
            Phone.Do("tap refreshButton");
            return Phone.WaitFor(Title, 30);
        }

        [Fact]
        public void TheHomeTabListsTheRecordingsOfAHomeDeviceOnTheNetwork()
        {
            Assert.Contains("Label \"" + Title + "\"", homeTab());
        }

        [Fact]
        public void PlayingAnUnlicensedHomeRecordingOffersAPlanAndOpensTheUpgradePage()
        {
            homeTab();
            Phone.Do("tap " + Title);
            var dialog = Phone.Do("tap playButton");
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Phone.Do("tap Get a Plan");
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("You need a RenraDex Home plan for that.", dialog);
            Assert.Contains("open " + Phone.On(_ => Host.Services.GetRequiredService<IRenraDexHomeClient>().UpgradeUrl), output.ToString());
        }
    }
}
