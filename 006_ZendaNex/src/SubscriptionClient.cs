using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Resolves subscription action types to absolute web links returned by the recorder API.
    /// </summary>
    public class SubscriptionClient : ISubscriptionClient
    {
        private readonly IRestService restService;

        public SubscriptionClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// Given a <see cref="SubscriptionUrlType"/> where:
        ///     <see cref="SubscriptionUrlType.LearnMore"/> corresponds to an /api/v2/subscription/learnmore url.
        ///     <see cref="SubscriptionUrlType.Upgrade"/> corresponds to an /api/v2/subscription/upgrade url.
        ///     <see cref="SubscriptionUrlType.Purchase"/> corresponds to an /api/v2/subscription/purchase url.
        ///     <see cref="SubscriptionUrlType.Cancel"/> corresponds to an /api/v2/subscription/cancel url.
        ///     <see cref="SubscriptionUrlType.Uncancel"/> corresponds to an /api/v2/subscription/uncancel url.
        ///     <see cref="SubscriptionUrlType.Restart"/> corresponds to an /api/v2/subscription/restart url.
        /// The non-null <see cref="context"/> string parameter when not null, will be used as a path fragment in the request
        /// url that follows the <see cref="SubscriptionUrlType"/> path fragment. It will be encoded with <see cref="Uri.EscapeUriString"/>.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public async Task<string> GetUrlAsync(SubscriptionUrlType type, string context = null)
        {
            try
            {
                // For example, Cancel with context "abc" requests "subscription/cancel/abc"; with
                // null or empty context it requests "subscription/cancel".
                string typeFragment = SubscriptionUrlTypeToPathFragment(type);
                var response = await restService.MakeRecorderAPIRestRequestAsync(
                    $"subscription/{typeFragment}{(!string.IsNullOrEmpty(context) ? $"/{Uri.EscapeUriString(context)}" : string.Empty)}",
                    RequestMethod.GET,
                    null,
                    true,
                    true).ConfigureAwait(false);
                // Every failure path below logs and falls through to return null, so callers only
                // need to check for null.
                if (response == null)
                {
                    Logger.Log("WARNING: SubscriptionClient.GetUrlAsync: The response data is null");
                }
                else if (!response.Success)
                {
                    Logger.Log($"WARNING: SubscriptionClient.GetUrlAsync: The response failed with error '{response.ErrorMessage}'");
                }
                else
                {
                    string url = response.Data?.Value<string>("url");
                    // Only absolute, well-formed URLs are returned; a relative or malformed value
                    // counts as missing.
                    if (url != null && Uri.IsWellFormedUriString(url, UriKind.Absolute))
                    {
                        return url;
                    }
                    Logger.Log($"WARNING: SubscriptionClient.GetUrlAsync: The response url is missing or invalid");
                }
            }
            catch (Exception e)
            {
                Logger.Log($"WARNING: SubscriptionClient.GetUrlAsync: The request failed - {e}");
            }

            return null;
        }

        private string SubscriptionUrlTypeToPathFragment(SubscriptionUrlType type)
        {
            switch (type)
            {
                case SubscriptionUrlType.LearnMore:
                    return "learnmore";
                case SubscriptionUrlType.Upgrade:
                    return "upgrade";
                case SubscriptionUrlType.Purchase:
                    return "purchase";
                case SubscriptionUrlType.Cancel:
                    return "cancel";
                case SubscriptionUrlType.Uncancel:
                    return "uncancel";
                case SubscriptionUrlType.Restart:
                    return "restart";
            }
            // Enum values without a case fall back to the learn-more page rather than throwing.
            return "learnmore";
        }
    }
}
