// Stand-in for the Android.Content, Android.Net and autofill members the start's services call:
// system services by class, the machine's networks, autofill commit.
using System;
using System.Collections.Concurrent;

namespace Android.Content
{
    public abstract partial class Context
    {
        private static readonly ConcurrentDictionary<Type, Java.Lang.Object> systemServicesByClass = new ConcurrentDictionary<Type, Java.Lang.Object>();

        /// <summary>The system service of that class (one for the device).</summary>
        public Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass)
        {
            return systemServicesByClass.GetOrAdd(serviceClass.Type, t => (Java.Lang.Object)Activator.CreateInstance(t));
        }
    }
}

namespace Android.Net
{
    public partial class ConnectivityManager
    {
        public Network[] GetAllNetworks() => ActiveNetwork is Network network ? new[] { network } : new Network[0];
        public NetworkInfo GetNetworkInfo(Network network) => network == null ? null : new NetworkInfo();
        public NetworkInfo[] GetAllNetworkInfo() => ActiveNetworkInfo is NetworkInfo info ? new[] { info } : new NetworkInfo[0];
    }
}

namespace Android.Views.Autofill
{
    public partial class AutofillManager
    {
        /// <summary>No autofill service runs here, so there is nothing to save.</summary>
        public void Commit() { }
    }
}
