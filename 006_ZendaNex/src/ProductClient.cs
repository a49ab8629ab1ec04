/*
 * Queries product listings from the recorder API through IRestService. It covers consumables,
 * subscriptions, a partner- and variant-specific full catalogue, and a typed lookup by pid list.
 */
using ZendaNex.Model;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class ProductClient : IProductClient
    {
        private readonly IRestService restService;

        public ProductClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<RecorderServiceProductCollection> GetConsumablesAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync<RecorderServiceProductCollection>($"product/consumable", RequestMethod.GET, null);
        }

        public Task<RecorderServiceProductCollection> GetSubscriptionsAsync()
        {
            return restService.MakeRecorderAPIRestRequestAsync<RecorderServiceProductCollection>($"product/subscription", RequestMethod.GET, null);
        }

        public Task<RecorderServiceProductCollectionAll> GetAllAsync(long partnerID, long variantID)
        {
            var partner = partnerID.ToString(CultureInfo.InvariantCulture);
            var variant = variantID.ToString(CultureInfo.InvariantCulture);
            // IDs are formatted invariantly into the query string, e.g. partner 5 and variant 2
            // give "product/allnew?partner_id=5&variant_id=2".
            return restService.MakeRecorderAPIRestRequestAsync<RecorderServiceProductCollectionAll>($"product/allnew?partner_id={partner}&variant_id={variant}", RequestMethod.GET, null);
        }

        public Task<RecorderServiceProductCollection> GetAsync(ProductType type, params string[] pids)
        {
            // Pids are joined with ';' into one path segment, e.g. ("a","b") becomes "a;b".
            var ids = string.Join(";", pids);

            // The "D" format writes the enum's numeric value, so a type whose value is 1 yields
            // "product/1/pids/a;b".
            return restService.MakeRecorderAPIRestRequestAsync<RecorderServiceProductCollection>($"product/{type.ToString("D")}/pids/{ids}", RequestMethod.GET, null);
        }
    }
}
