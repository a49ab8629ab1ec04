// Stand-in for Fetch2's com.ralbevex.fetch2.Error enum: why a download or a call failed (the values
// the head and this replacement use).
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Error")]
    public enum Error { Unknown = -1, None = 0, RequestWithIdAlreadyExist = 13, RequestNotSuccessful = 16, DownloadNotFound = 19 }
}
