using System;

namespace ZendaNex
{
    /// <summary>
    /// A cookie web view finished loading Url.
    /// </summary>
    public class CookieNavigatedEventArgs : EventArgs
    {
        public CookieNavigatedEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
