/*
 * Exposes a Java storage interface to managed code as a C# interface, so Java and .NET code can
 * call or implement the same contract. Each member carries its Java method name and JNI type
 * descriptor, which the Android runtime uses to match calls across the boundary.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core
{
    /// <summary>
    /// The third argument names the invoker type that the runtime uses to wrap a Java object
    /// implementing this interface when it reaches managed code.
    /// </summary>
    [Register("com/ralbevex/fetch2core/StorageResolver", "", "Com.Ralbevex.Fetch2core.IStorageResolverInvoker")]
    public interface IStorageResolver : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// In the descriptor, a String and a boolean (Z) go in and a String comes back; changing
        /// the C# signature without updating it breaks the binding.
        /// </summary>
        [global::Android.Runtime.Register("createFile", "(Ljava/lang/String;Z)Ljava/lang/String;", "GetCreateFile_Ljava_lang_String_ZHandler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        string CreateFile(string file, bool increment);

        [global::Android.Runtime.Register("deleteFile", "(Ljava/lang/String;)Z", "GetDeleteFile_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        bool DeleteFile(string file);

        [global::Android.Runtime.Register("fileExists", "(Ljava/lang/String;)Z", "GetFileExists_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        bool FileExists(string file);

        /// <summary>
        /// Downloader$ServerRequest is Java's nested ServerRequest class inside Downloader,
        /// surfaced here as DownloaderServerRequest.
        /// </summary>
        [global::Android.Runtime.Register("getDirectoryForFileDownloaderTypeParallel", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/lang/String;", "GetGetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        string GetDirectoryForFileDownloaderTypeParallel(DownloaderServerRequest request);

        [global::Android.Runtime.Register("getRequestOutputResourceWrapper", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "GetGetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        OutputResourceWrapper GetRequestOutputResourceWrapper(DownloaderServerRequest request);

        /// <summary>
        /// J is Java's 64-bit long, matching C# long.
        /// </summary>
        [global::Android.Runtime.Register("preAllocateFile", "(Ljava/lang/String;J)Z", "GetPreAllocateFile_Ljava_lang_String_JHandler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        bool PreAllocateFile(string file, long contentLength);

        /// <summary>
        /// Takes two Strings and returns a boolean, so the argument order must match the Java side.
        /// </summary>
        [global::Android.Runtime.Register("renameFile", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetRenameFile_Ljava_lang_String_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2core.IStorageResolverInvoker, Fetch2CoreBindings.Droid")]
        bool RenameFile(string oldFile, string newFile);
    }
}
