// Stand-in for Fetch2's com.ralbevex.fetch2core.MutableExtras: extras a request is given.
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2core/MutableExtras")]
    public sealed class MutableExtras : Extras
    {
        public void PutString(string key, string value) => Data[key] = value;
    }
}
