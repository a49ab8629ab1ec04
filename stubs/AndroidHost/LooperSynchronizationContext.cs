// Plays the Android runtime's main-thread SynchronizationContext: await continuations of the main
// thread run on the main Looper.
using System.Threading;
using Android.OS;

namespace AndroidHost
{
    public sealed class LooperSynchronizationContext : SynchronizationContext
    {
        private readonly Looper looper;
        private readonly Handler handler;

        public LooperSynchronizationContext(Looper looper)
        {
            this.looper = looper;
            handler = new Handler(looper);
        }

        public override void Post(SendOrPostCallback d, object state) => handler.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            handler.Post(() =>
            {
                try
                {
                    d(state);
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
