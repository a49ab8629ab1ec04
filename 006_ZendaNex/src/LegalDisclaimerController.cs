/*
 * Decides whether the caller may go on, after two checks in order. First it looks up the current
 * mark: if either of the two flags checked is set, it shows an error alert and refuses. Then, if
 * the user has not yet accepted the legal disclaimer, it shows the disclaimer popup once and
 * stores the acceptance, so later calls skip the popup.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FF = FFImageLoading;
using ZendaNex;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;

using Xamarin.Forms;

namespace ZendaNex
{
    public static class LegalDisclaimerController
    {
        static readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        static readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        static readonly IMarkService markService = Host.Services.GetRequiredService<IMarkService>();
        static readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();

        public static async Task<bool> OptionallyShowLegalDisclaimerAsync()
        {
            var mark = await markService.GetMarkAsync().ConfigureAwait(true);
            // Either flag blocks straight away, so a marked user never reaches the disclaimer.
            if (mark.HasFlag(Mark.Hulu) || mark.HasFlag(Mark.Netflix))
            {
                await alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, StringResources.MarkedErrorMessage, StringResources.OkAction, null).ConfigureAwait(false);
                return false;
            }

            if (!userStoreService.GetIsLegalDisclaimerAccepted())
            {
                analyticsEventTrackerService.LogCustomEvent("Queue_Legal_Disclaimer_Shown");

                var result = await MessagingCenterManager.ShowPopupAsync(new LegalDisclaimer() { BindingContext = Application.Current.BindingContext }).ConfigureAwait(false);

                analyticsEventTrackerService.LogCustomEvent("Queue_Legal_Disclaimer_Closed", new Dictionary<string, object>() { { "Result", result } });

                // A declined popup stores nothing, so the disclaimer is shown again on the next
                // call.
                if (!result)
                    return false;

                // This is stored only after acceptance, so from then on the method returns true
                // without showing the popup.
                userStoreService.SetIsLegalDisclaimerAccepted(true);
            }

            return true;
        }

    }
}
