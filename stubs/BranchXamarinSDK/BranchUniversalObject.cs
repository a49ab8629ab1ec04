// Stand-in for BranchXamarinSDK.BranchUniversalObject: the content a Branch link was made for.
using System.Collections.Generic;

namespace BranchXamarinSDK
{
    public partial class BranchUniversalObject
    {
        public string canonicalIdentifier { get; set; }
        public string title { get; set; }

        /// <summary>Built from a session's data when the session came from a link, else null.</summary>
        internal static BranchUniversalObject FromParams(Dictionary<string, object> data)
        {
            if (!Branch.ClickedLink(data))
                return null;
            return new BranchUniversalObject
            {
                canonicalIdentifier = data.TryGetValue("$canonical_identifier", out var id) ? id?.ToString() : null,
                title = data.TryGetValue("$og_title", out var t) ? t?.ToString() : null,
            };
        }
    }
}
