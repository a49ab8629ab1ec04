/*
 * Browse modes None, Anonymous and Credentials; an unset value reads as None.
 */
namespace ZendaNex
{
    public enum ChannelRootBrowseMode
    {
        None = 0,
        Anonymous = 1,
        Credentials = 2
    }
}
