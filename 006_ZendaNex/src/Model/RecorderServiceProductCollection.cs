/*
 * One group of service products read from JSON, with the group's total count and its product type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class RecorderServiceProductCollection
    {
        [JsonProperty("total_entries")]
        public int TotalEntries { get; set; }

        [JsonProperty("entries")]
        public List<RecorderServiceProduct> Entries { get; set; }

        [JsonProperty("product_type")]
        public ProductType ProductType { get; set; }
    }
}
