using System;

namespace ZendaNex
{
    /// <summary>
    /// The content server needs the channel's sign-in renewed before it can play or record.
    /// </summary>
    public class MediaPlaybackProviderLoginUpdateException : Exception
    {
        public MediaPlaybackProviderLoginUpdateException(string message) : base(message)
        {
        }

        /// <summary>
        /// The title of the alert that tells the user; empty shows the generic warning title.
        /// </summary>
        public string Title { get; set; }
    }
}
