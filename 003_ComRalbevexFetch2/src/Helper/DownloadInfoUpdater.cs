/*
 * Wraps a Java DownloadInfoUpdater object so managed code can call it across JNI. A managed
 * instance comes either from an existing Java reference, through the internal constructor, or from
 * building a new Java object around a FetchDatabaseManagerWrapper. After that, each call looks up
 * its Java method in the shared static _members table and passes its arguments as JNI handles.
 * Update and UpdateFileBytesInfoAndStatusOnly each send one DownloadInfo to Java and return
 * nothing. NewDownloadInfoInstance asks the Java object for a DownloadInfo and returns a managed
 * wrapper for it.
 */
using System;
using Android.Runtime;
using Com.Ralbevex.Fetch2.Database;
using Com.Ralbevex.Fetch2core;

namespace Com.Ralbevex.Fetch2.Helper
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='DownloadInfoUpdater']"
    [Register("com/ralbevex/fetch2/helper/DownloadInfoUpdater", DoNotGenerateAcw = true)]
    public sealed class DownloadInfoUpdater : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds com/ralbevex/fetch2/helper/DownloadInfoUpdater, which writes DownloadInfo records
        /// through the FetchDatabaseManagerWrapper given at construction. This property is the Java
        /// class handle, resolved through _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the Java.Interop runtime the shared _members table, which it uses to find this
        /// type's Java methods. The attributes hide the property from debugger views and code
        /// completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports DownloadInfoUpdater's own Java class, read from _members just as class_ref is,
        /// so the two values always match.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the managed type that _members was built for, which the _members initializer sets
        /// to DownloadInfoUpdater.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists. The transfer value decides whether this
        /// wrapper takes over that reference or leaves it with the caller.
        /// </summary>
        internal DownloadInfoUpdater(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='DownloadInfoUpdater']/constructor[@name='DownloadInfoUpdater' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.FetchDatabaseManagerWrapper']]"
        [Register(".ctor", "(Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;)V", "")]
        public unsafe DownloadInfoUpdater(global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper fetchDatabaseManagerWrapper) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns at once if the object already carries a Java handle, so no second Java
            // instance is created for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null wrapper is sent as IntPtr.Zero, which the Java constructor receives as
                // null. Otherwise the wrapper's existing handle is passed.
                __args[0] = new global::Java.Interop.JniArgumentValue((fetchDatabaseManagerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object)fetchDatabaseManagerWrapper).Handle);
                // Construction takes three steps. StartCreateInstance allocates the Java object,
                // SetHandle binds it to this wrapper and takes over the local reference, and
                // FinishCreateInstance runs the Java constructor with the same arguments. The
                // handle has to be set before the last step so the constructor runs on the object
                // this wrapper holds.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;)V", ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;)V", this, __args);
            }
            finally
            {
                // Keeps the wrapper that was passed in reachable until the Java constructor
                // returns, so its handle is not released mid-call.
                global::System.GC.KeepAlive(fetchDatabaseManagerWrapper);
            }
        }

        /// <summary>
        /// One static table serves all instances. It resolves the Java class by its JNI name and
        /// caches method IDs under the name-plus-signature strings used below, which must match the
        /// Java declarations exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/ralbevex/fetch2/helper/DownloadInfoUpdater", typeof(DownloadInfoUpdater));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='DownloadInfoUpdater']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
        [Register("update", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
        public unsafe void Update(global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object)downloadInfo).Handle);
                // Calls update as declared on DownloadInfoUpdater itself, without virtual
                // dispatch.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("update.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", this, __args);
            }
            finally
            {
                // Holds the DownloadInfo wrapper alive until Java has finished with its handle.
                global::System.GC.KeepAlive(downloadInfo);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='DownloadInfoUpdater']/method[@name='updateFileBytesInfoAndStatusOnly' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
        [Register("updateFileBytesInfoAndStatusOnly", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
        public unsafe void UpdateFileBytesInfoAndStatusOnly(global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object)downloadInfo).Handle);
                // Shares Update's argument handling exactly and differs only in which Java method
                // the key names.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("updateFileBytesInfoAndStatusOnly.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(downloadInfo);
            }
        }


        public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo NewDownloadInfoInstance
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='DownloadInfoUpdater']/method[@name='getNewDownloadInfoInstance' and count(parameter)=0]"
            [Register("getNewDownloadInfoInstance", "()Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
            get
            {
                const string __id = "getNewDownloadInfoInstance.()Lcom/ralbevex/fetch2/database/DownloadInfo;";

                // No arguments are passed, so the argument pointer is null.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // GetObject takes over the returned local reference and gives back a DownloadInfo
                // wrapper for it, so the caller does not free the reference.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

        }
    }
}
