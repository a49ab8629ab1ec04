using System;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A channel sign-in finished; Success tells whether it worked.
    /// </summary>
    public class ChannelLoginEventArgs : EventArgs
    {
        public ChannelLoginEventArgs(ChannelEx channel, bool success)
        {
            Channel = channel;
            Success = success;
        }

        public ChannelEx Channel { get; }

        public bool Success { get; }
    }
}
