using System.Collections.Generic;
using System.Linq;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// Sorts channels by sign-in state: Active (signed in and accepted), Broken (sign-in details
    /// stored but not accepted, so browsing fails until the user signs in again) and Inactive
    /// (not signed in).
    /// </summary>
    public static class ChannelStateManager
    {
        public enum ChannelState
        {
            Active = 0,
            Inactive,
            Broken
        }

        public static ChannelState GetChannelState(ChannelEx channel)
        {
            if (IsBrokenChannel(channel))
            {
                return ChannelState.Broken;
            }

            return channel?.LoginInfo?.ValidationSuccessful == true ? ChannelState.Active : ChannelState.Inactive;
        }

        public static bool IsBrokenChannel(ChannelEx channel)
        {
            var loginInfo = channel?.LoginInfo;
            if (loginInfo == null || loginInfo.ValidationSuccessful)
            {
                return false;
            }

            return channel.HasCredentials || loginInfo.RequiresValidation;
        }

        /// <summary>
        /// One group per state, in the order Active, Inactive, Broken; a group may be empty.
        /// </summary>
        public static ChannelGroups GroupChannels(IEnumerable<ChannelEx> channels)
        {
            var groups = new ChannelGroups();
            foreach (var state in new[] { ChannelState.Active, ChannelState.Inactive, ChannelState.Broken })
            {
                groups.Add(new ChannelGroup(state, channels.Where(c => GetChannelState(c) == state)));
            }

            return groups;
        }
    }
}
