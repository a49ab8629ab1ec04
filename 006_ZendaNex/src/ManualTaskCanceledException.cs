/*
 * A TaskCanceledException subtype that lets catch blocks tell this cancellation apart from other
 * task cancellations; its constructors only forward to the base.
 */
using System;
using System.Threading.Tasks;

namespace ZendaNex
{
    public class ManualTaskCanceledException : TaskCanceledException
    {
        public ManualTaskCanceledException() : base() { }
        public ManualTaskCanceledException(string message) : base(message) { }
        public ManualTaskCanceledException(string message, Exception innerException) : base(message, innerException) { }
    }
}
