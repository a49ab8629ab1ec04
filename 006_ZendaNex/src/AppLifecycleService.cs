/*
 * Lets other code subscribe to app sleep and resume notifications and raises them on demand. Both
 * events keep their handlers in one WeakEventManager, keyed by event name. The Raise methods fire
 * the handlers under that name, with this service as sender and empty arguments.
 */
using System;

namespace ZendaNex
{
    public class AppLifecycleService : IAppLifecycleService
    {
        private readonly WeakEventManager weakEventManager = new WeakEventManager();
        public event EventHandler Sleep
        {
            add => weakEventManager.AddEventHandler(value, nameof(Sleep));
            remove => weakEventManager.RemoveEventHandler(value, nameof(Sleep));
        }

        public event EventHandler Resumed
        {
            add => weakEventManager.AddEventHandler(value, nameof(Resumed));
            remove => weakEventManager.RemoveEventHandler(value, nameof(Resumed));
        }

        public void RaiseSleep()
        {
            weakEventManager.RaiseEvent(nameof(Sleep), this, EventArgs.Empty);
        }

        public void RaiseResumed()
        {
            weakEventManager.RaiseEvent(nameof(Resumed), this, EventArgs.Empty);
        }
    }
}
