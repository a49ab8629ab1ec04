/*
 * Every failure reason includes the Failed bit (for example StorageRequiredNotEnough = 1|16 = 17),
 * so HasFlag(Failed) catches all of them, while Success does not.
 */
using System;

namespace ZendaNex
{
    [Flags]
    public enum DownloadResult
    {
        Failed = 1 << 0,
        Success = 1 << 1,
        StoragePermissionDenied = 1 << 0 | 1 << 2,
        StorageRequiredUnknown = 1 << 0 | 1 << 3,
        StorageRequiredNotEnough = 1 << 0 | 1 << 4,
        FileNotAvailable = 1 << 0 | 1 << 5
    };
}
