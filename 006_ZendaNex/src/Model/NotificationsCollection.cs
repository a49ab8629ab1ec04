/*
 * JSON model holding an entry count from total_entries and the notification list from entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class NotificationsCollection
    {

        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [JsonProperty("entries")]
        public IEnumerable<Notification> Entries { get; set; }
    }
}
