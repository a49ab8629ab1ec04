/*
 * Exposes the static helpers of the Java class com/ralbevex/fetch2/util/FetchUtils to .NET,
 * together with a nested peer for FetchUtils$WhenMappings that has no callable members. Each
 * method finds its Java static method in the shared _members table using the name-and-signature
 * string in __id, then fills a stack-allocated argument array in signature order. It converts the
 * JNI result into a bool, int, long, string or managed peer. Managed strings become Java string
 * local references before the call and are deleted in finally, and object arguments are kept alive
 * until the call returns. Apart from _members, the class keeps no state of its own.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Util
{
        // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.util']/class[@name='FetchUtils']"
        [Register ("com/ralbevex/fetch2/util/FetchUtils", DoNotGenerateAcw=true)]
        public sealed class FetchUtils : global::Java.Lang.Object {

            /// <summary>
            /// JNI class handle for com/ralbevex/fetch2/util/FetchUtils, taken from the lookup that
            /// _members holds, so repeated reads do not search for the class again.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Shared by every static call below. The Java class and each method ID are resolved
            /// through it, so each __id must match the Java declaration character for character.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/util/FetchUtils", typeof (FetchUtils));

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
            /// Lets the runtime wrap an existing Java FetchUtils reference; transfer decides
            /// whether the wrapper owns that reference.
            /// </summary>
            internal FetchUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            [global::Android.Runtime.Register ("canCancelDownload", "(Lcom/ralbevex/fetch2/Download;)Z", "")]
            public static unsafe bool CanCancelDownload (global::Com.Ralbevex.Fetch2.IDownload? download)
            {
                const string __id = "canCancelDownload.(Lcom/ralbevex/fetch2/Download;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null download is sent as a Java null. An IDownload that does not derive
                    // from Java.Lang.Object makes this cast throw InvalidCastException before Java
                    // is called.
                    __args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                    // The static method returns a JNI boolean (Z), which is read back as a .NET
                    // bool.
                    return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                } finally {
                    // Keeps the wrapper reachable until Java returns, so its Java reference is not
                    // released while the raw handle in __args is still in use.
                    GC.KeepAlive (download);
                }
            }

            /// <summary>
            /// Follows the same path as CanCancelDownload but calls canPauseDownload.
            /// </summary>
            [global::Android.Runtime.Register ("canPauseDownload", "(Lcom/ralbevex/fetch2/Download;)Z", "")]
            public static unsafe bool CanPauseDownload (global::Com.Ralbevex.Fetch2.IDownload? download)
            {
                const string __id = "canPauseDownload.(Lcom/ralbevex/fetch2/Download;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                    return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                } finally {
                    GC.KeepAlive (download);
                }
            }

            /// <summary>
            /// Follows the same path as CanCancelDownload but calls canResumeDownload.
            /// </summary>
            [global::Android.Runtime.Register ("canResumeDownload", "(Lcom/ralbevex/fetch2/Download;)Z", "")]
            public static unsafe bool CanResumeDownload (global::Com.Ralbevex.Fetch2.IDownload? download)
            {
                const string __id = "canResumeDownload.(Lcom/ralbevex/fetch2/Download;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                    return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                } finally {
                    GC.KeepAlive (download);
                }
            }

            /// <summary>
            /// Follows the same path as CanCancelDownload but calls canRetryDownload.
            /// </summary>
            [global::Android.Runtime.Register ("canRetryDownload", "(Lcom/ralbevex/fetch2/Download;)Z", "")]
            public static unsafe bool CanRetryDownload (global::Com.Ralbevex.Fetch2.IDownload? download)
            {
                const string __id = "canRetryDownload.(Lcom/ralbevex/fetch2/Download;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                    return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
                } finally {
                    GC.KeepAlive (download);
                }
            }

            [global::Android.Runtime.Register ("deleteAllInFolderForId", "(ILjava/lang/String;)V", "")]
            public static unsafe void DeleteAllInFolderForId (int id, string? fileTempDir)
            {
                const string __id = "deleteAllInFolderForId.(ILjava/lang/String;)V";
                // NewString makes a Java string local reference, and a null fileTempDir becomes a
                // Java null. It is created before the try, so the finally only ever deletes a
                // reference that exists.
                IntPtr native_fileTempDir = global::Android.Runtime.JNIEnv.NewString (fileTempDir);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (id);
                    __args [1] = new JniArgumentValue (native_fileTempDir);
                    // Slots follow (ILjava/lang/String;)V: id as a JNI int, then the directory
                    // string; nothing is returned.
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    // Deletes the string reference even when the Java call throws, since the Java
                    // method does not take ownership of it.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileTempDir);
                }
            }

            [global::Android.Runtime.Register ("getCatalogServerRequestFromRequest", "(Lcom/ralbevex/fetch2/Request;)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;", "")]
            public static unsafe global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? GetCatalogServerRequestFromRequest (global::Com.Ralbevex.Fetch2.Request? request)
            {
                const string __id = "getCatalogServerRequestFromRequest.(Lcom/ralbevex/fetch2/Request;)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
                    // The return type is the nested Java class Downloader$ServerRequest, where the
                    // $ marks nesting; on the managed side it is DownloaderServerRequest.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    // GetObject takes over the returned local reference and gives null when Java
                    // returns null.
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive (request);
                }
            }

            [global::Android.Runtime.Register ("getDownloadedInfoFilePath", "(IILjava/lang/String;)Ljava/lang/String;", "")]
            public static unsafe string? GetDownloadedInfoFilePath (int id, int position, string? fileTempDir)
            {
                const string __id = "getDownloadedInfoFilePath.(IILjava/lang/String;)Ljava/lang/String;";
                IntPtr native_fileTempDir = global::Android.Runtime.JNIEnv.NewString (fileTempDir);
                try {
                    // Three slots in signature order (IILjava/lang/String;): id, position, then
                    // the directory string.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue (id);
                    __args [1] = new JniArgumentValue (position);
                    __args [2] = new JniArgumentValue (native_fileTempDir);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    // GetString reads the returned Java string into a .NET string and, because of
                    // TransferLocalRef, deletes the local reference; a null Java string gives
                    // null.
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileTempDir);
                }
            }

            [global::Android.Runtime.Register ("getFileSliceInfo", "(IJ)Lcom/ralbevex/fetch2core/FileSliceInfo;", "")]
            public static unsafe global::Com.Ralbevex.Fetch2core.FileSliceInfo? GetFileSliceInfo (int fileSliceSize, long totalBytes)
            {
                const string __id = "getFileSliceInfo.(IJ)Lcom/ralbevex/fetch2core/FileSliceInfo;";
                // Only primitives cross here, an int and a 64-bit long (J), so there are no
                // references to delete or wrappers to keep alive. For example, a totalBytes of
                // 5000000000, which is above int.MaxValue, passes intact because its slot is a
                // long.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (fileSliceSize);
                __args [1] = new JniArgumentValue (totalBytes);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The FileSliceInfo peer takes over the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.FileSliceInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register ("getMetaFilePath", "(ILjava/lang/String;)Ljava/lang/String;", "")]
            public static unsafe string? GetMetaFilePath (int id, string? fileTempDir)
            {
                const string __id = "getMetaFilePath.(ILjava/lang/String;)Ljava/lang/String;";
                // Does the same string round trip as GetDownloadedInfoFilePath, but with only id
                // and the directory.
                IntPtr native_fileTempDir = global::Android.Runtime.JNIEnv.NewString (fileTempDir);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (id);
                    __args [1] = new JniArgumentValue (native_fileTempDir);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileTempDir);
                }
            }

            [global::Android.Runtime.Register ("getPreviousSliceCount", "(ILjava/lang/String;)I", "")]
            public static unsafe int GetPreviousSliceCount (int id, string? fileTempDir)
            {
                const string __id = "getPreviousSliceCount.(ILjava/lang/String;)I";
                IntPtr native_fileTempDir = global::Android.Runtime.JNIEnv.NewString (fileTempDir);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (id);
                    __args [1] = new JniArgumentValue (native_fileTempDir);
                    // The JNI int (I) result is returned directly as the slice count.
                    return _members.StaticMethods.InvokeInt32Method (__id, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileTempDir);
                }
            }

            [global::Android.Runtime.Register ("getRequestForDownload", "(Lcom/ralbevex/fetch2/Download;Ljava/lang/String;)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;", "")]
            public static unsafe global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? GetRequestForDownload (global::Com.Ralbevex.Fetch2.IDownload? download, string? requestMethod)
            {
                const string __id = "getRequestForDownload.(Lcom/ralbevex/fetch2/Download;Ljava/lang/String;)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;";
                // Two-argument overload, chosen by its signature. requestMethod travels as a Java
                // string that is freed in finally, and download as an object handle that is kept
                // alive.
                IntPtr native_requestMethod = global::Android.Runtime.JNIEnv.NewString (requestMethod);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                    __args [1] = new JniArgumentValue (native_requestMethod);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestMethod);
                    GC.KeepAlive (download);
                }
            }

            [global::Android.Runtime.Register ("getRequestForDownload", "(Lcom/ralbevex/fetch2/Download;JJLjava/lang/String;I)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;", "")]
            public static unsafe global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? GetRequestForDownload (global::Com.Ralbevex.Fetch2.IDownload? download, long rangeStart, long rangeEnd, string? requestMethod, int segment)
            {
                const string __id = "getRequestForDownload.(Lcom/ralbevex/fetch2/Download;JJLjava/lang/String;I)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;";
                IntPtr native_requestMethod = global::Android.Runtime.JNIEnv.NewString (requestMethod);
                try {
                    // Slots must follow (Lcom/ralbevex/fetch2/Download;JJLjava/lang/String;I): the
                    // download handle, rangeStart and rangeEnd as longs, the requestMethod string,
                    // then segment as an int. Moving a slot would hand Java a value of the wrong
                    // JNI type.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                    __args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
                    __args [1] = new JniArgumentValue (rangeStart);
                    __args [2] = new JniArgumentValue (rangeEnd);
                    __args [3] = new JniArgumentValue (native_requestMethod);
                    __args [4] = new JniArgumentValue (segment);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Cleans up both kinds of argument: the string local reference is deleted and
                    // the download wrapper is kept reachable until now.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestMethod);
                    GC.KeepAlive (download);
                }
            }

            [global::Android.Runtime.Register ("getSavedDownloadedInfo", "(IILjava/lang/String;)J", "")]
            public static unsafe long GetSavedDownloadedInfo (int id, int position, string? fileTempDir)
            {
                // Takes the same arguments as GetDownloadedInfoFilePath, but the Java method
                // returns a JNI long (J), read with InvokeInt64Method.
                const string __id = "getSavedDownloadedInfo.(IILjava/lang/String;)J";
                IntPtr native_fileTempDir = global::Android.Runtime.JNIEnv.NewString (fileTempDir);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue (id);
                    __args [1] = new JniArgumentValue (position);
                    __args [2] = new JniArgumentValue (native_fileTempDir);
                    return _members.StaticMethods.InvokeInt64Method (__id, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileTempDir);
                }
            }

            [global::Android.Runtime.Register ("getServerRequestFromRequest", "(Lcom/ralbevex/fetch2/Request;)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;", "")]
            public static unsafe global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? GetServerRequestFromRequest (global::Com.Ralbevex.Fetch2.Request? request)
            {
                const string __id = "getServerRequestFromRequest.(Lcom/ralbevex/fetch2/Request;)Lcom/ralbevex/fetch2core/Downloader$ServerRequest;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Follows the same path as GetCatalogServerRequestFromRequest but calls
                    // getServerRequestFromRequest.
                    __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive (request);
                }
            }

            [global::Android.Runtime.Register ("saveCurrentSliceCount", "(IILjava/lang/String;)V", "")]
            public static unsafe void SaveCurrentSliceCount (int id, int SliceCount, string? fileTempDir)
            {
                const string __id = "saveCurrentSliceCount.(IILjava/lang/String;)V";
                IntPtr native_fileTempDir = global::Android.Runtime.JNIEnv.NewString (fileTempDir);
                try {
                    // Sends id, SliceCount and the directory string in that order to a void Java
                    // method; the string reference is deleted in finally.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue (id);
                    __args [1] = new JniArgumentValue (SliceCount);
                    __args [2] = new JniArgumentValue (native_fileTempDir);
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileTempDir);
                }
            }

            // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.util']/class[@name='FetchUtils.WhenMappings']"
            [Register ("com/ralbevex/fetch2/util/FetchUtils$WhenMappings", DoNotGenerateAcw=true)]
            public sealed class WhenMappings : global::Java.Lang.Object {

                /// <summary>
                /// Class handle for the nested Java class FetchUtils$WhenMappings. Only the peer
                /// members needed to wrap instances are present here, with no callable Java
                /// methods.
                /// </summary>
                internal static IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                /// <summary>
                /// Resolves the nested class by its $-separated Java name, keeping it apart from
                /// the outer FetchUtils table.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/util/FetchUtils$WhenMappings", typeof (WhenMappings));

                [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Lets the runtime wrap an existing FetchUtils$WhenMappings reference under the
                /// given ownership.
                /// </summary>
                internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            }
    }
}
