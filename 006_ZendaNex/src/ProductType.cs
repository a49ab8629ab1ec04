/*
 * StringEnumConverter makes JSON carry each member's EnumMember string, such as "EComm", instead
 * of its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace ZendaNex
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ProductType : int
    {
        [EnumMember(Value = "IOS")]
        IOS = 0,
        [EnumMember(Value = "Android")]
        Android = 1,
        [EnumMember(Value = "EComm")]
        EComm = 2,
        [EnumMember(Value = "UWP")]
        UWP = 3
    }
}
