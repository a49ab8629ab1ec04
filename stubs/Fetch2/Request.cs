// Stand-in for Fetch2's com.ralbevex.fetch2.Request: what to download (URL, headers) into which
// file, with its priority, network type and extras; its id is made from the URL and file, as
// Fetch makes it.
using System.Collections.Generic;
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Request")]
    public sealed class Request
    {
        public Request(string url, string file)
        {
            Url = url;
            File = file;
            Id = hash(url) * 31 + hash(file);
        }

        public int Id { get; }

        public string Url { get; }

        public string File { get; }

        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public Priority Priority { get; set; } = Priority.Normal;

        public NetworkType NetworkType { get; set; } = NetworkType.All;

        public Extras Extras { get; set; } = new Extras();

        public void AddHeader(string key, string value) => Headers[key] = value;

        // Java's String.hashCode.
        private static int hash(string text)
        {
            var h = 0;
            foreach (var c in text)
            {
                h = unchecked(31 * h + c);
            }
            return h;
        }
    }
}
