/*
 * Gives .NET code access to the Java class com/ralbevex/fetch2/provider/DownloadProvider so that
 * its list and lookup methods can be called through JNI. Every member finds its Java method in the
 * shared static _members table using a name-plus-signature string. It packs the arguments into a
 * stack-allocated JniArgumentValue array and turns the returned local reference into a managed
 * IList, an IDownload or null. Instances come from two places: the public constructor, which
 * creates a new Java object around a FetchDatabaseManagerWrapper, and the runtime, which wraps an
 * existing Java reference through the internal constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Ralbevex.Fetch2.Database;
using Com.Ralbevex.Fetch2;

namespace Com.Ralbevex.Fetch2.Provider
{
        [global::Android.Runtime.Register ("com/ralbevex/fetch2/provider/DownloadProvider", DoNotGenerateAcw=true)]
    public sealed class DownloadProvider : global::Java.Lang.Object {

        /// <summary>
        /// Class handle of the bound Java class, read from the lookup that _members already holds
        /// rather than searched for again.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Links the Java class name to this managed type. Each instance call below finds its Java
        /// method through this table using the exact name and JNI signature in its __id, so an __id
        /// that no longer matches the Java declaration fails when called, not when built.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/provider/DownloadProvider", typeof (DownloadProvider));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // The same class handle as class_ref, reported to the Java.Lang.Object base.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java DownloadProvider that already exists; transfer tells
        /// the wrapper whether it takes over the given reference or only borrows it.
        /// </summary>
        internal DownloadProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.provider']/class[@name='DownloadProvider']/constructor[@name='DownloadProvider' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.FetchDatabaseManagerWrapper']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;)V", "")]
        public unsafe DownloadProvider (global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper? fetchDatabaseManagerWrapper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call with IntPtr.Zero creates no Java object, so a handle is only present
            // here if one was attached already, and in that case no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null wrapper is sent as a Java null; otherwise the raw handle of its Java
                // object goes in the single argument slot.
                __args [0] = new JniArgumentValue ((fetchDatabaseManagerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchDatabaseManagerWrapper).Handle);
                // StartCreateInstance makes the Java object for the one-argument constructor,
                // passing GetType() so that a managed subclass is taken into account. SetHandle
                // then attaches the returned local reference to this wrapper, which takes
                // ownership of it. FinishCreateInstance comes last so that construction completes
                // on an object that already has its managed peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;)V", this, __args);
            } finally {
                // Keeps the argument wrapper reachable until the Java constructor returns, so its
                // Java reference is not released while the raw handle in __args is in use.
                GC.KeepAlive (fetchDatabaseManagerWrapper);
            }
        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Downloads {
            [global::Android.Runtime.Register ("getDownloads", "()Ljava/util/List;", "")]
            get {
                const string __id = "getDownloads.()Ljava/util/List;";
                try {
                    // Nonvirtual call: the getDownloads body of this exact Java class runs, not an
                    // override from a Java subclass. The returned list's local reference is handed
                    // to the JavaList wrapper, which then owns it.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        [global::Android.Runtime.Register ("getByGroup", "(I)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? GetByGroup (int group)
        {
            const string __id = "getByGroup.(I)Ljava/util/List;";

            // Only a primitive int crosses here, so there is no wrapper to keep alive and no
            // try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (@group);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
            return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register ("getByGroupReplace", "(ILcom/ralbevex/fetch2/Download;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? GetByGroupReplace (int group, global::Com.Ralbevex.Fetch2.IDownload? download)
        {
            const string __id = "getByGroupReplace.(ILcom/ralbevex/fetch2/Download;)Ljava/util/List;";

            try {
                // Slots follow the signature (ILcom/ralbevex/fetch2/Download;): group first, then
                // the download's handle. An IDownload implementation that does not derive from
                // Java.Lang.Object makes the cast throw InvalidCastException before Java is
                // reached.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (@group);
                __args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (download);
            }
        }

        [global::Android.Runtime.Register ("getByStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? GetByStatus (global::Com.Ralbevex.Fetch2.Status? status)
        {
            const string __id = "getByStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Status goes over as a Java object handle, and null becomes a Java null.
                __args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (status);
            }
        }

        [global::Android.Runtime.Register ("getDownload", "(I)Lcom/ralbevex/fetch2/Download;", "")]
        public unsafe global::Com.Ralbevex.Fetch2.IDownload? GetDownload (int id)
        {
            const string __id = "getDownload.(I)Lcom/ralbevex/fetch2/Download;";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (id);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
            // GetObject returns the managed IDownload peer for the returned Java object and takes
            // over the local reference; a null Java result gives null.
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Overload of the parameterless getDownloads, told apart only by its (Ljava/util/List;)
        /// signature.
        /// </summary>
        [global::Android.Runtime.Register ("getDownloads", "(Ljava/util/List;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloads (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
        {
            const string __id = "getDownloads.(Ljava/util/List;)Ljava/util/List;";
            // Builds a Java list local reference from ids before the call. The finally deletes it
            // afterwards, because the Java call does not take it over and unreleased local
            // references pile up in the current JNI frame.
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_ids);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ids);
                GC.KeepAlive (ids);
            }
        }

        [global::Android.Runtime.Register ("getPendingDownloadsSorted", "(Lcom/ralbevex/fetch2/PrioritySort;)Ljava/util/List;", "")]
        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetPendingDownloadsSorted (global::Com.Ralbevex.Fetch2.PrioritySort? prioritySort)
        {
            const string __id = "getPendingDownloadsSorted.(Lcom/ralbevex/fetch2/PrioritySort;)Ljava/util/List;";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The PrioritySort is sent as an object handle, or as Java null when absent, and
                // the list returned is wrapped the same way as in Downloads.
                __args [0] = new JniArgumentValue ((prioritySort == null) ? IntPtr.Zero : ((global::Java.Lang.Object) prioritySort).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (prioritySort);
            }
        }

    }
}
