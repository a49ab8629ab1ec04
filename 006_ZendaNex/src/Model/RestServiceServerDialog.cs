/*
 * Content for a dialog the server asks the client to show. It holds text sections, offered
 * products, action buttons, a tracking tag, a product type and an optional delay.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class RestServiceServerDialog
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("header")]
        public string Header { get; set; }

        [JsonProperty("body")]
        public string Body { get; set; }

        [JsonProperty("footer")]
        public string Footer { get; set; }

        [JsonProperty("products")]
        public List<ServerDialogProduct> Products { get; set; }

        [JsonProperty("buttons")]
        public List<ServerDialogButton> Buttons { get; set; }

        [JsonProperty("track")]
        public string Track { get; set; }

        [JsonProperty("product_type")]
        public ProductType ProductType { get; set; }

        /// <summary>
        /// Nullable, so an absent "delay" key stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("delay")]
        public int? Delay { get; set; }
    }
}
