using System;

namespace ZendaNex
{
    /// <summary>
    /// The REST domain prefix (which back end the app talks to) changed.
    /// </summary>
    public class RestDomainPrefixChangedEventArgs : EventArgs
    {
        public string NewDomainPrefix { get; set; }
    }
}
