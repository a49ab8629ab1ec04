/*
 * Holds one process-wide, unsynchronised flag that any code can set or read.
 */
namespace ZendaNex
{
    public static class PollingManager
    {
        public static bool NeedsFullUpdate { get; set; }
    }
}
