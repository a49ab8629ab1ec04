/*
 * Wraps an existing Java object of class com/ralbevex/fetch2/AbstractFetchGroupListener in a
 * managed peer. The constructor adopts the given handle under the given ownership rule, and both
 * overridden properties answer from one static peer-member table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/AbstractFetchGroupListener", DoNotGenerateAcw = true)]
    internal class AbstractFetchGroupListenerInvoker : AbstractFetchGroupListener
    {
        public AbstractFetchGroupListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds the Java class name to this invoker type, so ThresholdType reports
        /// AbstractFetchGroupListenerInvoker and member lookups resolve against that Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/AbstractFetchGroupListener", typeof(AbstractFetchGroupListenerInvoker));
    }
}
