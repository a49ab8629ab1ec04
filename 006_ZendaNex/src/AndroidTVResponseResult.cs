/*
 * Holds the JSON reply of a request: a success flag plus optional data, title and message for
 * alerts.
 */
using Newtonsoft.Json;

namespace ZendaNex
{
    public class AndroidTVResponseResult
    {
        [JsonProperty("data")]
        public string Data { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("messager_title")]
        public string MessageTitle { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
