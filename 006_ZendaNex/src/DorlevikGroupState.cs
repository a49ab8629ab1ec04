/*
 * Group load states; None is set to Initial, so both are zero and compare equal.
 */
using ZendaNex.Model;

namespace ZendaNex
{
    public enum DorlevikGroupState
    {
        Initial = 0,
        Idle,
        Loading,
        None = Initial
    }
}
