// Stand-in for Fetch2's com.ralbevex.fetch2.FetchConfiguration.Builder: the configuration's
// setters the head calls, with Fetch's defaults for the rest.
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/FetchConfiguration$Builder")]
    public sealed class FetchConfigurationBuilder
    {
        private HttpUrlConnectionDownloader downloader = new HttpUrlConnectionDownloader(FileDownloaderType.Sequential);
        private long progressReportingInterval = 2000;
        private bool preAllocateFile = true;

        /// <summary>Takes the app's context, which nothing here needs.</summary>
        public FetchConfigurationBuilder(object context)
        {
        }

        public FetchConfigurationBuilder SetHttpDownloader(HttpUrlConnectionDownloader value)
        {
            downloader = value;
            return this;
        }

        public FetchConfigurationBuilder SetProgressReportingInterval(long value)
        {
            progressReportingInterval = value;
            return this;
        }

        public FetchConfigurationBuilder PreAllocateFileOnCreation(bool value)
        {
            preAllocateFile = value;
            return this;
        }

        public FetchConfiguration Build() => new FetchConfiguration(downloader, progressReportingInterval, preAllocateFile);
    }
}
