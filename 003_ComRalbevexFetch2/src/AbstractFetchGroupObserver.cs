/*
 * Managed counterpart of the Java class com/ralbevex/fetch2/AbstractFetchGroupObserver, which
 * carries group change notifications in both directions across JNI. Calls from C# into OnChanged
 * pack their arguments as JNI values and invoke the Java method. Java calls arrive at the static
 * n_ methods, which wrap the raw handles as managed objects and dispatch to the virtual OnChanged,
 * so managed overrides run. Each n_ method reaches the runtime through a cached delegate whose
 * getter is named in the matching Register attribute, and everything shares one static peer-member
 * table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/AbstractFetchGroupObserver", DoNotGenerateAcw = true)]
    public abstract class AbstractFetchGroupObserver : Java.Lang.Object, IFetchGroupObserver, Com.Ralbevex.Fetch2core.IFetchObserver
    {
        /// <summary>
        /// Shared by every member here: it supplies the Java class reference, the method lookups
        /// keyed by the __id strings, and the managed type reported by ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/ralbevex/fetch2/AbstractFetchGroupObserver", typeof(AbstractFetchGroupObserver));

        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Used when a managed peer is built around a Java object that already exists; the handle
        /// is adopted according to transfer and no new Java instance is created.
        /// </summary>
        protected AbstractFetchGroupObserver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe AbstractFetchGroupObserver() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // A nonzero Handle means this object is already tied to a Java instance, so no second
            // one is created; otherwise the three steps below run in order.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance obtains the Java object for the runtime type of this, so a
            // subclass is not forced to the base Java class. SetHandle then binds the returned
            // local reference to this wrapper and takes ownership of it. FinishCreateInstance
            // completes construction with the "()V" constructor, and it comes last because it
            // needs this to already hold the handle.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Cache for the delegate the runtime registers for the three-argument Java onChanged; it
        /// stays null until the handler getter below first runs, after which that one delegate is
        /// reused.
        /// </summary>
        static Delegate? cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_;
#pragma warning disable 0169
        static Delegate GetOnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_Handler() =>
        cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ ?? (cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_));

        /// <summary>
        /// Entry point for Java calls to onChanged(List, Download, Reason). Each handle is wrapped
        /// with DoNotTransfer, which leaves its reference with the calling JNI frame, and the call
        /// goes to the virtual OnChanged so an override in a managed subclass receives it.
        /// </summary>
        static void n_OnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_(IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_triggerDownload, IntPtr native_reason)
        {
            var __this = global::Java.Lang.Object.GetObject<AbstractFetchGroupObserver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var data = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle(native_data, JniHandleOwnership.DoNotTransfer)!;
            var triggerDownload = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload>(native_triggerDownload, JniHandleOwnership.DoNotTransfer)!;
            var reason = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(native_reason, JniHandleOwnership.DoNotTransfer)!;
            __this.OnChanged(data, triggerDownload, reason);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("onChanged", "(Ljava/util/List;Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V", "GetOnChanged_Ljava_util_List_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_Reason_Handler")]
        public virtual unsafe void OnChanged(global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? data, global::Com.Ralbevex.Fetch2.IDownload? triggerDownload, global::Com.Ralbevex.Fetch2core.Reason? reason)
        {
            // Method name plus JNI signature; the lookup finds the Java method only if this text
            // matches the Java declaration exactly.
            const string __id = "onChanged.(Ljava/util/List;Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V";
            // The managed list becomes a local JNI reference to a Java list that must be released,
            // which the finally block does even when the Java call throws.
            IntPtr native_data = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(data);
            try
            {
                // One slot per parameter in the JNI signature, in declaration order; null
                // arguments are passed as IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_data);
                // IDownload is passed by casting it to Java.Lang.Object, so an implementation that
                // is not a Java.Lang.Object throws InvalidCastException here.
                __args[1] = new JniArgumentValue(triggerDownload == null ? IntPtr.Zero : ((global::Java.Lang.Object)triggerDownload).Handle);
                __args[2] = new JniArgumentValue(reason == null ? IntPtr.Zero : ((global::Java.Lang.Object)reason).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_data);
                // The KeepAlive calls keep the managed wrappers reachable until the Java call has
                // returned, so their handles are not released by collection mid-call.
                GC.KeepAlive(data);
                GC.KeepAlive(triggerDownload);
                GC.KeepAlive(reason);
            }
        }

        /// <summary>
        /// Same caching pattern for the two-argument onChanged(List, Reason), which differs from
        /// the overload above only by lacking the triggering download.
        /// </summary>
        static Delegate? cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_;
#pragma warning disable 0169
        static Delegate GetOnChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_Handler() =>
        cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_ ?? (cb_onChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_));

        static void n_OnChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_(IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_reason)
        {
            var __this = global::Java.Lang.Object.GetObject<AbstractFetchGroupObserver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var data = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle(native_data, JniHandleOwnership.DoNotTransfer)!;
            var reason = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(native_reason, JniHandleOwnership.DoNotTransfer)!;
            __this.OnChanged(data, reason);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("onChanged", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Reason;)V", "GetOnChanged_Ljava_util_List_Lcom_ralbevex_fetch2core_Reason_Handler")]
        public virtual unsafe void OnChanged(global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? data, global::Com.Ralbevex.Fetch2core.Reason? reason)
        {
            const string __id = "onChanged.(Ljava/util/List;Lcom/ralbevex/fetch2core/Reason;)V";
            IntPtr native_data = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(reason == null ? IntPtr.Zero : ((global::Java.Lang.Object)reason).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_data);
                GC.KeepAlive(data);
                GC.KeepAlive(reason);
            }
        }

        /// <summary>
        /// Cache for the generic onChanged(Object, Reason) callback. Unlike the list overloads, its
        /// managed method is abstract, so the Java call always lands in a subclass override or in
        /// the invoker.
        /// </summary>
        static Delegate? cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_;
#pragma warning disable 0169
        static Delegate GetOnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_Handler() =>
        cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ ?? (cb_onChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_));

        static void n_OnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_(IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_reason)
        {
            var __this = global::Java.Lang.Object.GetObject<AbstractFetchGroupObserver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Unlike the other arguments, data is not asserted non-null, so a Java null reaches
            // OnChanged as null.
            var data = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_data, JniHandleOwnership.DoNotTransfer);
            var reason = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(native_reason, JniHandleOwnership.DoNotTransfer)!;
            __this.OnChanged(data, reason);
        }

        /// <summary>
        /// Left to subclasses; AbstractFetchGroupObserverInvoker supplies the version that forwards
        /// to the Java object.
        /// </summary>
        [global::Android.Runtime.Register("onChanged", "(Ljava/lang/Object;Lcom/ralbevex/fetch2core/Reason;)V", "GetOnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_Handler")]
        public abstract void OnChanged(global::Java.Lang.Object? data, global::Com.Ralbevex.Fetch2core.Reason? reason);
#pragma warning restore 0169
    }
}
