using System;

namespace ZendaNex
{
    /// <summary>
    /// A cookie web view is about to load Url.
    /// </summary>
    public class CookieNavigationEventArgs : EventArgs
    {
        public CookieNavigationEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
