/*
 * Bundles where navigation should go: tab, item, sub-item, parameters, query and the
 * authentication mode to use.
 */
using ZendaNex.Model;

namespace ZendaNex
{
    public class AppNavigationArgs
    {
        public CloudItem Tab { get; set; }

        public string Item { get; set; }

        public string SubItem { get; set; }

        public string[] Params { get; set; }

        public string Query { get; set; }

        public AppNavigationAuthMode AuthMode { get; set; }
    }
}
