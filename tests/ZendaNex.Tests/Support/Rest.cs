using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using ZendaNex.Droid;

namespace ZendaNex.Tests
{
    /// <summary>The app's RestService (on 007's NativeHttpClientHandler) pointed at the back end stand-in.</summary>
    public static class Rest
    {
        public static RestService Service(string baseUrl = null)
        {
            baseUrl ??= BackEnd.Url;
            var settings = Fake<IRestSettingsService>.Of(
                ("get_GBLRestUrl", _ => baseUrl + "gbl/"),
                ("get_WSARestUrl", _ => baseUrl + "wsa/"),
                ("get_EWSRestUrl", _ => baseUrl + "ews/"));
            var userStore = Fake<IUserStoreService>.Of(("GetUniqueDeviceID", _ => "test-device"));
            return new RestService(NullLogger<RestService>.Instance, settings, userStore, new NativeHttpClientHandler(null), new ServiceCollection().BuildServiceProvider());
        }

        public static string Cds => BackEnd.Url + "cds/api/v10/";

        public static string NewEmail() => Guid.NewGuid().ToString("N") + "@example.com";
    }
}
