/*
 * Opens the server-supplied subscription web page of a given type and refreshes the account status
 * when the page reports success. The URL comes from the subscription client. A null or empty URL
 * shows a generic error alert and returns null. Otherwise the web control's own result is returned
 * unchanged, after the refresh when that result is true.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    using Xamarin.Forms;

    public sealed class AccountSubscriptionService : IAccountSubscriptionService
    {
        #region Private Fields
        readonly IAccountService accountService;
        readonly IAlertView alertViewService;
        readonly IDeviceInfo deviceInfoService;
        readonly ISubscriptionClient subscriptionClient;
        #endregion

        #region Constructors
        public AccountSubscriptionService(IAccountService accountService, IAlertView alertViewService, IDeviceInfo deviceInfoService, ISubscriptionClient subscriptionClient)
        {
            this.accountService = accountService;
            this.alertViewService = alertViewService;
            this.deviceInfoService = deviceInfoService;
            this.subscriptionClient = subscriptionClient;
        }
        #endregion

        #region Public Methods
        public async Task<bool?> OpenSubscriptionWebPageAsync(SubscriptionUrlType type)
        {
            var url = await subscriptionClient.GetUrlAsync(type).ConfigureAwait(true);
            if (string.IsNullOrEmpty(url))
            {
                await alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, StringResources.ProcessRequestErrorMessage, StringResources.OkAction).ConfigureAwait(false);
                return null;
            }
            var res = await deviceInfoService.OpenUrlInWebUIControlAsync(url).ConfigureAwait(true);
            // Only an explicit true triggers the refresh; a false or null from the web control
            // returns without touching the account.
            if (res.HasValue && res.Value)
            {
                await accountService.FetchAccountStatusAsync().ConfigureAwait(false);
            }
            return res;
        }
        #endregion
    }
}
