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
    }
}
