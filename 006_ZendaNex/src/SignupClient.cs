using System.Collections.Generic;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Creates accounts on the recorder API; a created account is signed in, so every answer's
    /// data is the new RestUser. launchUrl is the link the app was opened with, if any.
    /// </summary>
    public class SignupClient : ISignupClient
    {
        const string SignupUrl = "signup";
        const string SignupFacebookUrl = "signup/facebook";
        const string SignupAppleUrl = "signup/apple";

        readonly IRestService restService;

        public SignupClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> SignupWithCredentialsAsync(string name, string email, string password, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("name", name ?? string.Empty),
                new KeyValuePair<string, string>("email", email ?? string.Empty),
                new KeyValuePair<string, string>("password", password ?? string.Empty)
            };
            return post(SignupUrl, formData, iterableUserID, partnerID, variantID, launchUrl);
        }

        public Task<RestRequestResponse> SignupWithFacebookAsync(string id, string token, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("id", id ?? string.Empty),
                new KeyValuePair<string, string>("token", token ?? string.Empty)
            };
            return post(SignupFacebookUrl, formData, iterableUserID, partnerID, variantID, launchUrl);
        }

        public Task<RestRequestResponse> SignupWithAppleAsync(bool isWeb, string code, string nonce, string name, string email, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            var formData = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("is_web", isWeb ? "1" : "0"),
                new KeyValuePair<string, string>("code", code ?? string.Empty),
                new KeyValuePair<string, string>("nonce", nonce ?? string.Empty),
                new KeyValuePair<string, string>("name", name ?? string.Empty),
                new KeyValuePair<string, string>("email", email ?? string.Empty)
            };
            return post(SignupAppleUrl, formData, iterableUserID, partnerID, variantID, launchUrl);
        }

        private Task<RestRequestResponse> post(string url, List<KeyValuePair<string, string>> formData, string iterableUserID, long partnerID, long variantID, string launchUrl)
        {
            LoginClient.addCommonFields(formData, iterableUserID, partnerID, variantID);
            if (!string.IsNullOrEmpty(launchUrl))
            {
                formData.Add(new KeyValuePair<string, string>("launch_url", launchUrl));
            }

            return restService.MakeRecorderAPIRestRequestAsync(url, RequestMethod.POST, restService.GetPostHttpContentFromKVPList(formData), renewTokenIfNeeded: false, retry: false);
        }
    }
}
