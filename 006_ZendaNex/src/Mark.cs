/*
 * None is 1, not 0, so it combines with the other flags like any other bit.
 */
using System;

namespace ZendaNex
{
    [Flags]
    public enum Mark : int
    {
        None = 1,
        Hulu = 2,
        Netflix = 4
    }
}
