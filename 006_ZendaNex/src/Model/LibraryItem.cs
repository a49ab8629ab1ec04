using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Security;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// A recording in the library: in the cloud, on a home device (IsHome) or as a file on this
    /// device (IsLocal). A cloud entry links to its home and local copies through HomeItem and
    /// LocalItem; those links, the downloaded images and the local state are not part of the JSON
    /// (the other properties go by their own names).
    /// </summary>
    public class LibraryItem : RecordingItem
    {
        private DateTime? updated;
        private DateTime recorded;
        private DateTime? expires;
        private string downloadUrl;
        private string deleteUrl;
        private string subtitlesUrl;
        private string chaptersUrl;
        private bool hasSubtitles;
        private List<Subtitle> subtitles;
        private bool hasChapters;
        private List<Chapter> chapters;
        private string releaseYear;
        private long expectedFileLength;
        private string deviceID;
        private string deviceName;
        private bool isHome;
        private bool isLocal;
        private bool deletable;
        private bool isRenraDexHome;
        private string renraDexHomeDetailsUrl;
        private string renraDexHomeLicenseUrl;
        private bool isRenraDexHomeLicensedItem;
        private LibraryItemStorage storage;
        private string localFilePath;
        private string hardLinkFileName;
        private string thumbnailLocalPath;
        private double bookmarkTime;
        private DownloadStatus downloadStatus;
        private DownloadProgress downloadProgress;
        private bool isManualDownload;
        private bool isForcedDownload;
        private bool isChecked;
        private byte[] smallThumbnailData;
        private byte[] largeThumbnailData;
        private bool isSmallThumbnailFetched;
        private bool isLargeThumbnailFetched;
        private bool detailsLoaded;
        private LibraryItem homeItem;
        private LibraryItem localItem;

        /// <summary>
        /// When the server last changed the item (UTC).
        /// </summary>
        public DateTime? Updated
        {
            get { return updated; }
            set { SetField(ref updated, value); }
        }

        /// <summary>
        /// When the recording was made.
        /// </summary>
        public DateTime Recorded
        {
            get { return recorded; }
            set { SetField(ref recorded, value); }
        }

        /// <summary>
        /// When the cloud copy expires (UTC); null when it does not.
        /// </summary>
        public DateTime? Expires
        {
            get { return expires; }
            set
            {
                if (SetField(ref expires, value))
                {
                    OnPropertyChanged(nameof(ExpiresLabelVisible));
                    OnPropertyChanged(nameof(CanPlay));
                }
            }
        }

        public string DownloadUrl
        {
            get { return downloadUrl; }
            set { SetField(ref downloadUrl, value); }
        }

        /// <summary>
        /// Where a home device deletes the item.
        /// </summary>
        public string DeleteUrl
        {
            get { return deleteUrl; }
            set { SetField(ref deleteUrl, value); }
        }

        /// <summary>
        /// Where the subtitles are fetched; the language is added as "&lang=".
        /// </summary>
        public string SubtitlesUrl
        {
            get { return subtitlesUrl; }
            set { SetField(ref subtitlesUrl, value); }
        }

        public string ChaptersUrl
        {
            get { return chaptersUrl; }
            set { SetField(ref chaptersUrl, value); }
        }

        public bool HasSubtitles
        {
            get { return hasSubtitles; }
            set { SetField(ref hasSubtitles, value); }
        }

        public List<Subtitle> Subtitles
        {
            get { return subtitles; }
            set { SetField(ref subtitles, value); }
        }

        public bool HasChapters
        {
            get { return hasChapters; }
            set { SetField(ref hasChapters, value); }
        }

        public List<Chapter> Chapters
        {
            get { return chapters; }
            set { SetField(ref chapters, value); }
        }

        public string ReleaseYear
        {
            get { return releaseYear; }
            set { SetField(ref releaseYear, value); }
        }

        /// <summary>
        /// Size of the file in bytes, when known.
        /// </summary>
        public long ExpectedFileLength
        {
            get { return expectedFileLength; }
            set { SetField(ref expectedFileLength, value); }
        }

        /// <summary>
        /// The home device that holds the item.
        /// </summary>
        public string DeviceID
        {
            get { return deviceID; }
            set { SetField(ref deviceID, value); }
        }

        public string DeviceName
        {
            get { return deviceName; }
            set { SetField(ref deviceName, value); }
        }

        /// <summary>
        /// The item lives on a home device on the local network.
        /// </summary>
        public bool IsHome
        {
            get { return isHome; }
            set
            {
                if (SetField(ref isHome, value))
                {
                    OnPropertyChanged(nameof(CanPlay));
                    OnPropertyChanged(nameof(ExpiresLabelVisible));
                }
            }
        }

        /// <summary>
        /// The item is a file on this device.
        /// </summary>
        public bool IsLocal
        {
            get { return isLocal; }
            set
            {
                if (SetField(ref isLocal, value))
                {
                    OnPropertyChanged(nameof(CanPlay));
                    OnPropertyChanged(nameof(ExpiresLabelVisible));
                }
            }
        }

        /// <summary>
        /// The item is on this device or on a home device, so no cloud details are loaded for it.
        /// </summary>
        public bool IsLocalOrHome { get => IsLocal || IsHome; }

        /// <summary>
        /// A home item that its device lets us delete.
        /// </summary>
        public bool Deletable
        {
            get { return deletable; }
            set { SetField(ref deletable, value); }
        }

        /// <summary>
        /// The item comes from a RenraDex home device, which licenses each item.
        /// </summary>
        public bool IsRenraDexHome
        {
            get { return isRenraDexHome; }
            set { SetField(ref isRenraDexHome, value); }
        }

        public string RenraDexHomeDetailsUrl
        {
            get { return renraDexHomeDetailsUrl; }
            set { SetField(ref renraDexHomeDetailsUrl, value); }
        }

        public string RenraDexHomeLicenseUrl
        {
            get { return renraDexHomeLicenseUrl; }
            set { SetField(ref renraDexHomeLicenseUrl, value); }
        }

        /// <summary>
        /// The home device has confirmed the licence of this item.
        /// </summary>
        [JsonIgnore]
        public bool IsRenraDexHomeLicensedItem
        {
            get { return isRenraDexHomeLicensedItem; }
            set { SetField(ref isRenraDexHomeLicensedItem, value); }
        }

        /// <summary>
        /// Where a local file is kept.
        /// </summary>
        [JsonIgnore]
        public LibraryItemStorage Storage
        {
            get { return storage; }
            set { SetField(ref storage, value); }
        }

        [JsonIgnore]
        public string LocalFilePath
        {
            get { return localFilePath; }
            set { SetField(ref localFilePath, value); }
        }

        [JsonIgnore]
        public string HardLinkFileName
        {
            get { return hardLinkFileName; }
            set { SetField(ref hardLinkFileName, value); }
        }

        /// <summary>
        /// The thumbnail file stored beside a local recording.
        /// </summary>
        [JsonIgnore]
        public string ThumbnailLocalPath
        {
            get { return thumbnailLocalPath; }
            set { SetField(ref thumbnailLocalPath, value); }
        }

        /// <summary>
        /// Where playback stopped last, in seconds.
        /// </summary>
        [JsonIgnore]
        public double BookmarkTime
        {
            get { return bookmarkTime; }
            set { SetField(ref bookmarkTime, value); }
        }

        [JsonIgnore]
        public DownloadStatus DownloadStatus
        {
            get { return downloadStatus; }
            set
            {
                if (SetField(ref downloadStatus, value))
                {
                    OnPropertyChanged(nameof(CanPlay));
                }
            }
        }

        /// <summary>
        /// The running download's progress; null when none runs.
        /// </summary>
        [JsonIgnore]
        public DownloadProgress DownloadProgress
        {
            get { return downloadProgress; }
            set { SetField(ref downloadProgress, value); }
        }

        /// <summary>
        /// The user started the download (not an automatic one).
        /// </summary>
        [JsonIgnore]
        public bool IsManualDownload
        {
            get { return isManualDownload; }
            set { SetField(ref isManualDownload, value); }
        }

        /// <summary>
        /// The download goes on over cellular data whatever the setting says.
        /// </summary>
        [JsonIgnore]
        public bool IsForcedDownload
        {
            get { return isForcedDownload; }
            set { SetField(ref isForcedDownload, value); }
        }

        /// <summary>
        /// Ticked in the library's edit mode.
        /// </summary>
        [JsonIgnore]
        public bool Checked
        {
            get { return isChecked; }
            set { SetField(ref isChecked, value); }
        }

        [JsonIgnore]
        public byte[] SmallThumbnailData
        {
            get { return smallThumbnailData; }
            set { SetField(ref smallThumbnailData, value); }
        }

        [JsonIgnore]
        public byte[] LargeThumbnailData
        {
            get { return largeThumbnailData; }
            set { SetField(ref largeThumbnailData, value); }
        }

        [JsonIgnore]
        public bool IsSmallThumbnailFetched
        {
            get { return isSmallThumbnailFetched; }
            set { SetField(ref isSmallThumbnailFetched, value); }
        }

        [JsonIgnore]
        public bool IsLargeThumbnailFetched
        {
            get { return isLargeThumbnailFetched; }
            set { SetField(ref isLargeThumbnailFetched, value); }
        }

        /// <summary>
        /// The details call has filled the item.
        /// </summary>
        [JsonIgnore]
        public bool DetailsLoaded
        {
            get { return detailsLoaded; }
            set { SetField(ref detailsLoaded, value); }
        }

        /// <summary>
        /// The same recording on a home device, when found there.
        /// </summary>
        [JsonIgnore]
        public LibraryItem HomeItem
        {
            get { return homeItem; }
            set
            {
                if (SetField(ref homeItem, value))
                {
                    OnPropertyChanged(nameof(CanPlay));
                }
            }
        }

        /// <summary>
        /// The same recording downloaded to this device, when present.
        /// </summary>
        [JsonIgnore]
        public LibraryItem LocalItem
        {
            get { return localItem; }
            set
            {
                if (SetField(ref localItem, value))
                {
                    OnPropertyChanged(nameof(CanPlay));
                }
            }
        }

        /// <summary>
        /// The expiry line shows for cloud entries that expire.
        /// </summary>
        [JsonIgnore]
        public bool ExpiresLabelVisible => Expires.HasValue && !IsLocal && !IsHome;

        /// <summary>
        /// A local file, a home item, or a cloud entry that has not expired can be played; an
        /// expired cloud entry without a copy cannot.
        /// </summary>
        [JsonIgnore]
        public bool CanPlay
        {
            get
            {
                if (IsLocal || IsHome || LocalItem != null || HomeItem != null)
                {
                    return true;
                }

                return !(Expires.HasValue && Expires.Value <= DateTime.UtcNow);
            }
        }

        /// <summary>
        /// Copies what a details request returns onto this entry.
        /// </summary>
        public void UpdateFromDetails(LibraryItem details)
        {
            if (details == null)
            {
                return;
            }

            UpdateRecordingFromDetails(details);
            Updated = details.Updated ?? Updated;
            if (details.Recorded != default)
            {
                Recorded = details.Recorded;
            }
            Expires = details.Expires;
            DownloadUrl = details.DownloadUrl ?? DownloadUrl;
            SubtitlesUrl = details.SubtitlesUrl ?? SubtitlesUrl;
            ChaptersUrl = details.ChaptersUrl ?? ChaptersUrl;
            HasSubtitles = details.HasSubtitles;
            if (details.Subtitles != null)
            {
                Subtitles = details.Subtitles;
            }
            HasChapters = details.HasChapters;
            if (details.Chapters != null)
            {
                Chapters = details.Chapters;
            }
            ReleaseYear = details.ReleaseYear ?? ReleaseYear;
            if (details.ExpectedFileLength > 0)
            {
                ExpectedFileLength = details.ExpectedFileLength;
            }
        }

        /// <summary>
        /// Tells bound views to load the images again (after the image caches were cleared).
        /// </summary>
        public void RefreshImages()
        {
            OnPropertyChanged(nameof(ThumbnailUrl));
            OnPropertyChanged(nameof(SmallThumbnailUri));
            OnPropertyChanged(nameof(LargeThumbnailUri));
        }

        /// <summary>
        /// Tells bound views to recount the days left, which change with the clock.
        /// </summary>
        public void RefreshExpiresDate()
        {
            OnPropertyChanged(nameof(Expires));
            OnPropertyChanged(nameof(ExpiresLabelVisible));
            OnPropertyChanged(nameof(CanPlay));
        }

        /// <summary>
        /// The chapters as the players read them: &lt;chapters&gt; holding one
        /// &lt;chapter type="video|advertisement"&gt;start seconds&lt;/chapter&gt; each. Null when the item
        /// has no chapters.
        /// </summary>
        public string BuildChaptersData()
        {
            if (Chapters == null || !Chapters.Any())
            {
                return null;
            }

            var builder = new StringBuilder("<chapters>");
            foreach (var chapter in Chapters)
            {
                var type = chapter.Type == ChapterType.Video ? "video" : "advertisement";
                builder.Append("<chapter type=\"").Append(SecurityElement.Escape(type)).Append("\">")
                    .Append(chapter.StartTime.ToString(CultureInfo.InvariantCulture))
                    .Append("</chapter>");
            }

            return builder.Append("</chapters>").ToString();
        }
    }
}
