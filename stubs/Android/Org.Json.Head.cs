// Stand-in for the Org.Json.JSONObject members the Android head calls, on System.Text.Json nodes.
using System.Collections;
using System.Text.Json.Nodes;

namespace Org.Json
{
    public partial class JSONObject
    {
        private readonly JsonObject node;

        public JSONObject() => node = new JsonObject();

        public JSONObject(string json) => node = JsonNode.Parse(json) as JsonObject ?? throw new JSONException("Value " + json + " cannot be converted to JSONObject");

        public JSONObject(IDictionary copyFrom) : this()
        {
            if (copyFrom != null)
            {
                foreach (DictionaryEntry entry in copyFrom)
                {
                    node[entry.Key.ToString()] = entry.Value == null ? null : JsonValue.Create(entry.Value.ToString());
                }
            }
        }

        public int Length() => node.Count;

        public bool Has(string name) => node.ContainsKey(name);

        public string GetString(string name) => node.TryGetPropertyValue(name, out var value) && value != null ? (value is JsonValue v && v.TryGetValue<string>(out var s) ? s : value.ToJsonString()) : throw new JSONException("No value for " + name);

        public string OptString(string name) => Has(name) ? GetString(name) : string.Empty;

        public JSONObject Put(string name, string value) { node[name] = value; return this; }
        public JSONObject Put(string name, bool value) { node[name] = value; return this; }
        public JSONObject Put(string name, int value) { node[name] = value; return this; }
        public JSONObject Put(string name, long value) { node[name] = value; return this; }
        public JSONObject Put(string name, double value) { node[name] = value; return this; }
        public JSONObject Put(string name, Java.Lang.Object value) { node[name] = value is JSONObject o ? JsonNode.Parse(o.ToString()) : value == null ? null : JsonValue.Create(value.ToString()); return this; }

        public override string ToString() => node.ToJsonString();
    }

    public partial class JSONException : Java.Lang.Exception
    {
        public JSONException(string s) : base(s) { }
    }
}
