/*
 * A product entry inside a server dialog, whose JSON keys are matched in PascalCase exactly as the
 * property names.
 */
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class ServerDialogProduct
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("ExternalPID")]
        public string ExternalPID { get; set; }

        [JsonProperty("SubscriptionPeriod")]
        public string SubscriptionPeriod { get; set; }

        [JsonProperty("Default")]
        public bool Default { get; set; }
    }
}
