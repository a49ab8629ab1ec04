using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using ZendaNex.Droid;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The app's RestService (on 007's NativeHttpClientHandler) pointed at the back end stand-in.
    /// </summary>
    public static class Rest
    {
        public static RestService Service(string baseUrl = null, System.Net.Http.HttpMessageHandler handler = null)
        {
            baseUrl ??= BackEnd.Url;
            var settings = Fake<IRestSettingsService>.Of(
                ("get_GBLRestUrl", _ => baseUrl + "gbl/"),
                ("get_WSARestUrl", _ => baseUrl + "wsa/"),
                ("get_EWSRestUrl", _ => baseUrl + "ews/"));
            var userStore = Fake<IUserStoreService>.Of(("GetUniqueDeviceID", _ => "test-device"));
            return new RestService(NullLogger<RestService>.Instance, settings, userStore, handler == null ? new NativeHttpClientHandler(null) : Fake<INativeHttpClientHandler>.Of(("GetInstance", _ => handler)), new ServiceCollection().BuildServiceProvider());
        }

        public static string Cds => BackEnd.Url + "cds/api/v10/";

        public static string NewEmail() => Guid.NewGuid().ToString("N") + "@example.com";
    }

    /// <summary>A back end that answers every request with the same body.</summary>
    public sealed class Answer : System.Net.Http.HttpMessageHandler
    {
        readonly string body;

        public Answer(string body)
        {
            this.body = body;
        }

        protected override System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendAsync(System.Net.Http.HttpRequestMessage request, System.Threading.CancellationToken cancellationToken) =>
            System.Threading.Tasks.Task.FromResult(new System.Net.Http.HttpResponseMessage { Content = new System.Net.Http.StringContent(body) });
    }
}
