using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// The back end URLs RestSettingsService builds from the app's embedded appsettings.json and
    /// the saved domain prefix.
    /// </summary>
    public class RestSettingsTests
    {
        static RestSettingsService settings(string prefix)
        {
            var configuration = new ConfigurationBuilder()
                .AddJsonStream(typeof(RestSettingsService).Assembly.GetManifestResourceStream("ZendaNex.appsettings.json"))
                .Build();
            var options = Options.Create(configuration.GetSection(AppOptions.Section).Get<AppOptions>());
            var saved = new Dictionary<string, string> { ["RestService.DomainPrefix"] = prefix };
            var shared = Fake<ISharedSettings>.Of(("GetStringValue", a => saved.GetValueOrDefault((string)a[0])));
            return new RestSettingsService(options, NullLogger<RestService>.Instance, shared, Fake<IAnalyticsEventTracker>.Of());
        }

        [Theory]
        [InlineData(null, false, "http://127.0.0.1:5080/gbl/", "http://127.0.0.1:5080/wsa/", "http://127.0.0.1:5080/ews/")]
        [InlineData("dev-", true, "http://127.0.0.1:5080/dev-gbl/", "http://127.0.0.1:5080/dev-wsa/", "http://127.0.0.1:5080/dev-ews/")]
        [InlineData("qa-", false, "http://127.0.0.1:5080/qa-gbl/", "http://127.0.0.1:5080/qa-wsa/", "http://127.0.0.1:5080/qa-ews/")]
        public void TheDomainPrefixGoesIntoEveryApiUrl(string prefix, bool dev, string gbl, string wsa, string ews)
        {
            var service = settings(prefix);

            Assert.Equal((dev, gbl, wsa, ews), (service.IsOnDevDomainPrefix, service.GBLRestUrl, service.WSARestUrl, service.EWSRestUrl));
        }

        [Fact]
        public void AChannelsCdsUrlIsItsBaseWithTheApiVersion()
        {
            Assert.Equal("http://127.0.0.1:5080/cds/api/v10/", settings(null).BuildCDSUrlFromBase("http://127.0.0.1:5080/cds"));
        }
    }
}
