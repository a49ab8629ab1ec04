/*
 * Reads e-commerce product data through IRestService. One product is fetched by pid with a GET,
 * and a list of pids is sent in a single form POST.
 */
using ZendaNex.Model;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class EcommClient : IEcommClient
    {
        private readonly IRestService restService;

        public EcommClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RecorderServiceProduct> GetAsync(string pid)
        {
            return restService.MakeEcommAPIRestRequestAsync<RecorderServiceProduct>($"product/pid/{pid}", RequestMethod.GET, null);
        }

        public Task<RecorderServiceProductCollection> GetAsync(List<string> pids)
        {
            // An empty list returns an empty collection without any request. A null list throws
            // from Any().
            if (!pids.Any())
            {
                return Task.FromResult(new RecorderServiceProductCollection());
            }

            // Each pid becomes its own repeated "pids[]" form field, e.g. ["a","b"] is sent as
            // pids[]=a and pids[]=b.
            var postBody = pids.Select(x => new KeyValuePair<string, string>("pids[]", x)).ToList();

            return restService.MakeEcommAPIPostRestRequestAsync<RecorderServiceProductCollection>("product/pids", postBody);
        }
    }
}
