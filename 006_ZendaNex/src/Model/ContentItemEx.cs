using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// A content item as the app keeps it in the content tree: the server's fields plus its place
    /// in the tree (Parent, Children, Channel), its record state (InQueue, IsRecording,
    /// IsRecorded) and the image URLs built from the content server it came from. Only the server's
    /// fields are JSON.
    /// </summary>
    public class ContentItemEx : ContentItemDetails, IContentItem
    {
        /// <summary>
        /// Joins the folder names of a browse path, as the server writes it ("Channel | Show | Season").
        /// </summary>
        public const string BrowsePathSeparator = " | ";

        protected ObservableCollection<IContentItem> children;
        private IContentItem parent;
        private bool isUpdated;
        private string cdsUrl;
        private ChannelEx channel;
        private bool inQueue;
        private bool isRecording;
        private bool isRecorded;
        private bool expired;
        private bool isTopShow;
        private bool isFromSearch;
        private bool isDeepLink;
        private bool isDorlevikItem;
        private int index;
        private int tvIndex;
        private int mvIndex;
        private double imageRatio;
        private double thumbnailWidth;

        /// <summary>
        /// The channel the item was browsed from; falls back to the parent's channel.
        /// </summary>
        [JsonIgnore]
        public ChannelEx Channel
        {
            get { return channel ?? (this as ChannelEx) ?? (Parent as ContentItemEx)?.Channel; }
            set
            {
                if (SetField(ref channel, value))
                {
                    OnPropertyChanged(nameof(CDSUrl));
                    OnPropertyChanged(nameof(ChannelThumbnailUrl));
                    OnPropertyChanged(nameof(ChannelUberLogoUrl));
                }
            }
        }

        /// <summary>
        /// The item waits in the record queue.
        /// </summary>
        [JsonIgnore]
        public bool InQueue
        {
            get { return inQueue; }
            set { SetField(ref inQueue, value); }
        }

        /// <summary>
        /// The item is being recorded now.
        /// </summary>
        [JsonIgnore]
        public bool IsRecording
        {
            get { return isRecording; }
            set { SetField(ref isRecording, value); }
        }

        /// <summary>
        /// The item is in the library.
        /// </summary>
        [JsonIgnore]
        public bool IsRecorded
        {
            get { return isRecorded; }
            set { SetField(ref isRecorded, value); }
        }

        /// <summary>
        /// The item's ID came from a session that has ended and must be renewed before use.
        /// </summary>
        [JsonIgnore]
        public bool Expired
        {
            get { return expired; }
            set { SetField(ref expired, value); }
        }

        [JsonIgnore]
        public bool IsTopShow
        {
            get { return isTopShow; }
            set { SetField(ref isTopShow, value); }
        }

        /// <summary>
        /// The item is (or holds) a search result rather than a browsed folder.
        /// </summary>
        [JsonIgnore]
        public bool IsFromSearch
        {
            get { return isFromSearch; }
            set { SetField(ref isFromSearch, value); }
        }

        /// <summary>
        /// The item was opened from a deep link.
        /// </summary>
        [JsonIgnore]
        public bool IsDeepLink
        {
            get { return isDeepLink; }
            set { SetField(ref isDeepLink, value); }
        }

        /// <summary>
        /// The item was loaded into the combined channels view.
        /// </summary>
        [JsonIgnore]
        public bool IsDorlevikItem
        {
            get { return isDorlevikItem; }
            set { SetField(ref isDorlevikItem, value); }
        }

        /// <summary>
        /// Position among its siblings.
        /// </summary>
        [JsonIgnore]
        public int Index
        {
            get { return index; }
            set { SetField(ref index, value); }
        }

        /// <summary>
        /// Position among the series siblings.
        /// </summary>
        [JsonIgnore]
        public int TvIndex
        {
            get { return tvIndex; }
            set { SetField(ref tvIndex, value); }
        }

        /// <summary>
        /// Position among the siblings that are not series.
        /// </summary>
        [JsonIgnore]
        public int MvIndex
        {
            get { return mvIndex; }
            set { SetField(ref mvIndex, value); }
        }

        /// <summary>
        /// Width / height of the siblings' thumbnails.
        /// </summary>
        [JsonIgnore]
        public double ImageRatio
        {
            get { return imageRatio; }
            set { SetField(ref imageRatio, value); }
        }

        [JsonIgnore]
        public double ThumbnailWidth
        {
            get { return thumbnailWidth; }
            set { SetField(ref thumbnailWidth, value); }
        }

        [JsonIgnore]
        public IContentItem Parent
        {
            get { return parent; }
            set { SetField(ref parent, value); }
        }

        /// <summary>
        /// Items of a newly assigned collection that have no parent yet get this item as parent,
        /// so they find their channel and content server through it.
        /// </summary>
        [JsonIgnore]
        public virtual ObservableCollection<IContentItem> Children
        {
            get { return children; }
            set
            {
                _ = SetField(ref children, value, () =>
                {
                    if (children != null)
                    {
                        foreach (var item in children)
                        {
                            if (item != null && item.Parent == null)
                                item.Parent = this;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// The content server the item came from: the one set on it (channels get theirs when
        /// loaded), else its channel's, else its parent's.
        /// </summary>
        [JsonIgnore]
        public virtual string CDSUrl
        {
            get
            {
                if (cdsUrl != null)
                    return cdsUrl;

                var ch = channel != null && !ReferenceEquals(channel, this) ? channel : null;
                return ch?.CDSUrl ?? Parent?.CDSUrl;
            }
            set { SetField(ref cdsUrl, value); }
        }

        [JsonIgnore]
        public virtual bool IsRoot => false;

        [JsonIgnore]
        public virtual bool IsChannel => false;

        [JsonIgnore]
        public virtual bool IsDorlevikRoot => false;

        [JsonIgnore]
        public bool IsFolder => Type == ContentType.Folder;

        /// <summary>
        /// The details (series, season, episode, browse path) have been loaded into the item.
        /// </summary>
        [JsonIgnore]
        public bool IsUpdated
        {
            get { return isUpdated; }
            set { SetField(ref isUpdated, value); }
        }

        /// <summary>
        /// The channel the item belongs to: the first segment of its browse path, or the channel's
        /// name when it has none.
        /// </summary>
        [JsonIgnore]
        public string ProviderName => ItemHelper.GetProviderName(BrowsePath) ?? Channel?.Name;

        [JsonIgnore]
        public string SmallThumbnailUrl
        {
            get
            {
                if (string.IsNullOrEmpty(CDSUrl))
                    return null;

                return !string.IsNullOrEmpty(SmallImageID)
                    ? ImageClient.GetSmallImageUrl(CDSUrl, SmallImageID)
                    : ContentImageClient.GetSmallImageUrl(CDSUrl, ID);
            }
        }

        [JsonIgnore]
        public string LargeThumbnailUrl
        {
            get
            {
                if (string.IsNullOrEmpty(CDSUrl))
                    return null;

                return !string.IsNullOrEmpty(LargeImageID)
                    ? ImageClient.GetLargeImageUrl(CDSUrl, LargeImageID)
                    : ContentImageClient.GetLargeImageUrl(CDSUrl, ID);
            }
        }

        [JsonIgnore]
        public string LargeThumbnailMastheadUrl => string.IsNullOrEmpty(CDSUrl) ? null : ContentImageClient.GetMediumMastheadUrl(CDSUrl, ID);

        [JsonIgnore]
        public string ChannelThumbnailUrl
        {
            get
            {
                var ch = Channel;
                return string.IsNullOrEmpty(ch?.CDSUrl) ? null : ContentImageClient.GetLogoImageUrl(ch.CDSUrl, ch.ID);
            }
        }

        [JsonIgnore]
        public string ChannelUberLogoUrl
        {
            get
            {
                var ch = Channel;
                return string.IsNullOrEmpty(ch?.CDSUrl) ? null : ContentImageClient.GetUberLogoImageUrl(ch.CDSUrl, ch.ID);
            }
        }

        /// <summary>
        /// The trail from the channel down to this item (the item last); the root is not part of
        /// it.
        /// </summary>
        [JsonIgnore]
        public List<IContentItem> Breadcrumbs
        {
            get
            {
                var crumbs = GetParents();
                crumbs.Add(this);
                return crumbs;
            }
        }

        /// <summary>
        /// The ancestors from the channel down to the direct parent; the root is left out.
        /// </summary>
        public List<IContentItem> GetParents()
        {
            var parents = new List<IContentItem>();
            for (var p = Parent; p != null && !p.IsRoot; p = p.Parent)
            {
                parents.Insert(0, p);
            }

            return parents;
        }

        /// <summary>
        /// The names of the ancestors joined by BrowsePathSeparator; includeChannel false leaves
        /// the channel out.
        /// </summary>
        public string BuildBrowsePath(bool includeChannel = true)
        {
            var names = GetParents()
                .Where(p => includeChannel || !p.IsChannel)
                .Select(p => p.Name);
            return string.Join(BrowsePathSeparator, names);
        }

        /// <summary>
        /// The names along Breadcrumbs (this item's own name last) joined by BrowsePathSeparator.
        /// </summary>
        public string GetBrowsePathByBreadcrumbs()
        {
            return string.Join(BrowsePathSeparator, Breadcrumbs.Select(b => b.Name));
        }

        /// <summary>
        /// Copies what a details request returns onto this item and marks it updated.
        /// </summary>
        public void UpdateFromDetails(ContentItemEx details)
        {
            if (details == null)
                return;

            Description = details.Description ?? Description;
            if (details.Duration > 0)
                Duration = details.Duration;
            if (details.AirDate != default)
                AirDate = details.AirDate;
            Series = details.Series;
            Season = details.Season;
            Episode = details.Episode;
            ReleaseYear = details.ReleaseYear ?? ReleaseYear;
            ContentRating = details.ContentRating ?? ContentRating;
            ProviderID = details.ProviderID ?? ProviderID;
            BrowsePath = details.BrowsePath ?? BrowsePath;
            EstimatedDuration = details.EstimatedDuration;
            WatchNowUrl = details.WatchNowUrl ?? WatchNowUrl;
            ContentID = details.ContentID ?? ContentID;
            MediaType = details.MediaType ?? MediaType;
            IsUpdated = true;
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Tells bound images to load again (the item's ID, and so its image URLs, changed).
        /// </summary>
        public void RaiseThumbnailsChanged()
        {
            OnPropertyChanged(nameof(SmallThumbnailUrl));
            OnPropertyChanged(nameof(LargeThumbnailUrl));
            OnPropertyChanged(nameof(LargeThumbnailMastheadUrl));
        }

        private static IImageClient ImageClient => Host.Services.GetRequiredService<IImageClient>();

        private static IContentImageClient ContentImageClient => Host.Services.GetRequiredService<IContentImageClient>();
    }
}
