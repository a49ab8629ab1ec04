// Stand-in for BranchXamarinSDK.BranchLinkProperties: where and how a Branch link was shared.
using System.Collections.Generic;

namespace BranchXamarinSDK
{
    public partial class BranchLinkProperties
    {
        public string channel { get; set; }
        public string feature { get; set; }
        public string campaign { get; set; }

        /// <summary>Built from a session's data when the session came from a link, else null.</summary>
        internal static BranchLinkProperties FromParams(Dictionary<string, object> data)
        {
            if (!Branch.ClickedLink(data))
                return null;
            return new BranchLinkProperties
            {
                channel = data.TryGetValue("~channel", out var c) ? c?.ToString() : null,
                feature = data.TryGetValue("~feature", out var f) ? f?.ToString() : null,
                campaign = data.TryGetValue("~campaign", out var k) ? k?.ToString() : null,
            };
        }
    }
}
