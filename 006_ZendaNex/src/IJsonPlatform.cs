/*
 * Exposes an array of Newtonsoft.Json converters supplied by the platform.
 */
using Newtonsoft.Json;

namespace ZendaNex
{
    public interface IJsonPlatform
    {
        JsonConverter[] Converters { get; }
    }
}
