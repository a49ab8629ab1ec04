using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZendaNex
{
    /// <summary>
    /// Keeps event handlers by event name without keeping their targets alive: a handler whose
    /// object has been collected is dropped instead of called. Static handlers are kept as they
    /// are.
    /// </summary>
    public class WeakEventManager
    {
        readonly Dictionary<string, List<Subscription>> subscriptions = new Dictionary<string, List<Subscription>>();

        public void AddEventHandler(EventHandler handler, [CallerMemberName] string eventName = null)
        {
            add(handler, eventName);
        }

        public void AddEventHandler<TEventArgs>(EventHandler<TEventArgs> handler, [CallerMemberName] string eventName = null)
        {
            add(handler, eventName);
        }

        public void RemoveEventHandler(EventHandler handler, [CallerMemberName] string eventName = null)
        {
            remove(handler, eventName);
        }

        public void RemoveEventHandler<TEventArgs>(EventHandler<TEventArgs> handler, [CallerMemberName] string eventName = null)
        {
            remove(handler, eventName);
        }

        public void RaiseEvent(string eventName, object sender, object eventArgs)
        {
            List<Subscription> live;
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(eventName, out var list))
                {
                    return;
                }

                list.RemoveAll(s => s.IsDead);
                live = list.ToList();
            }

            foreach (var subscription in live)
            {
                subscription.Invoke(sender, eventArgs);
            }
        }

        public void RaiseEvent(object sender, object eventArgs, string eventName)
        {
            RaiseEvent(eventName, sender, eventArgs);
        }

        void add(Delegate handler, string eventName)
        {
            if (handler == null || eventName == null)
            {
                return;
            }

            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(eventName, out var list))
                {
                    list = new List<Subscription>();
                    subscriptions[eventName] = list;
                }

                foreach (var single in handler.GetInvocationList())
                {
                    list.Add(new Subscription(single));
                }
            }
        }

        void remove(Delegate handler, string eventName)
        {
            if (handler == null || eventName == null)
            {
                return;
            }

            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(eventName, out var list))
                {
                    return;
                }

                foreach (var single in handler.GetInvocationList())
                {
                    var index = list.FindIndex(s => s.Matches(single));
                    if (index >= 0)
                    {
                        list.RemoveAt(index);
                    }
                }
            }
        }

        class Subscription
        {
            readonly WeakReference target;
            readonly MethodInfo method;

            public Subscription(Delegate handler)
            {
                target = handler.Target == null ? null : new WeakReference(handler.Target);
                method = handler.Method;
            }

            public bool IsDead => target != null && !target.IsAlive;

            public bool Matches(Delegate handler)
            {
                return method == handler.Method && (target == null ? handler.Target == null : ReferenceEquals(target.Target, handler.Target));
            }

            public void Invoke(object sender, object eventArgs)
            {
                object instance = null;
                if (target != null)
                {
                    instance = target.Target;
                    if (instance == null)
                    {
                        return;
                    }
                }

                method.Invoke(instance, new[] { sender, eventArgs });
            }
        }
    }
}
