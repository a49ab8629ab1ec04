using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;
using ZendaNex.Model;
using ZendaNex.ViewModel;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The offline branch: with the network lost, the app offers only the recordings on
    /// the device until Android reports the network back.
    /// </summary>
    [Collection("Phone")]
    public class OfflineTests
    {
        public OfflineTests() => Phone.Home();

        static Cloud cloud => (Cloud)App.Instance.BindingContext;

        [Fact]
        public void OfflineOnlyTheDevicesRecordingsOpenUntilTheNetworkIsBack()
        {
            Phone.Do("tap accountButton");
            try
            {
                Phone.On(_ => { Host.Services.GetRequiredService<IConnectivityService>().RaiseConnectivityChanged(false); return 0; });
                Assert.Contains("Cannot Connect to the Web", Phone.WaitFor("Cannot Connect to the Web"));
                Phone.Do("tap recordingsLabel");
                Assert.Contains("Cannot Connect to the Web", Phone.Do("tap queueButton"));
                Phone.Do("back");
                Assert.Contains("Cannot Connect to the Web", Phone.Do("tap Cloud"));
                Assert.Equal((CloudItem.Library, LibraryViewMode.Device), Phone.On(_ => (cloud.SelectedItem, cloud.Library.SelectedView)));

                Phone.Do("broadcast android.net.conn.CONNECTIVITY_CHANGE");
                for (var i = 0; i < 50 && Phone.On(_ => cloud.CurrentNetworkStatus) == NetworkStatus.NotReachable; i++)
                    Thread.Sleep(100);
                Phone.Home();
                Assert.Contains("[queue] Queue", Phone.Do("tap queueButton"));
            }
            finally
            {
                Phone.On(_ => { Host.Services.GetRequiredService<IConnectivityService>().RaiseConnectivityChanged(true); return 0; });
                Phone.On(_ => cloud.MediaContent.TaskQueue.WaitAllAsync()).Wait(); // the refresh that going back online starts
            }
        }

        /// <summary>
        /// The app coming back to the front (Home, then its icon) probes the address of its setting
        /// App:ConnectivityCheckUrl: where nothing answers, it is offline (the popup); the popup's Refresh
        /// brings it back once the probe answers 204 again.
        /// </summary>
        [Fact]
        public void BackInFrontTheAppIsOfflineWhileTheProbeOfItsSettingGoesUnanswered()
        {
            var options = Phone.On(_ => Host.Services.GetRequiredService<IOptions<AppOptions>>().Value);
            var probe = options.ConnectivityCheckUrl;
            Phone.Do("tap accountButton");
            try
            {
                options.ConnectivityCheckUrl = "http://127.0.0.1:1/generate_204"; // nothing listens there
                Phone.Do("home");
                Phone.Do("launch");
                Assert.Contains("Cannot Connect to the Web", Phone.WaitFor("Cannot Connect to the Web"));

                options.ConnectivityCheckUrl = probe;
                Phone.Do("tap refreshButton");
                for (var i = 0; i < 50 && Phone.On(_ => cloud.CurrentNetworkStatus) == NetworkStatus.NotReachable; i++)
                    Thread.Sleep(100);
                Assert.Contains("[queue] Queue", Phone.Do("tap queueButton"));
            }
            finally
            {
                Phone.Do("launch");
                options.ConnectivityCheckUrl = probe;
                Phone.On(_ => { Host.Services.GetRequiredService<IConnectivityService>().RaiseConnectivityChanged(true); return 0; });
                Phone.On(_ => cloud.MediaContent.TaskQueue.WaitAllAsync()).Wait();
            }
        }
    }
}
