/*
 * Declares the managed view of a Java download object from a binding library. Each read-only
 * property getter is tied by a Register attribute to three things: a Java getter name, its JNI
 * signature, and a handler getter on IDownloadInvoker in the Fetch2Bindings.Droid assembly that
 * links a Java call to the managed member. Beyond these getters the interface has only Copy. It
 * extends IParcelable and ISerializable, so an implementing object must also support Android
 * Parcel writing and Java serialization.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Android.OS;
using Android.Net;
using Java.Util;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;

namespace Com.Ralbevex.Fetch2
{
    /// <summary>
    /// Interface responsible for providing a download instance. A download instance represents a unique request, file, id,
    /// group and network type.
    /// 
    /// <para></para> <b>Copy</b>
    /// Use the copy method to create a copy of the  download for safe eventing.
    /// </summary>
    [global::Android.Runtime.Register ("com/ralbevex/fetch2/Download", "", "Com.Ralbevex.Fetch2.IDownloadInvoker")]
    public interface IDownload : global::Android.OS.IParcelable, global::Java.IO.ISerializable {


        /// <summary>
        /// Returns the number of automatic retry attempts the download has currently made.
        /// </summary>
        int AutoRetryAttempts {
            // The signature "()I" is the JNI form of a no-argument method returning a Java int,
            // which matches the C# int here. The third string tells the runtime which invoker
            // handler to use when connecting a Java call to this getter.
            [Register ("getAutoRetryAttempts", "()I", "GetGetAutoRetryAttemptsHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Registered separately from AutoRetryAttempts under its own Java getter and handler.
        /// Changing either name string on its own breaks the link to the Java side.
        /// </summary>
        int AutoRetryMaxAttempts {
            [Register ("getAutoRetryMaxAttempts", "()I", "GetGetAutoRetryMaxAttemptsHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// "()J" is the JNI code for a Java long, so the Java value fits the C# long without
        /// narrowing.
        /// </summary>
        long Created {
            [Register ("getCreated", "()J", "GetGetCreatedHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// "()Z" is the JNI code for a Java boolean, bound here as a C# bool.
        /// </summary>
        bool DownloadOnEnqueue {
            [Register ("getDownloadOnEnqueue", "()Z", "GetGetDownloadOnEnqueueHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        long Downloaded {
            [Register ("getDownloaded", "()J", "GetGetDownloadedHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        long DownloadedBytesPerSecond {
            [Register ("getDownloadedBytesPerSecond", "()J", "GetGetDownloadedBytesPerSecondHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        EnqueueAction EnqueueAction {
            // Object return types are written as L, then a slash-separated class path, then a
            // semicolon. The type must match the bound EnqueueAction class exactly, or the method
            // lookup fails.
            [Register ("getEnqueueAction", "()Lcom/ralbevex/fetch2/EnqueueAction;", "GetGetEnqueueActionHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        Error Error {
            [Register ("getError", "()Lcom/ralbevex/fetch2/Error;", "GetGetErrorHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        long EtaInMilliSeconds {
            [Register ("getEtaInMilliSeconds", "()J", "GetGetEtaInMilliSecondsHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Extras comes from the fetch2core package, which is why the Com.Ralbevex.Fetch2core
        /// namespace is imported.
        /// </summary>
        Extras Extras {
            [Register ("getExtras", "()Lcom/ralbevex/fetch2core/Extras;", "GetGetExtrasHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        string File {
            [Register ("getFile", "()Ljava/lang/String;", "GetGetFileHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Spelled out with global:: because both System and Android.Net are imported. A bare Uri
        /// would be ambiguous between System.Uri and Android.Net.Uri.
        /// </summary>
        global::Android.Net.Uri FileUri {
            [Register ("getFileUri", "()Landroid/net/Uri;", "GetGetFileUriHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        int Group {
            [Register ("getGroup", "()I", "GetGetGroupHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// The Java java.util.Map is exposed as a nullable IDictionary of strings, so callers must
        /// handle a null result.
        /// </summary>
        global::System.Collections.Generic.IDictionary<string, string>? Headers {
            [Register ("getHeaders", "()Ljava/util/Map;", "GetGetHeadersHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        int Id {
            [Register ("getId", "()I", "GetGetIdHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Identifier is a separate long getter from the int Id above. The two are registered to
        /// different Java methods and must not be swapped.
        /// </summary>
        long Identifier {
            [Register ("getIdentifier", "()J", "GetGetIdentifierHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        string Namespace {
            [Register ("getNamespace", "()Ljava/lang/String;", "GetGetNamespaceHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        NetworkType NetworkType {
            [Register ("getNetworkType", "()Lcom/ralbevex/fetch2/NetworkType;", "GetGetNetworkTypeHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        Priority Priority {
            [Register ("getPriority", "()Lcom/ralbevex/fetch2/Priority;", "GetGetPriorityHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        int Progress {
            [Register ("getProgress", "()I", "GetGetProgressHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        Request Request {
            [Register ("getRequest", "()Lcom/ralbevex/fetch2/Request;", "GetGetRequestHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        Status Status {
            [Register ("getStatus", "()Lcom/ralbevex/fetch2/Status;", "GetGetStatusHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Tag is the only string property declared nullable. File, Namespace and Url are declared
        /// non-nullable.
        /// </summary>
        string? Tag {
            [Register ("getTag", "()Ljava/lang/String;", "GetGetTagHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        long Total {
            [Register ("getTotal", "()J", "GetGetTotalHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Url is the last getter. The Copy method after it is bound to Java's
        /// com/ralbevex/fetch2/Download return type and surfaces as a nullable IDownload.
        /// </summary>
        string Url {
            [Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")] get;
        }

        /// <summary>
        /// Returns a copy of the download.
        /// 
        /// <para></para>Use the copy method to create a copy of the  download for safe eventing.
        /// </summary>
        /// 
        /// <returns> Copy of the download object.
        /// </returns>
        [Register ("copy", "()Lcom/ralbevex/fetch2/Download;", "GetCopyHandler:Com.Ralbevex.Fetch2.IDownloadInvoker, Fetch2Bindings.Droid")]
        IDownload? Copy ();

    }
}
