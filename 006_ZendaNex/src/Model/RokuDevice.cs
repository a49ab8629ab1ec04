using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ZendaNex.Model
{
    /// <summary>
    /// A Roku device, driven through its control protocol (HTTP on port 8060): launch or install
    /// a channel app with parameters, press keys, and ask which app is active. Roku has no volume
    /// control of its own.
    /// </summary>
    public class RokuDevice : CastDevice
    {
        const int ControlPort = 8060;

        public RokuDevice(string friendlyName, string id, string ip) : base(friendlyName, id, ip)
        {
        }

        public override CastDeviceType DeviceType => CastDeviceType.Roku;

        public override string DeviceImage => "roku.png";

        public override bool SupportsVolumeControl => false;

        public Task<HttpStatusCode> LaunchAsync(string appID, Dictionary<string, string> parameters, TimeSpan timeout)
        {
            return postAsync("launch/" + Uri.EscapeDataString(appID), parameters, timeout);
        }

        public Task<HttpStatusCode> InstallAsync(string appID, Dictionary<string, string> parameters, TimeSpan timeout)
        {
            return postAsync("install/" + Uri.EscapeDataString(appID), parameters, timeout);
        }

        public Task<HttpStatusCode> PlayPauseAsync(TimeSpan timeout)
        {
            return postAsync("keypress/Play", null, timeout);
        }

        /// <summary>
        /// Null when the device answers without an app element. Network errors reach the caller.
        /// </summary>
        public async Task<RokuActiveApp> GetActiveAppAsync(TimeSpan timeout)
        {
            using (var client = new HttpClient { Timeout = timeout })
            {
                var xml = await client.GetStringAsync(buildUrl("query/active-app", null)).ConfigureAwait(false);
                var app = XDocument.Parse(xml).Descendants("app").FirstOrDefault();
                if (app == null)
                {
                    return null;
                }

                return new RokuActiveApp
                {
                    ID = (string)app.Attribute("id"),
                    Name = app.Value?.Trim()
                };
            }
        }

        private async Task<HttpStatusCode> postAsync(string path, Dictionary<string, string> parameters, TimeSpan timeout)
        {
            using (var client = new HttpClient { Timeout = timeout })
            using (var response = await client.PostAsync(buildUrl(path, parameters), new StringContent(string.Empty)).ConfigureAwait(false))
            {
                return response.StatusCode;
            }
        }

        private string buildUrl(string path, Dictionary<string, string> parameters)
        {
            var url = $"http://{IP}:{ControlPort}/{path}";
            if (parameters != null && parameters.Count > 0)
            {
                url += "?" + string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
            }

            return url;
        }
    }
}
