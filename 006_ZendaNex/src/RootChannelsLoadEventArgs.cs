using System;
using System.Collections.Generic;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The channel list finished loading; Channels is null when it failed.
    /// </summary>
    public class RootChannelsLoadEventArgs : EventArgs
    {
        public RootChannelsLoadEventArgs(IEnumerable<ChannelEx> channels)
        {
            Channels = channels;
        }

        public IEnumerable<ChannelEx> Channels { get; }
    }
}
