/*
 * Gathers the results of a login web view: visited URLs, cookies, and two string-to-string maps,
 * Fields and Extra.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ChannelCredentialsWebViewData
    {
        public List<string> NavigatedUrls { get; set; }
        public List<CookieDTO> Cookies { get; set; }
        public Dictionary<string, string> Fields { get; set; }
        public Dictionary<string, string> Extra { get; set; }
    }
}
