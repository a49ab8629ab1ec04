// Stand-in for Fetch2's com.ralbevex.fetch2.HttpUrlConnectionDownloader: gets a download's URL
// over HTTP with its request's headers and writes the body into its file, telling its progress.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/HttpUrlConnectionDownloader")]
    public sealed class HttpUrlConnectionDownloader
    {
        private static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        public HttpUrlConnectionDownloader(FileDownloaderType fileDownloaderType) => FileDownloaderType = fileDownloaderType;

        public FileDownloaderType FileDownloaderType { get; }

        /// <summary>
        /// Downloads into the file from its start, calling progress every interval milliseconds
        /// with the speed and time left; throws HttpRequestException when the server does not
        /// answer with the file, OperationCanceledException when the download is stopped.
        /// </summary>
        internal void Execute(Download download, FetchConfiguration configuration, Action progress)
        {
            var token = download.Stopping.Token;
            using var message = new HttpRequestMessage(HttpMethod.Get, download.Url);
            foreach (var header in download.Request.Headers)
            {
                message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            using var response = client.Send(message, HttpCompletionOption.ResponseHeadersRead, token);
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException("HTTP " + (int)response.StatusCode + " " + response.ReasonPhrase, null, response.StatusCode);
            }
            download.Total = response.Content.Headers.ContentLength ?? -1;
            Directory.CreateDirectory(Path.GetDirectoryName(download.File));
            using var input = response.Content.ReadAsStream(token);
            using var output = new FileStream(download.File, FileMode.Create, FileAccess.Write);
            if (configuration.PreAllocateFile && download.Total > 0)
            {
                output.SetLength(download.Total);
            }
            var buffer = new byte[81920];
            var clock = Stopwatch.StartNew();
            var reported = (Time: 0L, Bytes: 0L);
            int read;
            while ((read = input.ReadAsync(buffer, token).AsTask().GetAwaiter().GetResult()) > 0)
            {
                output.Write(buffer, 0, read);
                download.Downloaded += read;
                var elapsed = clock.ElapsedMilliseconds - reported.Time;
                if (elapsed >= configuration.ProgressReportingInterval)
                {
                    download.DownloadedBytesPerSecond = (download.Downloaded - reported.Bytes) * 1000 / Math.Max(elapsed, 1);
                    download.EtaInMilliSeconds = download.Total > 0 && download.DownloadedBytesPerSecond > 0 ? (download.Total - download.Downloaded) * 1000 / download.DownloadedBytesPerSecond : -1;
                    reported = (clock.ElapsedMilliseconds, download.Downloaded);
                    progress();
                }
            }
            download.EtaInMilliSeconds = 0;
        }
    }
}
