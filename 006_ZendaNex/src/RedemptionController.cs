/*
 * Redeems a partner code in up to two server calls. An info request decides the path. When it
 * returns a URL, a web UI runs the whole redemption and its result is passed back. Otherwise the
 * user may be asked to confirm, and then a redeem request is made. Server-supplied texts are used
 * in the alerts, with string resources as fallbacks. The result has three states: true on success,
 * false only from a declined web flow, and null on cancel or error, where errors have already been
 * shown to the user as alerts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using ZendaNex.Model;

using Xamarin.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace ZendaNex
{
    internal sealed class RedemptionController
    {
        static readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        static readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        static readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        static readonly IRedeemClient redeemClient = Host.Services.GetRequiredService<IRedeemClient>();

        /// <summary>
        /// Null means the user cancelled or an error was already shown, so callers should not show
        /// another alert.
        /// </summary>
        public static async Task<bool?> RedeemCodeAsync(long partnerID, long variantID, string code)
        {
            try
            {
                RestRequestResponse res = await redeemClient.GetRedeemCodeInfoAsync(partnerID, variantID, code).ConfigureAwait(true);

                // A null or failed info response becomes a plain Exception, which the general
                // catch shows under the generic redeem error title.
                if (res == null)
                {
                    throw new Exception(StringResources.ErrorOccuredMessage);
                }
                else if (!res.Success)
                {
                    throw new Exception(res.ErrorMessageClean);
                }

                // Check if web
                string url = res.Data["Url"]?.ToString();
                // Only the non-web branch assigns this, and the web branch always returns, so it
                // is always set before it is read.
                bool autoconfirm;
                // On the web path the second redeem request is never made here, and the web UI's
                // nullable result is returned as it stands.
                if (!string.IsNullOrEmpty(url))
                {
                    Logger.Log("INFO: {0}.{1}: starting web based redemption process to {2}", nameof(RedemptionController), nameof(RedeemCodeAsync), url);

                    // Web
                    var webResult = await deviceInfoService.OpenUrlInWebUIControlAsync(url).ConfigureAwait(true);

                    Logger.Log("INFO: {0}.{1}: web based redemption process returned {2}", nameof(RedemptionController), nameof(RedeemCodeAsync), (webResult.HasValue ? webResult.Value.ToString(CultureInfo.InvariantCulture) : "<null>"));

                    // Settings and account status are refreshed only when the web flow reports
                    // true, not when it reports false or null.
                    if (webResult.HasValue && webResult.Value)
                    {
                        await updateSettingsAndAccountAsync(res).ConfigureAwait(false);
                    }

                    // Return result (null means user cancled and we should
                    // return null up the chain)
                    return webResult;
                }
                else
                {
                    // A missing or null AutoConfirm counts as false, so the confirmation alert is
                    // shown.
                    bool? confirmraw = res.Data["AutoConfirm"]?.ToObject<bool?>();
                    autoconfirm = confirmraw.HasValue && confirmraw.Value;
                }

                // Confirm
                if (!autoconfirm)
                {

                    // Each text is taken from the info response and falls back to a string
                    // resource when it is missing or empty.
                    string title = res.Data["Title"]?.ToString();
                    if (string.IsNullOrEmpty(title)) title = StringResources.RedeemTile;

                    string message = res.Data["Summary"]?.ToString();
                    if (string.IsNullOrEmpty(message)) message = StringResources.RedeemConfirmMessage;

                    string okButton = res.Data["Continue"]?.ToString();
                    if (string.IsNullOrEmpty(okButton)) okButton = StringResources.RedeemAction;

                    string cancelButton = res.Data["Cancel"]?.ToString();
                    if (string.IsNullOrEmpty(cancelButton)) cancelButton = StringResources.CancelAction;

                    // Cancelling makes this false, which skips the redeem call and ends with null.
                    autoconfirm = await alertViewService.ShowAlertAsync(title, message, okButton, cancelButton).ConfigureAwait(true);
                }

                // Redeem
                if (autoconfirm)
                {
                    // The info response is replaced here, so every later Data lookup reads the
                    // redeem response.
                    res = await redeemClient.RedeemCodeAsync(partnerID, variantID, code).ConfigureAwait(true);

                    if (res == null)
                    {
                        throw new Exception(StringResources.ErrorOccuredMessage);
                    }
                    else if (!res.Success)
                    {
                        // Unlike the plain Exception above, this carries the server's error title
                        // to the first catch.
                        throw new RedemptionException(res.ErrorTitle, res.ErrorMessageClean);
                    }
                    // This is logged only after a successful redeem, so Result is always true
                    // here.
                    analyticsEventTrackerService.LogCustomEvent("Redemption_Redeem_Code_Completed", new Dictionary<string, object>() { { "Partner_ID", partnerID }, { "Variant_ID", variantID }, { "Code", code }, { "Result", res.Success } });

                    // Any failure inside is logged and swallowed, so a completed redemption still
                    // returns true.
                    await updateSettingsAndAccountAsync(res).ConfigureAwait(true);

                    // AutoAcknowledge set to true skips the success alert entirely.
                    bool? autoack = res.Data["AutoAcknowledge"]?.ToObject<bool?>();
                    if (!(autoack.HasValue && autoack.Value))
                    {
                        // The keys are the same as in the confirmation, but they are read from the
                        // redeem response and fall back to success-specific texts.
                        string title = res.Data["Title"]?.ToString();
                        if (string.IsNullOrEmpty(title)) title = StringResources.RedeemSuccessTitle;

                        string message = res.Data["Summary"]?.ToString();
                        if (string.IsNullOrEmpty(message)) message = StringResources.RedeemSuccessMessage;

                        string okButton = res.Data["Continue"]?.ToString();
                        if (string.IsNullOrEmpty(okButton)) okButton = StringResources.OkAction;

                        await alertViewService.ShowAlertAsync(title, message, okButton).ConfigureAwait(false);
                    }

                    return true;
                }
            }
            catch (RedemptionException e)
            {
                var title = e.Title;
                // The server may send no title, for example on a failed redeem response without
                // ErrorTitle, so the generic error title is used.
                if (string.IsNullOrEmpty(title))
                    title = StringResources.RedeemErrorTile;

                await alertViewService.ShowAlertAsync(title, e.Message, StringResources.OkAction).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                await alertViewService.ShowAlertAsync(StringResources.RedeemErrorTile, e.Message, StringResources.OkAction).ConfigureAwait(false);
            }

            // Reached after either catch, or when the user declines the confirmation alert.
            return null;
        }

        /// <summary>
        /// Resolves the account service at call time rather than holding it in a static field.
        /// Settings from the response are applied before the status fetch.
        /// </summary>
        static async Task updateSettingsAndAccountAsync(RestRequestResponse res)
        {
            try
            {
                var accountService = Host.Services.GetRequiredService<IAccountService>();
                accountService.UpdateSettingsFromServerResponse(res);
                await accountService.FetchAccountStatusAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Log("ERROR: {0}.{1}: Failed to fetch account status after successful redemption - {2}", nameof(RedemptionController), nameof(updateSettingsAndAccountAsync), e);
            }
        }

        /// <summary>
        /// Keeps the server's title apart from Message, so the error alert can show both.
        /// </summary>
        public sealed class RedemptionException : Exception
        {
            public RedemptionException(string title, string summary) : base(summary)
            {
                Title = title;
            }
            public RedemptionException() : base()
            {
            }

            public RedemptionException(string message) : base(message)
            {
            }

            public RedemptionException(string message, Exception innerException) : base(message, innerException)
            {
            }

            public string Title { get; set; }
        }
    }
}
