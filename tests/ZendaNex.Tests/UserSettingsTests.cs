using System.Collections.Generic;
using Xunit;
using ZendaNex.Model;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Settings kept by UserStoreService: the defaults, and the cellular ones read back
    /// after they are set (video quality is set by the library's settings test).
    /// </summary>
    public class UserSettingsTests
    {
        readonly Dictionary<string, string> shared = new Dictionary<string, string>();
        readonly Dictionary<string, string> platform = new Dictionary<string, string>();
        readonly UserStoreService store;

        public UserSettingsTests()
        {
            var sharedSettings = Fake<ISharedSettings>.Of(
                ("GetStringValue", a => shared.GetValueOrDefault((string)a[0])),
                ("SetStringValue", a => shared[(string)a[0]] = (string)a[1]));
            var platformStore = Fake<IUserStorePlatformService>.Of(
                ("GetServiceSetting", a => platform.GetValueOrDefault(a[1] + "/" + a[2])),
                ("SetServiceSetting", a => platform[a[1] + "/" + a[2]] = (string)a[3]));
            store = new UserStoreService(platformStore, Fake<IAnalyticsEventTracker>.Of(), Fake<IDeviceInfo>.Of(), sharedSettings);
        }

        [Fact]
        public void QualityIsHdCellularDownloadsOffAndAutoDownloadOnUntilChanged()
        {
            Assert.Equal((VideoQuality.HD, false, true), (store.GetVideoQuality(), store.HasCellularAccess(), store.GetAutoDownload()));

            store.SetCellularAccess(true);
            store.SetAutoDownload(false);

            Assert.Equal((true, false), (store.HasCellularAccess(), store.GetAutoDownload()));
        }
    }
}
