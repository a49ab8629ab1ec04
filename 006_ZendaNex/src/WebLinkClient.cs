using System.Globalization;
using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Looks up a web page the server names by number (terms, help, offers...); the answer's
    /// data holds its "url".
    /// </summary>
    public class WebLinkClient : IWebLinkClient
    {
        readonly IRestService restService;

        public WebLinkClient(IRestService restService)
        {
            this.restService = restService;
        }

        /// <summary>
        /// Null when the server has no such link.
        /// </summary>
        public async Task<string> GetUrlAsync(long id)
        {
            var response = await restService.MakeRecorderAPIRestRequestAsync("weblink/" + id.ToString(CultureInfo.InvariantCulture), RequestMethod.GET, null).ConfigureAwait(false);
            if (response == null || !response.Success)
            {
                return null;
            }

            return response.Data?.Value<string>("url");
        }
    }
}
