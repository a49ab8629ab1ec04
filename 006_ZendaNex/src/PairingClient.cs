/*
 * Runs the two steps of device linking over the recorder API: one call fetches a short code, and a
 * later call sends that code back to get a long linking value. Both return an empty string, never
 * null, when the response is failed, empty or malformed.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class PairingClient : IPairingClient
    {
        readonly IRestService restService;

        public PairingClient(IRestService restService)
        {
            this.restService = restService;
        }

        public async Task<string> GetLinkingCodeAsync()
        {
            var response = await restService.MakeRecorderAPIRestRequestAsync("roku/code/create", RequestMethod.GET).ConfigureAwait(false);
            if (response?.Data != null && response.Success)
            {
                var code = response.Data.SelectToken("code")?.ToString();
                // Only a code of exactly six characters is accepted; a missing, blank or wrongly
                // sized code falls through to the empty result.
                if (!string.IsNullOrWhiteSpace(code) && code.Length == 6)
                {
                    return code;
                }
            }
            return string.Empty;
        }

        public async Task<string> ValidateCodeAsync(string linkingCode)
        {
            var response = await restService.MakeRecorderAPIRestRequestAsync("roku/code/validate/" + linkingCode, RequestMethod.GET).ConfigureAwait(false);
            if (response?.Data != null && response.Success)
            {
                var linkingCookie = response.Data.ToString();
                // The whole Data token is taken as text, and it must be longer than 100 characters
                // to count as a linking value.
                if (!string.IsNullOrWhiteSpace(linkingCookie) && linkingCookie.Length > 100)
                {
                    return linkingCookie;
                }
            }
            return string.Empty;
        }
    }
}
