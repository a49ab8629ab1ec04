// Stand-in for Fetch2's com.ralbevex.fetch2.Fetch.Impl: makes a Fetch of a configuration.
using Java.Interop;

namespace Fetch2
{
    [JavaClass("com/ralbevex/fetch2/Fetch$Impl")]
    public sealed class FetchImpl
    {
        public Fetch GetInstance(FetchConfiguration fetchConfiguration) => new Fetch(fetchConfiguration);
    }
}
