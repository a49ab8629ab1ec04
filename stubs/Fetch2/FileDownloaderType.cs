// Stand-in for Fetch2's com.ralbevex.fetch2core.Downloader.FileDownloaderType enum: how the
// downloader gets a file (the values the head and this replacement use).
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2core/Downloader$FileDownloaderType")]
    public enum FileDownloaderType { Sequential, Parallel }
}
