/*
 * Two actions; BrowseFeaturedItem is zero, so an unset value selects it.
 */
namespace ZendaNex
{
    public enum ChannelPostLoginActionType
    {
        BrowseFeaturedItem = 0,
        LoadDeepLink = 1
    }
}
