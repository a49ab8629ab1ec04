using System;

namespace ZendaNex.Model
{
    /// <summary>
    /// A cast session result together with the device and the item it was started for.
    /// </summary>
    public class CastSessionCreatedEventArgs : EventArgs
    {
        public CastSessionCreatedEventArgs(SessionCreatedEventArgs sessionCreatedArgs, CastDevice device, CastItem castItem)
        {
            SessionCreatedArgs = sessionCreatedArgs;
            Device = device;
            CastItem = castItem;
        }

        public SessionCreatedEventArgs SessionCreatedArgs { get; }

        public CastDevice Device { get; }

        public CastItem CastItem { get; }
    }
}
