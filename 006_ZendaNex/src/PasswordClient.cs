/*
 * Starts a password reset by posting the email address as a single multipart form field named
 * "email" to the recorder API's reset path, returning the response task unchanged.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class PasswordClient : IPasswordClient
    {
        const string ResetUrl = "password/reset/request";

        readonly IRestService restService;

        public PasswordClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> ResetRequestAsync(string email)
        {
            var formData = new MultipartFormDataContent()
            {
                { new StringContent(email), "email" }
            };
            return restService.MakeRecorderAPIRestRequestAsync(ResetUrl, RequestMethod.POST, formData);
        }
    }
}
