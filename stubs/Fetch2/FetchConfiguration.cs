// Stand-in for Fetch2's com.ralbevex.fetch2.FetchConfiguration: the downloader, how often progress
// is told and whether a file is made at its full length before it is written.
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/FetchConfiguration")]
    public sealed class FetchConfiguration
    {
        public FetchConfiguration(HttpUrlConnectionDownloader downloader, long progressReportingInterval, bool preAllocateFile)
        {
            Downloader = downloader;
            ProgressReportingInterval = progressReportingInterval;
            PreAllocateFile = preAllocateFile;
        }

        public HttpUrlConnectionDownloader Downloader { get; }

        /// <summary>Milliseconds between two progress reports of a download.</summary>
        public long ProgressReportingInterval { get; }

        public bool PreAllocateFile { get; }
    }
}
