/*
 * Posts analytics events to the recorder API's track/event path as a JSON body. The serializer
 * settings are built once in the static constructor and shared by every instance, so all events
 * follow the same naming rules.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace ZendaNex
{
    public class TrackEvent
    {
        public string Name { get; set; }
        public JObject Data { get; set; }
    }

    public class TrackClient : ITrackClient
    {
        static JsonSerializerSettings serializerSettings;

        readonly IRestService restService;

        static TrackClient()
        {
            // One snake_case strategy drives both property names and enum text, so Name is written
            // as "name" and an enum member such as FooBar as "foo_bar"; the true argument also
            // lets enums be read from integers.
            var namingStrategy = new SnakeCaseNamingStrategy();
            serializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = namingStrategy,
                },
                Converters =
                {
                    new StringEnumConverter(namingStrategy, true)
                }
            };
        }

        public TrackClient(IRestService restService)
        {
            this.restService = restService;
        }

        public async Task<RestRequestResponse> CreateEventAsync(TrackEvent evt)
        {
            var json = JsonConvert.SerializeObject(evt, serializerSettings);
            using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
            {
                return await restService.MakeRecorderAPIRestRequestAsync("track/event", RequestMethod.POST, content).ConfigureAwait(false);
            }
        }
    }
}
