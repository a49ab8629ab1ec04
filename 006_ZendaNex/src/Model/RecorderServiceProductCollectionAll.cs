/*
 * Wraps the three product groups that a single response can return: consumables, subscriptions and
 * trials.
 */
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class RecorderServiceProductCollectionAll
    {
        [JsonProperty("consumables")]
        public RecorderServiceProductCollection Consumables { get; set; }

        [JsonProperty("subscriptions")]
        public RecorderServiceProductCollection Subscriptions { get; set; }

        [JsonProperty("trials")]
        public RecorderServiceProductCollection Trials { get; set; }
    }
}
