using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Signs in to the recorder API. Every answer's data is the signed-in RestUser. The form
    /// field names must match what the server reads.
    /// </summary>
    public class LoginClient : ILoginClient
    {
        const string LoginUrl = "login";
        const string LoginTokenUrl = "login/token";
        const string LoginFacebookUrl = "login/facebook";
        const string LoginAppleUrl = "login/apple";

        readonly IRestService restService;

        public LoginClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> LoginWithCredentialsAsync(string username, string password, string iterableUserID, long partnerID, long variantID)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("username", username ?? string.Empty),
                new KeyValuePair<string, string>("password", password ?? string.Empty)
            };
            addCommonFields(formData, iterableUserID, partnerID, variantID);
            return post(LoginUrl, formData);
        }

        public Task<RestRequestResponse> LoginWithFacebookAsync(string id, string token, string iterableUserID, long partnerID, long variantID)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("id", id ?? string.Empty),
                new KeyValuePair<string, string>("token", token ?? string.Empty)
            };
            addCommonFields(formData, iterableUserID, partnerID, variantID);
            return post(LoginFacebookUrl, formData);
        }

        public Task<RestRequestResponse> LoginWithAppleAsync(bool isWeb, string code, string nonce, string name, string email, string iterableUserID, long partnerID, long variantID)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("is_web", isWeb ? "1" : "0"),
                new KeyValuePair<string, string>("code", code ?? string.Empty),
                new KeyValuePair<string, string>("nonce", nonce ?? string.Empty),
                new KeyValuePair<string, string>("name", name ?? string.Empty),
                new KeyValuePair<string, string>("email", email ?? string.Empty)
            };
            addCommonFields(formData, iterableUserID, partnerID, variantID);
            return post(LoginAppleUrl, formData);
        }

        /// <summary>
        /// token is the long-lived auth token; no renewal is tried first, since this call is the
        /// renewal.
        /// </summary>
        public Task<RestRequestResponse> LoginWithTokenAsync(string token, string iterableUserID)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("token", token ?? string.Empty)
            };
            if (!string.IsNullOrEmpty(iterableUserID))
            {
                formData.Add(new KeyValuePair<string, string>("iterable_user_id", iterableUserID));
            }

            return restService.MakeRecorderAPIRestRequestAsync(LoginTokenUrl, RequestMethod.POST, restService.GetPostHttpContentFromKVPList(formData), renewTokenIfNeeded: false, retry: false);
        }

        private Task<RestRequestResponse> post(string url, List<KeyValuePair<string, string>> formData)
        {
            return restService.MakeRecorderAPIRestRequestAsync(url, RequestMethod.POST, restService.GetPostHttpContentFromKVPList(formData), renewTokenIfNeeded: false, retry: false);
        }

        /// <summary>
        /// Partner and variant go as numbers; an empty Iterable user ID is left out.
        /// </summary>
        internal static void addCommonFields(List<KeyValuePair<string, string>> formData, string iterableUserID, long partnerID, long variantID)
        {
            if (!string.IsNullOrEmpty(iterableUserID))
            {
                formData.Add(new KeyValuePair<string, string>("iterable_user_id", iterableUserID));
            }

            formData.Add(new KeyValuePair<string, string>("partner_id", partnerID.ToString(CultureInfo.InvariantCulture)));
            formData.Add(new KeyValuePair<string, string>("variant_id", variantID.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
