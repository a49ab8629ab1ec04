// Stand-in for Fetch2's com.ralbevex.fetch2.Download: a request as Fetch downloads it, with its
// status, error and progress; the listeners read it through the binding's IDownload.
using System.Threading;
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Download")]
    public sealed class Download
    {
        public Download(Request request) => Request = request;

        public Request Request { get; }

        public int Id => Request.Id;

        public string Url => Request.Url;

        public string File => Request.File;

        public Extras Extras => Request.Extras;

        public Status Status { get; set; } = Status.Queued;

        public Error Error { get; set; } = Error.None;

        public long Downloaded { get; set; }

        /// <summary>The file's length as the server tells it; -1 while unknown.</summary>
        public long Total { get; set; } = -1;

        /// <summary>Percent downloaded; -1 while the total is unknown.</summary>
        public int Progress => Total > 0 ? (int)(Downloaded * 100 / Total) : -1;

        public long EtaInMilliSeconds { get; set; } = -1;

        public long DownloadedBytesPerSecond { get; set; }

        /// <summary>Cancelled when the download is deleted or removed, which stops its transfer.</summary>
        internal CancellationTokenSource Stopping { get; } = new CancellationTokenSource();

        /// <summary>Set while no transfer writes the file.</summary>
        internal ManualResetEventSlim Idle { get; } = new ManualResetEventSlim(true);

        /// <summary>Stops the download and waits until its file is let go.</summary>
        internal void Stop()
        {
            Stopping.Cancel();
            Idle.Wait();
        }
    }
}
