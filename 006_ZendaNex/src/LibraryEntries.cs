using System.Collections.Generic;
using Newtonsoft.Json;
using ZendaNex.Model;

namespace ZendaNex
{
    /// <summary>
    /// The library list a home device serves (its /library answer), in the cloud library's shape.
    /// </summary>
    public class LibraryEntries
    {
        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [JsonProperty("entries")]
        public List<LibraryItem> Entries { get; set; }
    }
}
