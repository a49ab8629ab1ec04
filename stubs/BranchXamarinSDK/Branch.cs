// Stand-in for the Branch SDK's shared part (BranchXamarinSDK.Branch): the referring data of the
// sessions the platform part completes.
using System.Collections.Generic;

namespace BranchXamarinSDK
{
    public partial class Branch
    {
        private static Branch instance;

        private Dictionary<string, object> firstParams;
        private Dictionary<string, object> lastParams;

        /// <summary>The instance once the platform part has completed a session, else null.</summary>
        public static Branch GetInstance() => instance;

        /// <summary>Called by the platform part with each completed session's data.</summary>
        public static void OnSessionComplete(Dictionary<string, object> data)
        {
            instance ??= new Branch();
            instance.firstParams ??= data;
            instance.lastParams = data;
        }

        public Dictionary<string, object> GetFirstReferringParams() => firstParams;

        public Dictionary<string, object> GetLastReferringParams() => lastParams;

        public BranchUniversalObject GetFirstReferringBranchUniversalObject() => BranchUniversalObject.FromParams(firstParams);

        public BranchUniversalObject GetLastReferringBranchUniversalObject() => BranchUniversalObject.FromParams(lastParams);

        public BranchLinkProperties GetFirstReferringBranchLinkProperties() => BranchLinkProperties.FromParams(firstParams);

        public BranchLinkProperties GetLastReferringBranchLinkProperties() => BranchLinkProperties.FromParams(lastParams);

        internal static bool ClickedLink(Dictionary<string, object> data) =>
            data != null && data.TryGetValue("+clicked_branch_link", out var clicked) && clicked is true;
    }
}
