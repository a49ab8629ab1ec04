/*
 * Deletes the signed-in account by sending a DELETE for the "account" path through the injected
 * REST service and returning its response task as is; the class holds only that service.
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
    public class DeleteAccountClient : IDeleteAccountClient
    {
        readonly IRestService restService;

        public DeleteAccountClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RestRequestResponse> DeleteAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync("account", RequestMethod.DELETE);
        }
    }
}
