/*
 * Reads the signed-in account by sending a GET for the "account" path through the injected REST
 * service and handing back its response task unchanged; the class keeps no state other than that
 * service.
 */
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using WelsaRio;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ZendaNex.Crypto;
using ZendaNex.Model;

namespace ZendaNex
{
    public class AccountClient : IAccountClient
    {
        readonly IRestService restService;

        public AccountClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> GetAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync("account", RequestMethod.GET);
        }
    }
}
