/*
 * Shows server-requested dialogs as popups. The constructor subscribes to the REST service's
 * server-action event, and Dispose removes that handler. Actions of type "dialog" are converted to
 * a dialog model and passed to ShowAsync, which callers can also use directly or through Show with
 * raw JSON. ShowAsync prepares the view model in two stages and opens the popup only if both
 * succeed.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ZendaNex.Model;
using ZendaNex.ViewModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// This class listens for RestService.ServerActionRequestedAsync events and handles showing
    /// server dialogs.
    /// </summary>
    public sealed class ServerDialog : IDisposable
    {
        private readonly ILogger logger;
        private readonly IRestService restService;

        public ServerDialog(ILogger<ServerDialog> logger, IRestService restService)
        {
            this.logger = logger;
            this.restService = restService;
            restService.ServerActionRequestedAsync += RestService_ServerActionRequestedAsync;
        }

        public void Dispose()
        {
            restService.ServerActionRequestedAsync -= RestService_ServerActionRequestedAsync;
        }

        private async Task RestService_ServerActionRequestedAsync(object sender, ServerActionRequestedEventArgs e)
        {
            if (e.Type == "dialog")
            {
                RestServiceServerDialog rssd = e.Data.ToObject<RestServiceServerDialog>();
                await ShowAsync(rssd).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Because this is async void, callers cannot await it or catch its exceptions; it
        /// deserializes the JSON and hands the result to ShowAsync.
        /// </summary>
        public async void Show(string json)
        {
            await ShowAsync(JsonConvert.DeserializeObject<RestServiceServerDialog>(json)).ConfigureAwait(false);
        }

        public async Task ShowAsync(RestServiceServerDialog rssd)
        {
            logger.LogInformation("ShowAsync: Showing server dialog");
            using (var sdvm = new ServerDialogViewModel(rssd))
            {
                // InitAsync runs on the main thread, while BackgroundInitAsync resumes on whatever
                // context the previous await left. The view model is disposed when the using block
                // ends, after the popup call returns.
                await Device.InvokeOnMainThreadAsync(new Func<Task>(sdvm.InitAsync)).ConfigureAwait(false);
                if (sdvm.Initialized)
                {
                    await sdvm.BackgroundInitAsync().ConfigureAwait(false);
                    if (sdvm.BackgroundInitialized)
                    {
                        await Device.InvokeOnMainThreadAsync(() => MessagingCenterManager.ShowPopupAsync(new ServerDialogPopup { BindingContext = sdvm })).ConfigureAwait(false);
                    }
                }
            }
        }
    }
}
