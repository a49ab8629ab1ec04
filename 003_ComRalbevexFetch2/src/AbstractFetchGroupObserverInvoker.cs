/*
 * Concrete peer used when a Java object of class AbstractFetchGroupObserver must be wrapped as the
 * abstract managed type, which cannot be instantiated itself. It adopts an existing handle and
 * implements the abstract OnChanged(Object, Reason) by calling the Java object's own
 * implementation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;

namespace Com.Ralbevex.Fetch2
{
    [Register("com/ralbevex/fetch2/AbstractFetchGroupObserver", DoNotGenerateAcw = true)]
    internal class AbstractFetchGroupObserverInvoker : AbstractFetchGroupObserver
    {
        public AbstractFetchGroupObserverInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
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

        [Register("onChanged", "(Ljava/lang/Object;Lcom/ralbevex/fetch2core/Reason;)V", "GetOnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_Handler")]
        public override unsafe void OnChanged(global::Java.Lang.Object? data, global::Com.Ralbevex.Fetch2core.Reason? reason)
        {
            const string __id = "onChanged.(Ljava/lang/Object;Lcom/ralbevex/fetch2core/Reason;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Null arguments travel as IntPtr.Zero, which Java receives as null; the KeepAlive
                // calls in finally keep both wrappers alive until the Java call returns.
                __args[0] = new JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
                __args[1] = new JniArgumentValue(reason == null ? IntPtr.Zero : ((global::Java.Lang.Object)reason).Handle);
                // InvokeAbstractVoidMethod dispatches through the Java object, so whichever Java
                // class the wrapped object belongs to supplies the behaviour.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(data);
                GC.KeepAlive(reason);
            }
        }

        /// <summary>
        /// Ties the Java class name to the invoker type, which ThresholdType then reports.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/AbstractFetchGroupObserver", typeof(AbstractFetchGroupObserverInvoker));
    }
}
