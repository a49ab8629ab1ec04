/*
 * Flags: All is 3, combining Enable (1) and Range (2).
 */
using System;

namespace ZendaNex
{
    [Flags]
    public enum OffPeakSettingsChangeReason : int
    {
        Enable = 1,
        Range = 2,
        All = Enable | Range
    }
}
