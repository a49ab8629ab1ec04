using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZendaNex.Model
{
    /// <summary>
    /// The channels that share one sign-in state.
    /// </summary>
    public class ChannelGroup : ObservableCollection<ChannelEx>
    {
        public ChannelGroup(ChannelStateManager.ChannelState state, IEnumerable<ChannelEx> channels) : base(channels)
        {
            State = state;
        }

        public ChannelStateManager.ChannelState State { get; }
    }
}
