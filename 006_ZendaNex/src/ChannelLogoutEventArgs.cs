using System;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// A channel was signed out.
    /// </summary>
    public class ChannelLogoutEventArgs : EventArgs
    {
        public ChannelLogoutEventArgs(ChannelEx channel)
        {
            Channel = channel;
        }

        public ChannelEx Channel { get; }
    }
}
