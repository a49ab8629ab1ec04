namespace ZendaNex
{
    public sealed class AppOptions
    {
        /// <summary>
        /// The app's own URL scheme, without "://"; callback and close URLs are built on it.
        /// </summary>
        public string UriScheme { get; set; }

        /// <summary>
        /// Apple sign-in page; {0} is the domain prefix, {1} the nonce, {2} the escaped callback URL.
        /// </summary>
        public string AppleSignInUrlFormat { get; set; }

        /// <summary>
        /// REST base URL formats; {0} is the domain prefix.
        /// </summary>
        public string GlobalRestUrlFormat { get; set; }
        public string WebServicesRestUrlFormat { get; set; }
        public string EcommRestUrlFormat { get; set; }

        /// <summary>
        /// Put before every analytics event name; none when not set.
        /// </summary>
        public string EventPrefix { get; set; }

        /// <summary>
        /// Proxy address for web requests; no proxy when not set.
        /// </summary>
        public string Proxy { get; set; }

        public string KochavaAppGUIDDev { get; set; }
        public string KochavaAppGUIDPrd { get; set; }
        public string IterableKeyDev { get; set; }
        public string IterableKeyPrd { get; set; }
    }
}
