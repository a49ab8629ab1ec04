using System;

namespace ZendaNex
{
    /// <summary>
    /// Playing or recording an item failed on the content server.
    /// </summary>
    public class MediaPlaybackException : Exception
    {
        public MediaPlaybackException(string message) : base(message)
        {
        }
    }
}
