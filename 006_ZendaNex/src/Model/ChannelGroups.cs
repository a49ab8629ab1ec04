using System.Collections.ObjectModel;
using System.Linq;

namespace ZendaNex.Model
{
    /// <summary>
    /// Channel groups by sign-in state. Indexing by state gives that state's group, or an empty
    /// group when it has been removed.
    /// </summary>
    public class ChannelGroups : ObservableCollection<ChannelGroup>
    {
        public ChannelGroup this[ChannelStateManager.ChannelState state]
        {
            get
            {
                return this.FirstOrDefault(g => g.State == state) ?? new ChannelGroup(state, Enumerable.Empty<ChannelEx>());
            }
        }
    }
}
