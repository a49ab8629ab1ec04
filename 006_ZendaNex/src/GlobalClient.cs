/*
 * Loads the global configuration as a GlobalConfig from the settings service's GBLRestUrl, using
 * the REST service's JSON fetch instead of a recorder API request.
 */
using System;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public class GlobalClient : IGlobalClient
    {
        readonly IRestService restService;
        readonly IRestSettingsService restSettingsService;

        public GlobalClient(IRestService restService, IRestSettingsService restSettingsService)
        {
            this.restService = restService;
            this.restSettingsService = restSettingsService;
        }

        public Task<GlobalConfig> GetConfigAsync()
        {
            // The base URL is joined to "global/config" with no separator, so GBLRestUrl must end
            // in a slash.
            return restService.GetJsonDataAsync<GlobalConfig>(new Uri(restSettingsService.GBLRestUrl + "global/config"), null, false, false, true);
        }
    }
}
