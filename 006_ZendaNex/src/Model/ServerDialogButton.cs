/*
 * A button in a server dialog, giving its label, tracking tag, action type and free-form JSON
 * payload.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace ZendaNex.Model
{
    public class ServerDialogButton
    {
        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("track")]
        public string Track { get; set; }

        /// <summary>
        /// StringEnumConverter reads the enum value from its name string rather than from a number.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ServerDialogButtonType Type { get; set; }

        [JsonProperty("data")]
        public JToken Data { get; set; }
    }
}
