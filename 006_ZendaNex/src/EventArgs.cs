/*
 * Generic event arguments that carry one value, set when constructed.
 */
using System;

namespace ZendaNex
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
