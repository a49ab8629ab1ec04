/*
 * Ends the server session by sending a POST with no body to the "logout" path through the injected
 * REST service, returning the raw response task for the caller to check.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using WelsaRio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZendaNex.Crypto;
using ZendaNex.Model;

namespace ZendaNex
{
    public class LogoutClient : ILogoutClient
    {
        readonly IRestService restService;

        public LogoutClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> LogoutAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync("logout", RequestMethod.POST);
        }
    }
}
