using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// A recording waiting in, or going through, the user's record queue. Its state comes as
    /// "Status" (0 queued, 1 recording).
    /// </summary>
    public class RecordQueueItem : RecordingItem
    {
        private RecordingStatus recordingStatus;

        [JsonProperty("Status")]
        public RecordingStatus RecordingStatus
        {
            get { return recordingStatus; }
            set { SetField(ref recordingStatus, value); }
        }

        public void UpdateFromDetails(RecordQueueItem details)
        {
            if (details == null)
            {
                return;
            }

            UpdateRecordingFromDetails(details);
            RecordingStatus = details.RecordingStatus;
        }
    }
}
