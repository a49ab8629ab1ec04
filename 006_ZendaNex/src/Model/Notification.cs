using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// A message from the server about a recording: what happened (Type), whether the user has
    /// read it, and the queue and library entries it concerns (either may be null). JSON names
    /// are the property names; the creation time comes as "Created".
    /// </summary>
    public class Notification : NotifyPropertyChanged
    {
        private NotificationStatus status;
        private bool isExpanded;
        private bool isLastItemInGroup;

        public string ID { get; set; }

        public NotificationType Type { get; set; }

        public NotificationStatus Status
        {
            get { return status; }
            set { SetField(ref status, value); }
        }

        public string Title { get; set; }

        public string Text { get; set; }

        [JsonProperty("Created")]
        public string CreatedDate { get; set; }

        public string RecordingID { get; set; }

        public RecordQueueItem RecordQueueItem { get; set; }

        public LibraryItem LibraryItem { get; set; }

        /// <summary>
        /// CreatedDate as a UTC time; null when it can't be read.
        /// </summary>
        [JsonIgnore]
        public DateTime? Created => DateTime.TryParse(CreatedDate, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out var created) ? created : (DateTime?)null;

        /// <summary>
        /// The title of the recording the message is about.
        /// </summary>
        [JsonIgnore]
        public string FullTitle => RecordQueueItem?.FullTitle ?? LibraryItem?.FullTitle;

        /// <summary>
        /// The small thumbnail of the recording the message is about; null when it has none.
        /// </summary>
        [JsonIgnore]
        public string ThumbnailDataUri => RecordQueueItem?.SmallThumbnailUri ?? LibraryItem?.SmallThumbnailUri;

        /// <summary>
        /// Whether the list shows this message's details.
        /// </summary>
        [JsonIgnore]
        public bool IsExpanded
        {
            get { return isExpanded; }
            set { SetField(ref isExpanded, value); }
        }

        /// <summary>
        /// Whether this is the last message of its day in the list (no separator below it).
        /// </summary>
        [JsonIgnore]
        public bool IsLastItemInGroup
        {
            get { return isLastItemInGroup; }
            set { SetField(ref isLastItemInGroup, value); }
        }
    }
}
