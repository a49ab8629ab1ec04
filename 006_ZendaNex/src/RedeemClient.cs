/*
 * Redeems a partner code and looks up code details through the shared REST service.
 * RedeemCodeAsync posts the partner, variant and code as key-value pairs, plus attribution JSON
 * from the analytics tracker when present. GetRedeemCodeInfoAsync sends a GET with the code in the
 * path and the IDs in the query string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class RedeemClient : IRedeemClient
    {
        private readonly IRestService restService;
        private readonly IAnalyticsEventTracker analyticsEventTrackerService;

        public RedeemClient(IRestService restService, IAnalyticsEventTracker analyticsEventTrackerService)
        {
            this.restService = restService;
            this.analyticsEventTrackerService = analyticsEventTrackerService;
        }

        public async Task<RestRequestResponse> RedeemCodeAsync(long partnerID, long variantID, string code)
        {
            // The numbers use the invariant culture, so partner 1234 is sent as "1234", with no
            // locale-specific digits or group separators.
            var args = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("partner_id", partnerID.ToString(CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("variant_id", variantID.ToString(CultureInfo.InvariantCulture)),
                new KeyValuePair<string, string>("redemption_code", code)
            };

            // Add Branch attribution data if provided
            var branch = analyticsEventTrackerService.GetBranchAttributionDataAsJsonString();
            // A key is added only when the tracker returns a non-empty string, so a null or empty
            // value leaves the key out instead of sending a blank field.
            if (!string.IsNullOrEmpty(branch))
            {
                args.Add(new KeyValuePair<string, string>("branch", branch));
            }

            // Add Kochava attribution data if provided
            var kochava = analyticsEventTrackerService.GetKochavaAttributionDataAsJsonString();
            if (!string.IsNullOrEmpty(kochava))
            {
                args.Add(new KeyValuePair<string, string>("kochava", kochava));
            }

            // The REST service's response is returned unchanged, and this method makes no success
            // check of its own.
            return await restService.MakeRecorderAPIPostRestRequestAsync("redeem", args).ConfigureAwait(false);
        }

        public Task<RestRequestResponse> GetRedeemCodeInfoAsync(long partnerID, long variantID, string code)
        {
            // For partner 7, variant 3 and code "ABC", the request path is
            // redeem/ABC?partner_id=7&variant_id=3.
            return restService.MakeRecorderAPIRestRequestAsync(
                $"redeem/{code}?partner_id={partnerID.ToString(CultureInfo.InvariantCulture)}&variant_id={variantID.ToString(CultureInfo.InvariantCulture)}",
                RequestMethod.GET,
                null,
                true,
                true);
        }
    }
}
