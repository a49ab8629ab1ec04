using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// What a recording in the queue and in the library share: identity, titles and where it was
    /// found. IsUpdated is false until the details (series, season, episode, provider) have been
    /// loaded into the item. JSON names are the property names.
    /// </summary>
    public class RecordingItem : NotifyPropertyChanged, IItem
    {
        private string id;
        private string title;
        private string series;
        private string season;
        private string episode;
        private string providerID;
        private string browsePath;
        private string description;
        private long duration;
        private string airDate;
        private int quality;
        private string thumbnailUrl;
        private bool isUpdated;
        private byte[] smallThumbnailDataExtendPillarbox;

        public string ID
        {
            get { return id; }
            set { SetField(ref id, value); }
        }

        public string Title
        {
            get { return title; }
            set
            {
                if (SetField(ref title, value))
                {
                    OnPropertyChanged(nameof(FullTitle));
                }
            }
        }

        public string Series
        {
            get { return series; }
            set
            {
                if (SetField(ref series, value))
                {
                    OnPropertyChanged(nameof(FullTitle));
                }
            }
        }

        public string Season
        {
            get { return season; }
            set { SetField(ref season, value); }
        }

        public string Episode
        {
            get { return episode; }
            set { SetField(ref episode, value); }
        }

        public string ProviderID
        {
            get { return providerID; }
            set { SetField(ref providerID, value); }
        }

        /// <summary>
        /// The channel the recording came from: the first segment of BrowsePath.
        /// </summary>
        [JsonIgnore]
        public string ProviderName => ItemHelper.GetProviderName(BrowsePath);

        /// <summary>
        /// The path of folders the recording was found under, joined by
        /// ContentItemEx.BrowsePathSeparator.
        /// </summary>
        public string BrowsePath
        {
            get { return browsePath; }
            set
            {
                if (SetField(ref browsePath, value))
                {
                    OnPropertyChanged(nameof(BrowsePathUI));
                    OnPropertyChanged(nameof(ProviderName));
                }
            }
        }

        public string Description
        {
            get { return description; }
            set { SetField(ref description, value); }
        }

        /// <summary>
        /// Length in milliseconds, as the server gives it and LocalLibrary reads it from the file.
        /// </summary>
        public long Duration
        {
            get { return duration; }
            set { SetField(ref duration, value); }
        }

        public string AirDate
        {
            get { return airDate; }
            set { SetField(ref airDate, value); }
        }

        /// <summary>
        /// The recorded quality as the number of its VideoQuality member (SD 0, HD 1, FHD 2).
        /// </summary>
        public int Quality
        {
            get { return quality; }
            set { SetField(ref quality, value); }
        }

        /// <summary>
        /// The item's image: a URL ending in "/" is the base that "small" and "large" are resolved
        /// against; any other URL (a home device's file) is the image itself.
        /// </summary>
        public string ThumbnailUrl
        {
            get { return thumbnailUrl; }
            set
            {
                if (SetField(ref thumbnailUrl, value))
                {
                    OnPropertyChanged(nameof(SmallThumbnailUri));
                    OnPropertyChanged(nameof(LargeThumbnailUri));
                }
            }
        }

        /// <summary>
        /// The small thumbnail widened with pillarbox bars to the list's aspect ratio, once made.
        /// </summary>
        [JsonIgnore]
        public byte[] SmallThumbnailDataExtendPillarbox
        {
            get { return smallThumbnailDataExtendPillarbox; }
            set { SetField(ref smallThumbnailDataExtendPillarbox, value); }
        }

        [JsonIgnore]
        public string SmallThumbnailUri => getThumbnailUri("small");

        [JsonIgnore]
        public string LargeThumbnailUri => getThumbnailUri("large");

        /// <summary>
        /// "Series: Title" when the recording belongs to a series named differently from it,
        /// otherwise the title.
        /// </summary>
        [JsonIgnore]
        public string FullTitle
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Series) && !string.Equals(Series, Title, StringComparison.Ordinal))
                {
                    return string.Format(CultureInfo.CurrentCulture, StringResources.NotificationFullTitleFormat, Series, Title);
                }

                return Title;
            }
        }

        /// <summary>
        /// BrowsePath as shown to the user, with the separator the screens use.
        /// </summary>
        [JsonIgnore]
        public string BrowsePathUI => BrowsePath?.Replace(ContentItemEx.BrowsePathSeparator, StringResources.BrowsePathSeparator);

        [JsonIgnore]
        public bool IsUpdated
        {
            get { return isUpdated; }
            set { SetField(ref isUpdated, value); }
        }

        /// <summary>
        /// Copies the detail fields that a details request returns and marks the item updated.
        /// </summary>
        protected void UpdateRecordingFromDetails(RecordingItem details)
        {
            Title = details.Title ?? Title;
            Series = details.Series;
            Season = details.Season;
            Episode = details.Episode;
            ProviderID = details.ProviderID ?? ProviderID;
            BrowsePath = details.BrowsePath ?? BrowsePath;
            Description = details.Description ?? Description;
            if (details.Duration > 0)
            {
                Duration = details.Duration;
            }
            AirDate = details.AirDate ?? AirDate;
            Quality = details.Quality;
            ThumbnailUrl = details.ThumbnailUrl ?? ThumbnailUrl;
            IsUpdated = true;
        }

        private string getThumbnailUri(string size)
        {
            if (string.IsNullOrWhiteSpace(ThumbnailUrl) || !Uri.TryCreate(ThumbnailUrl, UriKind.Absolute, out Uri baseUri))
            {
                return null;
            }

            if (!ThumbnailUrl.EndsWith("/", StringComparison.Ordinal))
            {
                return ThumbnailUrl;
            }

            return new Uri(baseUri, size).ToString();
        }
    }
}
