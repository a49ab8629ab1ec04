using System;

namespace ZendaNex.Model
{
    /// <summary>
    /// Progress of one download as the downloader reports it. Lengths count bytes, durations
    /// milliseconds; ExpectedDuration is -1 when it cannot be estimated yet. Percent runs from 0
    /// to 1.
    /// </summary>
    public class DownloadProgress : NotifyPropertyChanged
    {
        private double percent;
        private DownloadStatus status;
        private long downloadedLength;
        private long totalLength;
        private long downloadedDuration;
        private long expectedDuration;

        public string Id { get; set; }

        public string Url { get; set; }

        public string Title { get; set; }

        public string LocalFilePath { get; set; }

        public bool IsHome { get; set; }

        public DownloadStatus Status
        {
            get { return status; }
            set { SetField(ref status, value); }
        }

        public long TotalLength
        {
            get { return totalLength; }
            set { SetField(ref totalLength, value); }
        }

        public long DownloadedLength
        {
            get { return downloadedLength; }
            set { SetField(ref downloadedLength, value); }
        }

        public long DownloadedDuration
        {
            get { return downloadedDuration; }
            set { SetField(ref downloadedDuration, value); }
        }

        public long ExpectedDuration
        {
            get { return expectedDuration; }
            set { SetField(ref expectedDuration, value); }
        }

        public double Percent
        {
            get { return percent; }
            set { SetField(ref percent, value); }
        }

        /// <summary>
        /// When progress was last reported; DateTime.MinValue until the first report.
        /// </summary>
        public DateTime LastTimeProgress { get; set; }

        /// <summary>
        /// The failure is retried by the downloader, so it is not final.
        /// </summary>
        public bool WillRetryOnError { get; set; }

        /// <summary>
        /// The file arrived but failed the app's own check (for example unreadable metadata).
        /// </summary>
        public bool IsCustomError { get; set; }
    }
}
