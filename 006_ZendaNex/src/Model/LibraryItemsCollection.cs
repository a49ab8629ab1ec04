using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    /// <summary>
    /// JSON page of the cloud library. TotalEntries may exceed the number of items in Entries.
    /// </summary>
    public class LibraryItemsCollection
    {
        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [JsonProperty("entries")]
        public List<LibraryItem> Entries { get; set; }
    }
}
