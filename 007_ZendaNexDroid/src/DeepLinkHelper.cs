namespace ZendaNex.Droid
{
    /// <summary>
    /// The links the app answers to: its own URL schemes, and the Branch link domains (live and
    /// test, each with its alternate host) whose links carry a deep-link path.
    /// </summary>
    public static class DeepLinkHelper
    {
        public const string DataSchemeZendaNexApp = "zendanex";
        public const string DataSchemaPELTAREL = "peltarel";

        public const string BranchBaseURLApp = "https";
        public const string BranchBaseURLHost = "zendanex.app.link";
        public const string BranchBaseURLAltHost = "zendanex-alternate.app.link";
        public const string BranchBaseURLTestHost = "zendanex.test-app.link";
        public const string BranchBaseURLTestAltHost = "zendanex-alternate.test-app.link";

        public static bool IsAppScheme(string scheme)
        {
            return scheme == DataSchemeZendaNexApp || scheme == DataSchemaPELTAREL;
        }

        public static bool IsBranchHost(string host)
        {
            return host == BranchBaseURLHost || host == BranchBaseURLAltHost || host == BranchBaseURLTestHost || host == BranchBaseURLTestAltHost;
        }
    }
}
