/*
 * Three controller modes; an unset value reads as ChannelLogin, which is zero.
 */
namespace ZendaNex
{
    public enum ChannelProfilesControllerMode
    {
        ChannelLogin = 0,
        ChannelSettings = 1,
        BrokenChannel = 2
    }
}
