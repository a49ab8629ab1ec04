using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Options;

namespace ZendaNex
{
    public class DeviceInfoUrlHandler : IDeviceInfoUrlHandler
    {
        const string SchemelessCloseUrl = "://closewebview";

        readonly IDeviceInfo deviceInfoService;
        readonly string closeUrl;

        public DeviceInfoUrlHandler(IDeviceInfo deviceInfoService, IOptions<AppOptions> appOptions)
        {
            this.deviceInfoService = deviceInfoService;
            closeUrl = appOptions.Value.UriScheme + SchemelessCloseUrl;
        }

        public string WebUIControlCloseUrl => closeUrl;

        [SuppressMessage("Globalization", "CA1307:Specify StringComparison for clarity", Justification = "maintain binary copatiblity")]
        public bool HandleWebUIControlUrl(string url)
        {
            // Prefix match, so query strings after the close URL still match.
            if (url?.StartsWith(closeUrl, StringComparison.Ordinal) == true)
            {
                bool? result = null;

                // The res query value sets the close result; absent or not a boolean leaves it
                // null.
                if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
                {
                    var queryParams = StringTools.UrlQueryStringToDictionary(uri.Query);
                    if (queryParams != null)
                    {
                        queryParams.TryGetValue("res", out var resultValue);
                        if (!string.IsNullOrEmpty(resultValue))
                        {
                            if (bool.TryParse(resultValue, out var b))
                                result = b;
                        }
                    }
                }

                deviceInfoService?.CloseWebUIControl(result);
                // Returns true for any close URL, whether or not its result parsed.
                return true;
            }

            return false;
        }
    }
}
