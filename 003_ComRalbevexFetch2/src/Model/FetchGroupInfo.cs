/*
 * Wraps a Java FetchGroupInfo object and exposes it to managed code through the IFetchGroup
 * interface. A new Java instance is built from an int id and a namespace string, while an existing
 * Java reference is wrapped through the internal constructor. Each list property converts between
 * IList<IDownload> and a Java list handle on every access, and each read makes a new JNI call.
 * Update sends Java a complete download list together with the download and Reason that set it
 * off. The observer methods pass arrays of IFetchGroupObserver across JNI. All of these calls look
 * up their methods through the shared static _members table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Com.Ralbevex.Fetch2core;

namespace Com.Ralbevex.Fetch2.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']"
    [Register("com/ralbevex/fetch2/model/FetchGroupInfo", DoNotGenerateAcw = true)]
    public sealed class FetchGroupInfo : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetchGroup
    {
        /// <summary>
        /// Binds the Java class com/ralbevex/fetch2/model/FetchGroupInfo, which splits a group's
        /// downloads into lists by state and reports group progress and observers. Every member
        /// forwards to Java through _members, and no state is kept on the managed side. This
        /// property is the Java class handle, resolved through _members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the Java.Interop runtime the shared _members table, which resolves every JNI
        /// lookup for this type. The attributes hide the property from debugger views and code
        /// completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports FetchGroupInfo's own Java class, read from _members just as class_ref is, so the
        /// two values always match.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the managed type that _members was built for, which the _members initializer sets
        /// to FetchGroupInfo.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists. With TransferLocalRef the wrapper takes over
        /// the reference and frees it later. With DoNotTransfer the caller keeps it.
        /// </summary>
        internal FetchGroupInfo(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/constructor[@name='FetchGroupInfo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [Register(".ctor", "(ILjava/lang/String;)V", "")]
        public unsafe FetchGroupInfo(int id, string @namespace) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns at once if the object already has a Java handle, so the same wrapper never
            // gets a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // Turns the managed namespace into a Java string local reference. It has to exist
            // before the argument array is filled, and the finally block frees it whatever
            // happens.
            var native_namespace = Android.Runtime.JNIEnv.NewString(@namespace);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // The values follow the order of the signature (ILjava/lang/String;)V: the int id
                // comes first, then the string handle.
                __args[0] = new global::Java.Interop.JniArgumentValue(id);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_namespace);
                // StartCreateInstance allocates the Java object and SetHandle binds it to this
                // wrapper, taking over the local reference. FinishCreateInstance then runs the
                // Java constructor with id and namespace, so the handle is in place before the
                // constructor runs.
                var __r = _members.InstanceMethods.StartCreateInstance("(ILjava/lang/String;)V", ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(ILjava/lang/String;)V", this, __args);
            }
            finally
            {
                // Deletes only the temporary local reference. If the new Java object holds the
                // string, the string itself is not freed.
                Android.Runtime.JNIEnv.DeleteLocalRef(native_namespace);
            }
        }

        /// <summary>
        /// One static table serves all instances. It caches the Java class and its method IDs under
        /// the name-plus-signature strings used in each call below, and a string that differs from
        /// the Java declaration fails the lookup when that call runs.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/ralbevex/fetch2/model/FetchGroupInfo", typeof(FetchGroupInfo));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='addFetchGroupObservers' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.FetchGroupObserver...']]"
        [Register("addFetchGroupObservers", "([Lcom/ralbevex/fetch2/FetchGroupObserver;)V", "")]
        public unsafe void AddFetchGroupObservers(params global::Com.Ralbevex.Fetch2.IFetchGroupObserver[] fetchGroupObservers)
        {
            // Builds a Java array that holds the observers' Java handles. Because of the params
            // keyword, callers can list observers one by one instead of building an array.
            IntPtr native_fetchGroupObservers = global::Android.Runtime.JNIEnv.NewArray(fetchGroupObservers);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_fetchGroupObservers);
                // Calls addFetchGroupObservers with virtual dispatch on the Java object and passes
                // the whole array as a single argument.
                _members.InstanceMethods.InvokeAbstractVoidMethod("addFetchGroupObservers.([Lcom/ralbevex/fetch2/FetchGroupObserver;)V", this, __args);
            }
            finally
            {
                // The copy-back and the release happen only when a managed array was given. The
                // check stops CopyArray from writing into a null array.
                if (fetchGroupObservers != null)
                {
                    // CopyArray writes the Java array's elements back into the managed array
                    // before the local reference is deleted. Any element Java replaced during the
                    // call therefore shows up in the caller's array.
                    global::Android.Runtime.JNIEnv.CopyArray(native_fetchGroupObservers, fetchGroupObservers);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_fetchGroupObservers);
                }
                // Keeps the managed array and its observer wrappers alive until Java has finished
                // with their handles.
                global::System.GC.KeepAlive(fetchGroupObservers);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='removeFetchGroupObservers' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.FetchGroupObserver...']]"
        [Register("removeFetchGroupObservers", "([Lcom/ralbevex/fetch2/FetchGroupObserver;)V", "")]
        public unsafe void RemoveFetchGroupObservers(params global::Com.Ralbevex.Fetch2.IFetchGroupObserver[] fetchGroupObservers)
        {
            // Follows AddFetchGroupObservers step for step, copy-back included, but calls
            // removeFetchGroupObservers instead.
            IntPtr native_fetchGroupObservers = global::Android.Runtime.JNIEnv.NewArray(fetchGroupObservers);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_fetchGroupObservers);
                // Makes a virtual call to removeFetchGroupObservers with the one array argument
                // built above.
                _members.InstanceMethods.InvokeAbstractVoidMethod("removeFetchGroupObservers.([Lcom/ralbevex/fetch2/FetchGroupObserver;)V", this, __args);
            }
            finally
            {
                // As in AddFetchGroupObservers, a null managed array skips both the copy-back and
                // the delete.
                if (fetchGroupObservers != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_fetchGroupObservers, fetchGroupObservers);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_fetchGroupObservers);
                }
                global::System.GC.KeepAlive(fetchGroupObservers);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='update' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;'] and parameter[2][@type='com.ralbevex.fetch2.Download'] and parameter[3][@type='com.ralbevex.fetch2core.Reason']]"
        [Register("update", "(Ljava/util/List;Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V", "")]
        public unsafe void Update(global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> downloads, global::Com.Ralbevex.Fetch2.IDownload triggerDownload, global::Com.Ralbevex.Fetch2core.Reason reason)
        {
            // Turns the managed download list into a java.util.List local reference, which Java
            // receives as the first argument. The finally block frees it after the call.
            IntPtr native_downloads = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(downloads);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_downloads);
                // A null trigger download, or a null reason on the next line, is passed to Java as
                // a null reference. Nothing here rejects it.
                __args[1] = new global::Java.Interop.JniArgumentValue((triggerDownload == null) ? IntPtr.Zero : ((global::Java.Lang.Object)triggerDownload).Handle);
                __args[2] = new global::Java.Interop.JniArgumentValue((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object)reason).Handle);
                // Calls update as declared on FetchGroupInfo itself, without virtual dispatch,
                // whereas the accessors below dispatch virtually through the InvokeAbstract calls.
                // The key must match the three-argument signature exactly.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("update.(Ljava/util/List;Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V", this, __args);
            }
            finally
            {
                // The list's local reference is deleted first. The three KeepAlive calls keep each
                // managed argument reachable up to this point, so none of their Java handles is
                // released while Java is running.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_downloads);
                global::System.GC.KeepAlive(downloads);
                global::System.GC.KeepAlive(triggerDownload);
                global::System.GC.KeepAlive(reason);
            }
        }


        /// <summary>
        /// Every list property from here on follows one pattern. The getter calls the Java getter
        /// and wraps the list it returns. The setter converts the managed list to a Java list,
        /// calls the Java setter, and deletes that temporary reference.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> AddedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getAddedDownloads' and count(parameter)=0]"
            [Register("getAddedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getAddedDownloads.()Ljava/util/List;";

                // Makes a virtual call to getAddedDownloads. There are no arguments, so the
                // argument pointer is null.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // FromJniHandle takes over the returned local reference, so the caller must not
                // free it. Each read of AddedDownloads makes a new JNI call.
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setAddedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setAddedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setAddedDownloads.(Ljava/util/List;)V";
                // Converts the assigned managed list into a Java list reference that lives only
                // until the finally block.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes the temporary list reference even when the Java setter throws, and
                    // KeepAlive holds the managed list until this point.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> CancelledDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getCancelledDownloads' and count(parameter)=0]"
            [Register("getCancelledDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getCancelledDownloads.()Ljava/util/List;";

                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // Wraps the list returned by getCancelledDownloads and takes over its local
                // reference.
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setCancelledDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setCancelledDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setCancelledDownloads.(Ljava/util/List;)V";
                // Uses the same conversion as the AddedDownloads setter, here passed to
                // setCancelledDownloads.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Runs in the finally block, so an exception from setCancelledDownloads still
                    // frees the reference.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> CompletedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getCompletedDownloads' and count(parameter)=0]"
            [Register("getCompletedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getCompletedDownloads.()Ljava/util/List;";

                // Reads through getCompletedDownloads with virtual dispatch on the Java object.
                // Callers get the list typed as IList<IDownload>.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setCompletedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setCompletedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setCompletedDownloads.(Ljava/util/List;)V";
                // The Java list is passed to setCompletedDownloads as its only argument. The __id
                // key pairs that method name with the (Ljava/util/List;)V signature.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the converted list whether or not setCompletedDownloads succeeded.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> DeletedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getDeletedDownloads' and count(parameter)=0]"
            [Register("getDeletedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getDeletedDownloads.()Ljava/util/List;";

                // Makes a virtual call to getDeletedDownloads. Because there is no argument, null
                // is passed for the argument pointer.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // Each element of the wrapped list is exposed to callers as IDownload.
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setDeletedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setDeletedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setDeletedDownloads.(Ljava/util/List;)V";
                // Marshals the assigned list again on every assignment, right before
                // setDeletedDownloads is called.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the temporary reference once setDeletedDownloads has returned or
                    // thrown.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> DownloadingDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getDownloadingDownloads' and count(parameter)=0]"
            [Register("getDownloadingDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getDownloadingDownloads.()Ljava/util/List;";

                // Reads through getDownloadingDownloads. Each access goes to Java, so two reads
                // can see different contents if the Java side changed in between.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setDownloadingDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setDownloadingDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setDownloadingDownloads.(Ljava/util/List;)V";
                // Converts the assigned list and hands it to setDownloadingDownloads as its single
                // argument.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the temporary list reference in every case, then keeps the managed
                    // list reachable up to here.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Downloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getDownloads' and count(parameter)=0]"
            [Register("getDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getDownloads.()Ljava/util/List;";

                // Reads the full list through getDownloads with virtual dispatch, in the same way
                // as the per-state lists.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setDownloads.(Ljava/util/List;)V";
                // Sends the assigned list to setDownloads. Update above instead passes a list
                // through the separate update method.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes the temporary reference whether or not setDownloads threw.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> FailedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getFailedDownloads' and count(parameter)=0]"
            [Register("getFailedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getFailedDownloads.()Ljava/util/List;";

                // Reads through getFailedDownloads and takes over the returned local reference in
                // the line below.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setFailedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setFailedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setFailedDownloads.(Ljava/util/List;)V";
                // Converts the assigned list for setFailedDownloads using the same signature key
                // as the other list setters.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the temporary list reference in every case.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe int GroupDownloadProgress
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getGroupDownloadProgress' and count(parameter)=0]"
            [Register("getGroupDownloadProgress", "()I", "")]
            get
            {
                const string __id = "getGroupDownloadProgress.()I";

                // Returns the int straight from getGroupDownloadProgress, with no conversion or
                // range check here. The property has no setter.
                var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
                return __rm;
            }
        }

        public unsafe int Id
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getId' and count(parameter)=0]"
            [Register("getId", "()I", "")]
            get
            {
                const string __id = "getId.()I";

                // Reads the id from Java on every access. The value given to the constructor is
                // not stored on the managed side.
                var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
                return __rm;
            }
        }

        public unsafe string Namespace
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getNamespace' and count(parameter)=0]"
            [Register("getNamespace", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getNamespace.()Ljava/lang/String;";

                // Reads the namespace from Java on every access rather than from the value given
                // to the constructor.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // GetString turns the Java string into a .NET string and takes over the local
                // reference.
                return Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2core.IFetchObserver> Observers
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getObservers' and count(parameter)=0]"
            [Register("getObservers", "()Ljava/util/Set;", "")]
            get
            {
                const string __id = "getObservers.()Ljava/util/Set;";

                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // The Java getter returns a java.util.Set, so the result is wrapped with JavaSet
                // and exposed as ICollection<IFetchObserver> rather than IList. There is no
                // setter.
                return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2core.IFetchObserver>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> PausedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getPausedDownloads' and count(parameter)=0]"
            [Register("getPausedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getPausedDownloads.()Ljava/util/List;";

                // Reads through getPausedDownloads and wraps the result, taking over its local
                // reference.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setPausedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setPausedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setPausedDownloads.(Ljava/util/List;)V";
                // Converts the assigned list before setPausedDownloads is called.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes the temporary reference even if setPausedDownloads throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> QueuedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getQueuedDownloads' and count(parameter)=0]"
            [Register("getQueuedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getQueuedDownloads.()Ljava/util/List;";

                // Reads through getQueuedDownloads with virtual dispatch, making a new JNI call on
                // each access.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setQueuedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setQueuedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setQueuedDownloads.(Ljava/util/List;)V";
                // Converts the assigned list for setQueuedDownloads.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the converted list in every case and keeps the managed list alive
                    // until here.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }

        public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> RemovedDownloads
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='getRemovedDownloads' and count(parameter)=0]"
            [Register("getRemovedDownloads", "()Ljava/util/List;", "")]
            get
            {
                const string __id = "getRemovedDownloads.()Ljava/util/List;";

                // Reads through getRemovedDownloads and wraps the returned list.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<IDownload>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.model']/class[@name='FetchGroupInfo']/method[@name='setRemovedDownloads' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Download&gt;']]"
            [Register("setRemovedDownloads", "(Ljava/util/List;)V", "")]
            set
            {
                const string __id = "setRemovedDownloads.(Ljava/util/List;)V";
                // Converts the assigned list for setRemovedDownloads, the last setter in this
                // pattern.
                IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.ToLocalJniHandle(value);
                try
                {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes the temporary list reference whether or not setRemovedDownloads
                    // succeeded.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }

        }
    }
}
