/*
 * Channel lifecycle states, with Initial first at zero and Errored last.
 */
namespace ZendaNex
{
    public enum DorlevikChannelState
    {
        Initial,
        LoggingIn,
        Idle,
        Loading,
        Errored
    }
}
