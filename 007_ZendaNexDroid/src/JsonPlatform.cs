using Newtonsoft.Json;

[assembly: Xamarin.Forms.Dependency(typeof(ZendaNex.Droid.JsonPlatform))]
namespace ZendaNex.Droid
{
    /// <summary>
    /// The JSON converters Android adds to the shared serialization: none, the shared ones serve.
    /// </summary>
    public class JsonPlatform : IJsonPlatform
    {
        public JsonConverter[] Converters { get; } = new JsonConverter[0];
    }
}
