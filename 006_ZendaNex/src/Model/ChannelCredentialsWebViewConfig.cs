/*
 * Configures a login web view: start URL, preset cookies and headers, user agent, and three script
 * or expression strings kept as plain text.
 */
using System.Collections.Generic;

namespace ZendaNex.Model
{
    public class ChannelCredentialsWebViewConfig
    {
        public string Url { get; set; }
        public List<CookieDTO> Cookies { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public string UserAgent { get; set; }
        public string DoneExpression { get; set; }
        public string AutoFillJavaScript { get; set; }
        public string PagesJavaScript { get; set; }
    }
}
