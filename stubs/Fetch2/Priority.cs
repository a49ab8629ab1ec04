// Stand-in for Fetch2's com.ralbevex.fetch2.Priority enum: a request's priority (the values the
// head and this replacement use).
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Priority")]
    public enum Priority { Low = -1, Normal = 0, High = 1 }
}
