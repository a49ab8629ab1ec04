/*
 * Sleep and Resumed events, each paired with a Raise method named after it.
 */
using System;

namespace ZendaNex
{
    public interface IAppLifecycleService
    {
        event EventHandler Sleep;
        event EventHandler Resumed;
        void RaiseSleep();
        void RaiseResumed();
    }
}
