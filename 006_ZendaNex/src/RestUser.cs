/*
 * Newtonsoft.Json models for a user returned by the REST service, plus event args that carry an
 * updated user.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace ZendaNex
{
    public class RestUser
    {
        [JsonProperty("auth_token")]
        public string AuthToken { get; set; }
        [JsonProperty("token")]
        public string Token { get; set; }
        /// <summary>
        /// The type is read and written as its enum name string rather than as a number.
        /// </summary>
        [JsonProperty("type"), JsonConverter(typeof(StringEnumConverter))]
        public RestUserType Type { get; set; }
        [JsonProperty("exp")]
        public long Expires { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("fname")]
        public string FirstName { get; set; }
        [JsonProperty("lname")]
        public string LastName { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so an absent or null id stays distinct from zero.
        /// </summary>
        [JsonProperty("id")]
        public long? ID { get; set; }
        /// <summary>
        /// When the JSON omits update_iterable, Populate applies DefaultValue(true) instead of the
        /// bool default false.
        /// </summary>
        [JsonProperty("update_iterable", DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(true)]
        public bool UpdateIterable { get; set; }
    }

    public class RestUserUpdatedEventArgs : EventArgs
    {
        public RestUser UpdatedUser { get; set; }
    }
}
