/*
 * Fetches a partner's app configuration from the recorder API store as a StoreValue record, whose
 * Value holds the configuration as a JSON string that is deserialized a second time.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Shape of one stored entry; only Value is read here.
    /// </summary>
    public class StoreValue
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long Version { get; set; }
        public string Value { get; set; }
        public DateTime Updated { get; set; }
        public DateTime Created { get; set; }
    }

    public class PartnerStoreClient : IPartnerStoreClient
    {
        readonly IRestService restService;

        public PartnerStoreClient(IRestService restService)
        {
            this.restService = restService;
        }

        public async Task<PartnerConfig> GetConfigAsync(long partnerID, long variantID)
        {
            // Partner 12 and variant 3 give the key "store/partner/12/AppConfig.3".
            var respose = await restService.MakeRecorderAPIRestRequestAsync<StoreValue>("store/partner/" + partnerID + "/AppConfig." + variantID, RequestMethod.GET).ConfigureAwait(false);
            if (respose != null)
            {
                var json = respose.Value;
                // A null response or an empty Value gives null; malformed JSON in Value makes
                // DeserializeObject throw.
                if (!string.IsNullOrEmpty(json))
                {
                    var config = JsonConvert.DeserializeObject<PartnerConfig>(json);
                    return config;
                }
            }
            return null;
        }
    }
}
