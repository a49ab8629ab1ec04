/*
 * Exposes a Java error enum to C# through JNI, with one property per constant plus the getValue,
 * valueOf and values members, all routed through the shared _members table. Constant properties
 * read a Java static field on each access, and results are wrapped with GetObject or GetArray,
 * which take over the returned local reference. Beyond its int value, each constant exposes two
 * read-write properties, HttpResponse and Throwable, whose getters and setters call Java accessors
 * directly. Nothing is stored on the managed side, so a value set through one wrapper is read back
 * only by asking Java again. A nested Companion wrapper offers an instance form of the int lookup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
    [Register ("com/ralbevex/fetch2/Error", DoNotGenerateAcw = true)]
    public sealed class Error : Java.Lang.Enum {
        /// <summary>
        /// JNI member cache for the Java class. Every field, getter, setter and static call below
        /// is looked up here by a "name.signature" string, so those strings must match the Java
        /// declarations character for character.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/Error", typeof (Error));

        /// <summary>
        /// Like every constant property here, this one calls GetConstant on each read, which costs
        /// one JNI static field lookup. Keep the result in a local when a constant is needed
        /// repeatedly.
        /// </summary>
        [Register ("COMPLETED_NOT_ADDED_SUCCESSFULLY")]
        public static Error CompletedNotAddedSuccessfully {
            get { return GetConstant ("COMPLETED_NOT_ADDED_SUCCESSFULLY"); }
        }
        [Register ("CONNECTION_TIMED_OUT")]
        public static Error ConnectionTimedOut {
            get { return GetConstant ("CONNECTION_TIMED_OUT"); }
        }
        [Register ("DOWNLOAD_NOT_FOUND")]
        public static Error DownloadNotFound {
            get { return GetConstant ("DOWNLOAD_NOT_FOUND"); }
        }
        [Register ("EMPTY_RESPONSE_FROM_SERVER")]
        public static Error EmptyResponseFromServer {
            get { return GetConstant ("EMPTY_RESPONSE_FROM_SERVER"); }
        }
        [Register ("ENQUEUED_REQUESTS_ARE_NOT_DISTINCT")]
        public static Error EnqueuedRequestsAreNotDistinct {
            get { return GetConstant ("ENQUEUED_REQUESTS_ARE_NOT_DISTINCT"); }
        }
        [Register ("ENQUEUE_NOT_SUCCESSFUL")]
        public static Error EnqueueNotSuccessful {
            get { return GetConstant ("ENQUEUE_NOT_SUCCESSFUL"); }
        }
        [Register ("FAILED_TO_ADD_COMPLETED_DOWNLOAD")]
        public static Error FailedToAddCompletedDownload {
            get { return GetConstant ("FAILED_TO_ADD_COMPLETED_DOWNLOAD"); }
        }
        [Register ("FAILED_TO_RENAME_FILE")]
        public static Error FailedToRenameFile {
            get { return GetConstant ("FAILED_TO_RENAME_FILE"); }
        }
        [Register ("FAILED_TO_RENAME_INCOMPLETE_DOWNLOAD_FILE")]
        public static Error FailedToRenameIncompleteDownloadFile {
            get { return GetConstant ("FAILED_TO_RENAME_INCOMPLETE_DOWNLOAD_FILE"); }
        }
        [Register ("FAILED_TO_UPDATE_REQUEST")]
        public static Error FailedToUpdateRequest {
            get { return GetConstant ("FAILED_TO_UPDATE_REQUEST"); }
        }
        [Register ("FETCH_DATABASE_ERROR")]
        public static Error FetchDatabaseError {
            get { return GetConstant ("FETCH_DATABASE_ERROR"); }
        }
        [Register ("FETCH_FILE_SERVER_INVALID_RESPONSE")]
        public static Error FetchFileServerInvalidResponse {
            get { return GetConstant ("FETCH_FILE_SERVER_INVALID_RESPONSE"); }
        }
        [Register ("FETCH_FILE_SERVER_URL_INVALID")]
        public static Error FetchFileServerUrlInvalid {
            get { return GetConstant ("FETCH_FILE_SERVER_URL_INVALID"); }
        }
        [Register ("FILE_ALLOCATION_FAILED")]
        public static Error FileAllocationFailed {
            get { return GetConstant ("FILE_ALLOCATION_FAILED"); }
        }
        [Register ("FILE_NOT_CREATED")]
        public static Error FileNotCreated {
            get { return GetConstant ("FILE_NOT_CREATED"); }
        }
        [Register ("FILE_NOT_FOUND")]
        public static Error FileNotFound {
            get { return GetConstant ("FILE_NOT_FOUND"); }
        }
        [Register ("HTTP_NOT_FOUND")]
        public static Error HttpNotFound {
            get { return GetConstant ("HTTP_NOT_FOUND"); }
        }
        [Register ("INVALID_CONTENT_HASH")]
        public static Error InvalidContentHash {
            get { return GetConstant ("INVALID_CONTENT_HASH"); }
        }
        [Register ("NONE")]
        public static Error None {
            get { return GetConstant ("NONE"); }
        }
        [Register ("NO_NETWORK_CONNECTION")]
        public static Error NoNetworkConnection {
            get { return GetConstant ("NO_NETWORK_CONNECTION"); }
        }
        [Register ("NO_STORAGE_SPACE")]
        public static Error NoStorageSpace {
            get { return GetConstant ("NO_STORAGE_SPACE"); }
        }
        [Register ("REQUEST_ALREADY_EXIST")]
        public static Error RequestAlreadyExist {
            get { return GetConstant ("REQUEST_ALREADY_EXIST"); }
        }
        [Register ("REQUEST_DOES_NOT_EXIST")]
        public static Error RequestDoesNotExist {
            get { return GetConstant ("REQUEST_DOES_NOT_EXIST"); }
        }
        [Register ("REQUEST_NOT_SUCCESSFUL")]
        public static Error RequestNotSuccessful {
            get { return GetConstant ("REQUEST_NOT_SUCCESSFUL"); }
        }
        [Register ("REQUEST_WITH_FILE_PATH_ALREADY_EXIST")]
        public static Error RequestWithFilePathAlreadyExist {
            get { return GetConstant ("REQUEST_WITH_FILE_PATH_ALREADY_EXIST"); }
        }
        [Register ("REQUEST_WITH_ID_ALREADY_EXIST")]
        public static Error RequestWithIdAlreadyExist {
            get { return GetConstant ("REQUEST_WITH_ID_ALREADY_EXIST"); }
        }
        [Register ("UNKNOWN")]
        public static Error Unknown {
            get { return GetConstant ("UNKNOWN"); }
        }
        [Register ("UNKNOWN_HOST")]
        public static Error UnknownHost {
            get { return GetConstant ("UNKNOWN_HOST"); }
        }
        [Register ("UNKNOWN_IO_ERROR")]
        public static Error UnknownIoError {
            get { return GetConstant ("UNKNOWN_IO_ERROR"); }
        }
        [Register ("WRITE_PERMISSION_DENIED")]
        public static Error WritePermissionDenied {
            get { return GetConstant ("WRITE_PERMISSION_DENIED"); }
        }

        /// <summary>
        /// Appends the enum's type descriptor to the name to form the field key. For example,
        /// "NONE" becomes "NONE.Lcom/ralbevex/fetch2/Error;". GetObject with TransferLocalRef takes
        /// ownership of the local reference, so no explicit delete follows.
        /// </summary>
        static Error GetConstant (string name)
        {
            var reference = _members.StaticFields.GetObjectValue (name + ".Lcom/ralbevex/fetch2/Error;");
            return GetObject<Error> (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handle of the Java class held by the member cache, exposed inside this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold overrides report this type's Java class and managed type to the
        /// Java.Lang.Object base instead of the base's own. The attributes keep them out of
        /// debugger views and IntelliSense.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java reference, with transfer saying whether the wrapper now
        /// owns the handle. Being internal, it means instances only arise from lookups in this
        /// assembly.
        /// </summary>
        internal Error (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Reads and writes the Java-side response object through getHttpResponse and
        /// setHttpResponse. The getter wraps whatever reference Java returns.
        /// </summary>
        public unsafe Com.Ralbevex.Fetch2core.DownloaderResponse HttpResponse {
            [Register ("getHttpResponse", "()Lcom/ralbevex/fetch2core/Downloader$Response;", "")]
            get {
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHttpResponse.()Lcom/ralbevex/fetch2core/Downloader$Response;", this, null);
                return GetObject<Com.Ralbevex.Fetch2core.DownloaderResponse> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setHttpResponse", "(Lcom/ralbevex/fetch2core/Downloader$Response;)V", "")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    // Null is sent as IntPtr.Zero, which is Java null. A non-null value is cast to
                    // Java.Lang.Object to reach its JNI handle, so it must be a Java-backed
                    // object.
                    args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHttpResponse.(Lcom/ralbevex/fetch2core/Downloader$Response;)V", this, args);
                } finally {
                    // Keeps the managed wrapper reachable until the Java call returns. Otherwise
                    // it could be collected while Java is still using the handle taken from it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Same pattern as HttpResponse, but for a Java Throwable. Null maps to Java null, and the
        /// getter wraps whatever reference Java returns.
        /// </summary>
        public unsafe Java.Lang.Throwable Throwable {
            [Register ("getThrowable", "()Ljava/lang/Throwable;", "")]
            get {
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getThrowable.()Ljava/lang/Throwable;", this, null);
                return GetObject<Java.Lang.Throwable> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setThrowable", "(Ljava/lang/Throwable;)V", "")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setThrowable.(Ljava/lang/Throwable;)V", this, args);
                } finally {
                    // Keeps value alive across the setter call, so its handle stays valid while
                    // Java reads it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Nonvirtual call to Java getValue(), which returns the constant's int unchanged.
        /// ValueOf(int) is the Java-side lookup going the other way.
        /// </summary>
        public unsafe int Value {
            [Register ("getValue", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getValue.()I", this, null); }
        }

        /// <summary>
        /// Forwards the int to Java's static valueOf(int) and wraps the resulting reference as a
        /// managed Error.
        /// </summary>
        [Register ("valueOf", "(I)Lcom/ralbevex/fetch2/Error;", "")]
        public static unsafe Error ValueOf (int value)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value);
            var reference = _members.StaticMethods.InvokeObjectMethod ("valueOf.(I)Lcom/ralbevex/fetch2/Error;", args);
            return GetObject<Error> (reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("valueOf", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/Error;", "")]
        public static unsafe Error ValueOf (string p0)
        {
            // Creates a Java string local reference for the name. The finally block deletes it
            // whether or not the static call throws.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (native_p0);
                var reference = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/ralbevex/fetch2/Error;", args);
                return GetObject<Error> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [Register ("values", "()[Lcom/ralbevex/fetch2/Error;", "")]
        public static unsafe Error[] Values ()
        {
            // Calls Java values() and converts the returned array reference into a managed
            // Error[]. GetArray takes over the local reference.
            var reference = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/ralbevex/fetch2/Error;", null);
            return (Error[]) JNIEnv.GetArray (reference.Handle, JniHandleOwnership.TransferLocalRef, typeof (Error));
        }

        /// <summary>
        /// Nested Java class with a separate member cache. Its ValueOf(int) is an instance method,
        /// so a Companion object must first come from Java.
        /// </summary>
        [Register ("com/ralbevex/fetch2/Error$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/Error$Companion", typeof (Companion));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable (DebuggerBrowsableState.Never)]
            [EditorBrowsable (EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Same int-to-constant lookup as the static ValueOf on Error, but invoked nonvirtually
            /// on this Companion instance through the companion's own _members.
            /// </summary>
            [Register ("valueOf", "(I)Lcom/ralbevex/fetch2/Error;", "")]
            public unsafe Error ValueOf (int value)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (value);
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("valueOf.(I)Lcom/ralbevex/fetch2/Error;", this, args);
                return GetObject<Error> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
