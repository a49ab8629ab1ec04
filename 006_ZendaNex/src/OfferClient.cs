/*
 * Declares SpecialOfferConfig, the shape of a special offer: a title, text and its product set.
 * OfferClient fetches one offer by numeric ID from the recorder API.
 */
using ZendaNex.Model;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class SpecialOfferConfig
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public RecorderServiceProductCollectionAll Products { get; set; }
    }

    public class OfferClient : IOfferClient
    {
        private readonly IRestService restService;

        public OfferClient(IRestService restService)
        {
            this.restService = restService;
        }

        public Task<SpecialOfferConfig> GetAsync(long offerID)
        {
            // Invariant formatting keeps the ID the same under any current culture, e.g. 42
            // becomes "offer/42".
            return restService.MakeRecorderAPIRestRequestAsync<SpecialOfferConfig>($"offer/{offerID.ToString(CultureInfo.InvariantCulture)}", RequestMethod.GET, null);
        }
    }
}
