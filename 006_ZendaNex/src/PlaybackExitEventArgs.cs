using System;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The player closed; Video is the item it played, with the bookmark where playback stopped
    /// (null when nothing played).
    /// </summary>
    public class PlaybackExitEventArgs : EventArgs
    {
        public PlaybackExitEventArgs(LibraryItem video)
        {
            Video = video;
        }

        public LibraryItem Video { get; }
    }
}
