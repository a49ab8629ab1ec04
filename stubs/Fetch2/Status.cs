// Stand-in for Fetch2's com.ralbevex.fetch2.Status enum: a download's status (the values the head
// and this replacement use).
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Status")]
    public enum Status { Queued = 1, Downloading = 2, Completed = 4, Cancelled = 5, Failed = 6, Removed = 7, Deleted = 8 }
}
