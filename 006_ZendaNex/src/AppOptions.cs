namespace ZendaNex
{
    /// <summary>
    /// The "App" section of appsettings.json. The REST URL formats take the domain prefix as {0};
    /// Proxy, when set, is the URL of an HTTP proxy every REST call goes through.
    /// </summary>
    public sealed class AppOptions
    {
        /// <summary>
        /// Section name under which these options are looked up.
        /// </summary>
        public const string Section = "App";

        /// <summary>
        /// The app's own URL scheme without "://" (the callers add it), e.g. "myapp".
        /// </summary>
        public string UriScheme { get; set; }

        public string AppleSignInUrlFormat { get; set; }

        public string GlobalRestUrlFormat { get; set; }

        public string WebServicesRestUrlFormat { get; set; }

        public string EcommRestUrlFormat { get; set; }

        /// <summary>
        /// The address the connectivity check sends its HEAD request to; a 2xx answer (204) means
        /// the app is online.
        /// </summary>
        public string ConnectivityCheckUrl { get; set; }

        /// <summary>
        /// Put before every analytics event name.
        /// </summary>
        public string EventPrefix { get; set; }

        public string Proxy { get; set; }

        /// <summary>
        /// The back end's public key (hex, an encoded P-384 point) that channel logins are sealed
        /// to; when empty, AccessInfoEncryptor's own key.
        /// </summary>
        public string AccessInfoPublicKey { get; set; }

        public string KochavaAppGUIDDev { get; set; }

        public string KochavaAppGUIDPrd { get; set; }

        public string IterableKeyDev { get; set; }

        public string IterableKeyPrd { get; set; }
    }
}
