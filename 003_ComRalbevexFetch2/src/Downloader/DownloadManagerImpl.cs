/*
 * Wraps a Java download manager object so managed code can drive it through JNI. The constructor
 * creates the Java peer first, and every later member dispatches on that peer's handle. Each
 * member packs its arguments into a JniArgumentValue buffer and calls the matching Java method by
 * its name-and-signature id through the shared _members table. It then converts the returned JNI
 * reference into a managed value. Reference arguments are kept alive with GC.KeepAlive until the
 * Java call returns, and returned local references go to converters with TransferLocalRef, so the
 * converter takes ownership of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Downloader {

  /// <summary>
  /// Maps this managed class to the Java class name; DoNotGenerateAcw=true means no Android
  /// callable wrapper is produced for it, so the Java class must already exist.
  /// </summary>
  [global::Android.Runtime.Register ("com/ralbevex/fetch2/downloader/DownloadManagerImpl", DoNotGenerateAcw=true)]
  public sealed class DownloadManagerImpl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager, global::Java.IO.ICloseable {
    internal static IntPtr class_ref {
      // This is the JNI class handle for com/ralbevex/fetch2/downloader/DownloadManagerImpl, taken
      // from the shared peer members.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }
    
    /// <summary>
    /// Returns the shared static _members, so base-class helpers resolve methods against this Java
    /// class rather than a per-instance table.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    /// <summary>
    /// Reports this binding's own Java class handle, the same value class_ref gives.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Reports DownloadManagerImpl as the managed peer type registered in _members.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java object instead of creating one; transfer says whether this wrapper
    /// takes over the given reference or leaves it with the caller.
    /// </summary>
    internal DownloadManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// One static table for the class, built from the Java class name; all instance calls below
    /// look up their Java methods through it by id string.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/downloader/DownloadManagerImpl", typeof (DownloadManagerImpl));


    /// <summary>
    /// The signature lists 17 parameters in order, from Downloader to the final boolean, and it
    /// must match the 17 slots filled in __args exactly.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "(Lcom/ralbevex/fetch2core/Downloader;IJLcom/ralbevex/fetch2core/Logger;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;ZLcom/ralbevex/fetch2/helper/DownloadInfoUpdater;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2core/FileServerDownloader;ZLcom/ralbevex/fetch2core/StorageResolver;Landroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;IZ)V", "")]
    public unsafe DownloadManagerImpl (global::Com.Ralbevex.Fetch2core.IDownloader? httpDownloader, int concurrentLimit, long progressReportingIntervalMillis, global::Com.Ralbevex.Fetch2core.ILogger? logger, global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider? networkInfoProvider, bool retryOnNetworkGain, global::Com.Ralbevex.Fetch2.Helper.DownloadInfoUpdater? downloadInfoUpdater, global::Com.Ralbevex.Fetch2.Downloader.DownloadManagerCoordinator? downloadManagerCoordinator, global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator? listenerCoordinator, global::Com.Ralbevex.Fetch2core.IFileServerDownloader? fileServerDownloader, bool hashCheckingEnabled, global::Com.Ralbevex.Fetch2core.IStorageResolver? storageResolver, global::Android.Content.Context? context, string? @namespace, global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider? groupInfoProvider, int globalAutoRetryMaxAttempts, bool preAllocateFileOnCreation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A nonzero Handle means a Java peer is already attached, so creating a second one is
      // skipped.
      if (Handle != IntPtr.Zero)
        return;

      // The namespace string is the only argument that needs a new Java string; it is a local
      // reference released in the finally block.
      IntPtr native_namespace = JNIEnv.NewString (@namespace);
      try {
        // One slot per constructor parameter, indexed 0 to 16. A null managed reference is passed
        // as IntPtr.Zero, which Java sees as null; primitives are copied by value.
        JniArgumentValue* __args = stackalloc JniArgumentValue [17];
        // Interface-typed arguments are cast to Java.Lang.Object to reach Handle, so an
        // implementation that is not a Java.Lang.Object throws InvalidCastException here.
        __args [0] = new JniArgumentValue ((httpDownloader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) httpDownloader).Handle);
        __args [1] = new JniArgumentValue (concurrentLimit);
        __args [2] = new JniArgumentValue (progressReportingIntervalMillis);
        __args [3] = new JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
        __args [4] = new JniArgumentValue ((networkInfoProvider == null) ? IntPtr.Zero : networkInfoProvider.Handle);
        __args [5] = new JniArgumentValue (retryOnNetworkGain);
        __args [6] = new JniArgumentValue ((downloadInfoUpdater == null) ? IntPtr.Zero : downloadInfoUpdater.Handle);
        __args [7] = new JniArgumentValue ((downloadManagerCoordinator == null) ? IntPtr.Zero : downloadManagerCoordinator.Handle);
        __args [8] = new JniArgumentValue ((listenerCoordinator == null) ? IntPtr.Zero : listenerCoordinator.Handle);
        __args [9] = new JniArgumentValue ((fileServerDownloader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileServerDownloader).Handle);
        __args [10] = new JniArgumentValue (hashCheckingEnabled);
        __args [11] = new JniArgumentValue ((storageResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storageResolver).Handle);
        __args [12] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
        __args [13] = new JniArgumentValue (native_namespace);
        __args [14] = new JniArgumentValue ((groupInfoProvider == null) ? IntPtr.Zero : groupInfoProvider.Handle);
        __args [15] = new JniArgumentValue (globalAutoRetryMaxAttempts);
        __args [16] = new JniArgumentValue (preAllocateFileOnCreation);
        // Creation takes three steps in this order. StartCreateInstance yields the new Java
        // reference. SetHandle attaches it to this wrapper and takes over the local ref.
        // FinishCreateInstance then completes the constructor call with the same signature and
        // arguments. Swapping them would leave the finish step without a handle on this wrapper.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/ralbevex/fetch2core/Downloader;IJLcom/ralbevex/fetch2core/Logger;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;ZLcom/ralbevex/fetch2/helper/DownloadInfoUpdater;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2core/FileServerDownloader;ZLcom/ralbevex/fetch2core/StorageResolver;Landroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;IZ)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Lcom/ralbevex/fetch2core/Downloader;IJLcom/ralbevex/fetch2core/Logger;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;ZLcom/ralbevex/fetch2/helper/DownloadInfoUpdater;Lcom/ralbevex/fetch2/downloader/DownloadManagerCoordinator;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Lcom/ralbevex/fetch2core/FileServerDownloader;ZLcom/ralbevex/fetch2core/StorageResolver;Landroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;IZ)V", this, __args);
      } finally {
        // Runs even if construction throws. The namespace local ref is deleted, and each reference
        // argument is kept alive until now: its raw handle was copied into __args, so collecting
        // the wrapper earlier could release the Java object mid-call. Primitive arguments need no
        // KeepAlive.
        JNIEnv.DeleteLocalRef (native_namespace);
        GC.KeepAlive (httpDownloader);
        GC.KeepAlive (logger);
        GC.KeepAlive (networkInfoProvider);
        GC.KeepAlive (downloadInfoUpdater);
        GC.KeepAlive (downloadManagerCoordinator);
        GC.KeepAlive (listenerCoordinator);
        GC.KeepAlive (fileServerDownloader);
        GC.KeepAlive (storageResolver);
        GC.KeepAlive (context);
        GC.KeepAlive (groupInfoProvider);
      }
    }

    /// <summary>
    /// The Java int result is returned directly with no conversion; the empty finally has no
    /// references to release.
    /// </summary>
    public unsafe int ActiveDownloadCount {
      [global::Android.Runtime.Register ("getActiveDownloadCount", "()I", "")]
      get {
        const string __id = "getActiveDownloadCount.()I";
        try {
          var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
    }

    /// <summary>
    /// The returned java.util.List is wrapped as a JavaList, which takes ownership of the local
    /// reference, so the caller must not delete it.
    /// </summary>
    public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? ActiveDownloads {
      [global::Android.Runtime.Register ("getActiveDownloads", "()Ljava/util/List;", "")]
      get {
        const string __id = "getActiveDownloads.()Ljava/util/List;";
        try {
          var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
          return JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    /// <summary>
    /// Elements arrive as boxed Java Integer objects, not managed ints, so callers must unbox each
    /// one.
    /// </summary>
    public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ActiveDownloadsIds {
      [global::Android.Runtime.Register ("getActiveDownloadsIds", "()Ljava/util/List;", "")]
      get {
        const string __id = "getActiveDownloadsIds.()Ljava/util/List;";
        try {
          var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
          return JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    /// <summary>
    /// Reads the limit straight from the Java object; it may differ from the concurrentLimit given
    /// to the constructor if the setter has run since.
    /// </summary>
    public unsafe int ConcurrentLimit {
      [global::Android.Runtime.Register ("getConcurrentLimit", "()I", "")]
      get {
        const string __id = "getConcurrentLimit.()I";
        try {
          var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
      // Passes value as the single int argument of setConcurrentLimit; no range check is made on
      // the managed side, and any limits are left to the Java method.
      [global::Android.Runtime.Register ("setConcurrentLimit", "(I)V", "")]
      set {
        const string __id = "setConcurrentLimit.(I)V";
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// GetObject returns a managed wrapper for the returned delegate reference and takes over the
    /// local ref.
    /// </summary>
    public unsafe global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate? FileDownloaderDelegate {
      [global::Android.Runtime.Register ("getFileDownloaderDelegate", "()Lcom/ralbevex/fetch2/downloader/FileDownloader$Delegate;", "")]
      get {
        const string __id = "getFileDownloaderDelegate.()Lcom/ralbevex/fetch2/downloader/FileDownloader$Delegate;";
        try {
          var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
          return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloaderDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    /// <summary>
    /// The Java boolean result is returned as is.
    /// </summary>
    [global::Android.Runtime.Register ("canAccommodateNewDownload", "()Z", "")]
    public unsafe bool CanAccommodateNewDownload ()
    {
      const string __id = "canAccommodateNewDownload.()Z";
      try {
        var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
        return __rm;
      } finally {
      }
    }

    /// <summary>
    /// downloadId is passed as a plain int; the Java method's boolean result is returned unchanged.
    /// </summary>
    [global::Android.Runtime.Register ("cancel", "(I)Z", "")]
    public unsafe bool Cancel (int downloadId)
    {
      const string __id = "cancel.(I)Z";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (downloadId);
        var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
        return __rm;
      } finally {
      }
    }

    /// <summary>
    /// No arguments and no result; any effect comes from the Java method.
    /// </summary>
    [global::Android.Runtime.Register ("cancelAll", "()V", "")]
    public unsafe void CancelAll ()
    {
      const string __id = "cancelAll.()V";
      try {
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
      } finally {
      }
    }

    /// <summary>
    /// Calls the Java close method; it is also the ICloseable member this class implements.
    /// </summary>
    [global::Android.Runtime.Register ("close", "()V", "")]
    public unsafe void Close ()
    {
      const string __id = "close.()V";
      try {
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
      } finally {
      }
    }

    /// <summary>
    /// downloadId is passed as a plain int, and the boolean answer comes directly from Java.
    /// </summary>
    [global::Android.Runtime.Register ("contains", "(I)Z", "")]
    public unsafe bool Contains (int downloadId)
    {
      const string __id = "contains.(I)Z";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (downloadId);
        var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
        return __rm;
      } finally {
      }
    }

    /// <summary>
    /// JNIEnv.GetString converts the returned Java string to a managed string and releases the
    /// local reference.
    /// </summary>
    [global::Android.Runtime.Register ("getDownloadFileTempDir", "(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;", "")]
    public unsafe string? GetDownloadFileTempDir (global::Com.Ralbevex.Fetch2.IDownload? download)
    {
      const string __id = "getDownloadFileTempDir.(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null download becomes IntPtr.Zero; a non-null one must be a Java.Lang.Object or the
        // cast throws.
        __args [0] = new JniArgumentValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      } finally {
        GC.KeepAlive (download);
      }
    }

    /// <summary>
    /// The returned FileDownloader reference is wrapped by GetObject, which takes ownership of the
    /// local ref.
    /// </summary>
    [global::Android.Runtime.Register ("getNewFileDownloaderForDownload", "(Lcom/ralbevex/fetch2/Download;)Lcom/ralbevex/fetch2/downloader/FileDownloader;", "")]
    public unsafe global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader? GetNewFileDownloaderForDownload (global::Com.Ralbevex.Fetch2.IDownload? download)
    {
      const string __id = "getNewFileDownloaderForDownload.(Lcom/ralbevex/fetch2/Download;)Lcom/ralbevex/fetch2/downloader/FileDownloader;";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      } finally {
        // Keeps the download wrapper alive until the Java call has finished using its handle.
        GC.KeepAlive (download);
      }
    }

    /// <summary>
    /// Reads the closed state from the Java object on each access; nothing is cached on the managed
    /// side.
    /// </summary>
    public unsafe bool IsClosed {
      [global::Android.Runtime.Register ("isClosed", "()Z", "")]
      get {
        const string __id = "isClosed.()Z";
        try {
          var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
          return __rm;
        } finally {
        }
      }
    }

    /// <summary>
    /// The download is passed by handle and its boolean result is returned unchanged.
    /// </summary>
    [global::Android.Runtime.Register ("start", "(Lcom/ralbevex/fetch2/Download;)Z", "")]
    public unsafe bool Start (global::Com.Ralbevex.Fetch2.IDownload? download)
    {
      const string __id = "start.(Lcom/ralbevex/fetch2/Download;)Z";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
        var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
        return __rm;
      } finally {
        // Keeps the download wrapper alive until start has returned, since only its raw handle was
        // passed.
        GC.KeepAlive (download);
      }
    }
  }
}
