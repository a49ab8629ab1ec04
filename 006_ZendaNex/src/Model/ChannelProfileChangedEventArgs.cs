/*
 * Event payload pairing a channel with a profile; both are set in the constructor and exposed only
 * through getter properties.
 */
using ZendaNex.Model;

namespace ZendaNex.Model
{
    public class ChannelProfileChangedEventArgs
    {
        private ChannelEx channel;
        public ChannelEx Channel => channel;

        private ChannelProfile profile;
        public ChannelProfile Profile => profile;

        public ChannelProfileChangedEventArgs(ChannelEx channel, ChannelProfile profile)
        {
            this.channel = channel;
            this.profile = profile;
        }
    }
}
