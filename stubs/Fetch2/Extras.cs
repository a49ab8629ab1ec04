// Stand-in for Fetch2's com.ralbevex.fetch2core.Extras: a request's string extras, read by key.
using System.Collections.Generic;
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2core/Extras")]
    public class Extras
    {
        protected readonly Dictionary<string, string> Data = new Dictionary<string, string>();

        public string GetString(string key, string defaultValue) => Data.TryGetValue(key, out var value) ? value : defaultValue;
    }
}
