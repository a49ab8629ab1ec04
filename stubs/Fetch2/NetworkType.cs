// Stand-in for Fetch2's com.ralbevex.fetch2.NetworkType enum: the networks a request may use (the
// values the head and this replacement use).
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/NetworkType")]
    public enum NetworkType { All = 0, AllWithoutCellular = 3 }
}
