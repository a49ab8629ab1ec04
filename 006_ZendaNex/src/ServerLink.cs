/*
 * Opens server-requested links in the app's web view. The constructor subscribes to the REST
 * service's server-action event, and Dispose unsubscribes. For "link" actions, the handler reads
 * the url, waits for an optional delay, opens the page on the main thread, and refreshes the
 * account status if the open call returns true.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// This class listens for ServerActionRequestedAsync events and handles opening the requested link
    /// in the in-app browser.
    /// </summary>
    public sealed class ServerLink : IDisposable
    {
        private readonly IRestService restService;
        private readonly IDeviceInfo deviceInfoService;
        private readonly IAccountService accountService;

        public ServerLink(IRestService restService, IDeviceInfo deviceInfoService, IAccountService accountService)
        {
            this.restService = restService;
            this.deviceInfoService = deviceInfoService;
            this.accountService = accountService;
            restService.ServerActionRequestedAsync += RestService_ServerActionRequestedAsync;
        }

        public void Dispose()
        {
            restService.ServerActionRequestedAsync -= RestService_ServerActionRequestedAsync;
        }

        private async Task RestService_ServerActionRequestedAsync(object sender, ServerActionRequestedEventArgs e)
        {
            if (e.Type == "link")
            {
                string url = e.Data["url"].Value<string>();
                // The delay is optional and given in milliseconds, as Task.Delay expects, so 2000
                // waits two seconds. A missing field or a JSON null skips the wait.
                int? delay = e.Data["delay"]?.Value<int?>();
                if (delay != null)
                {
                    await Task.Delay(delay.Value).ConfigureAwait(false);
                }
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    // ConfigureAwait(true) keeps the continuation on the main-thread context. Only
                    // a true result triggers the account refresh; false or null leaves the status
                    // unchanged.
                    bool? result = await deviceInfoService.OpenUrlInWebUIControlAsync(url).ConfigureAwait(true);
                    if (result is bool b && b)
                    {
                        await accountService.FetchAccountStatusAsync().ConfigureAwait(false);
                    }
                }).ConfigureAwait(false);
            }
        }
    }
}
