/*
 * Whether a web-view login is absent, optional or required; None is zero.
 */
namespace ZendaNex.Model
{
    public enum ChannelLoginWebViewMode
    {
        None = 0,
        Optional,
        Required
    }
}
