/*
 * Lets C# code use a Java download-handler object by forwarding each call through JNI to the Java
 * method of the same name and signature. Every member shares one static _members table, which is
 * tied to the JNI class name and is used both to create the Java instance and to invoke its
 * methods. A call runs the same way each time: it turns the C# arguments into JNI values (strings,
 * lists, maps, arrays or object handles) and invokes the Java method by a name-plus-signature key.
 * It then wraps the returned reference as a managed list or object and frees temporary local
 * references, keeping argument wrappers alive until the call returns. The C# side holds no state
 * of its own beyond the Java handle, and the nested type carries only the same peer plumbing.
 */
using System;
using System.Runtime;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Fetchns {
	/// <summary>
	/// Maps this sealed managed type onto an existing Java class. DoNotGenerateAcw=true means no
	/// Android callable wrapper is produced for it, so the Java class must already exist in the app
	/// and only the methods listed below can be reached.
	/// </summary>
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchHandlerImpl", DoNotGenerateAcw=true)]
	public sealed class FetchHandlerImpl : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java class, read from the shared _members table; `new`
		/// hides the base member of the same name, so code in this class gets this class's handle
		/// rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
			return _members.JniPeerType.PeerReference.Handle;
	}
}
	
/// <summary>
/// Hands the runtime the member table that resolves every constructor and method call below; all
/// members route through this single instance.
/// </summary>
[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Class handle the runtime compares against when deciding how to dispatch calls on this
		/// peer; it is the same handle class_ref returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type paired with ThresholdClass, letting the runtime tell whether an instance is
		/// exactly this type or a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as one returned from
		/// Java; transfer says whether this wrapper takes over the passed reference or leaves it
		/// with the caller.
		/// </summary>
		internal FetchHandlerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static and readonly, so it is created once per process at type initialisation; the
		/// slash-separated string must match the Java class name exactly or every lookup through it
		/// fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchHandlerImpl", typeof (FetchHandlerImpl));

		/// <summary>
		/// The registered JNI signature lists 15 parameters in order, with Z marking the two
		/// booleans at positions 5 and 14; the C# parameter list, the __args slots and both
		/// signature strings below must all stay in that same order.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/downloader/DownloadManager;Lcom/ralbevex/fetch2/helper/PriorityListProcessor;Lcom/ralbevex/fetch2core/Logger;ZLcom/ralbevex/fetch2core/Downloader;Lcom/ralbevex/fetch2core/FileServerDownloader;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Landroid/os/Handler;Lcom/ralbevex/fetch2core/StorageResolver;Lcom/ralbevex/fetch2/FetchNotificationManager;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Lcom/ralbevex/fetch2/PrioritySort;Z)V", "")]
		public unsafe FetchHandlerImpl (string? @namespace, global::Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerWrapper? fetchDatabaseManagerWrapper, global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager? downloadManager, global::Com.Ralbevex.Fetch2.Helper.IPriorityListProcessor? priorityListProcessor, global::Com.Ralbevex.Fetch2core.ILogger? logger, bool autoStart, global::Com.Ralbevex.Fetch2core.IDownloader? httpDownloader, global::Com.Ralbevex.Fetch2core.IFileServerDownloader? fileServerDownloader, global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator? listenerCoordinator, global::Android.OS.Handler? uiHandler, global::Com.Ralbevex.Fetch2core.IStorageResolver? storageResolver, global::Com.Ralbevex.Fetch2.IFetchNotificationManager? fetchNotificationManager, global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider? groupInfoProvider, global::Com.Ralbevex.Fetch2.PrioritySort? prioritySort, bool createFileOnEnqueue)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this wrapper, so creating a
			// second Java object would orphan the first; returning leaves the existing binding as
			// is.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string as a local reference; a null namespace yields a zero handle,
			// which Java receives as null.
			IntPtr native_namespace = JNIEnv.NewString (@namespace);
			try {
				// One JNI argument slot per parameter in the signature; the stack buffer lives
				// until the constructor returns, which covers both creation calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [15];
				__args [0] = new JniArgumentValue (native_namespace);
				// Each object argument becomes its Java handle, or zero when the C# value is null,
				// so Java sees null in that position.
				__args [1] = new JniArgumentValue (fetchDatabaseManagerWrapper == null ? IntPtr.Zero : fetchDatabaseManagerWrapper.Handle);
				// The interface-typed parameters are cast to Java.Lang.Object to reach Handle; a
				// value implementing the interface without deriving from Java.Lang.Object would
				// throw InvalidCastException here.
				__args [2] = new JniArgumentValue (((object) downloadManager) == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadManager).Handle);
				__args [3] = new JniArgumentValue (((object) priorityListProcessor) == null ? IntPtr.Zero : ((global::Java.Lang.Object) priorityListProcessor).Handle);
				__args [4] = new JniArgumentValue (((object) logger == null ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle));
				// Passed as a JNI boolean, matching the first Z in the signature after the logger
				// slot.
				__args [5] = new JniArgumentValue (autoStart);
				__args [6] = new JniArgumentValue (((object) httpDownloader == null ? IntPtr.Zero : ((global::Java.Lang.Object) httpDownloader).Handle));
				__args [7] = new JniArgumentValue (((object) fileServerDownloader == null ? IntPtr.Zero : ((global::Java.Lang.Object) fileServerDownloader).Handle));
				__args [8] = new JniArgumentValue (listenerCoordinator == null ? IntPtr.Zero : listenerCoordinator.Handle);
				__args [9] = new JniArgumentValue (((object) uiHandler) == null ? IntPtr.Zero : ((global::Java.Lang.Object) uiHandler).Handle);
				__args [10] = new JniArgumentValue (((object) storageResolver == null ? IntPtr.Zero : ((global::Java.Lang.Object) storageResolver).Handle));
				__args [11] = new JniArgumentValue (((object) fetchNotificationManager) == null ? IntPtr.Zero : ((global::Java.Lang.Object) fetchNotificationManager).Handle);
				__args [12] = new JniArgumentValue (groupInfoProvider == null ? IntPtr.Zero : groupInfoProvider.Handle);
				__args [13] = new JniArgumentValue (prioritySort == null ? IntPtr.Zero : ((global::Java.Lang.Object) prioritySort).Handle);
				// Last slot, matching the trailing Z in the signature; moving it would shift every
				// argument Java reads.
				__args [14] = new JniArgumentValue (createFileOnEnqueue);
				// Allocates the Java object for the runtime type returned by GetType() without yet
				// running its constructor, and returns a local reference to it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/downloader/DownloadManager;Lcom/ralbevex/fetch2/helper/PriorityListProcessor;Lcom/ralbevex/fetch2core/Logger;ZLcom/ralbevex/fetch2core/Downloader;Lcom/ralbevex/fetch2core/FileServerDownloader;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Landroid/os/Handler;Lcom/ralbevex/fetch2core/StorageResolver;Lcom/ralbevex/fetch2/FetchNotificationManager;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Lcom/ralbevex/fetch2/PrioritySort;Z)V", GetType (), __args);
				// Binds the new Java object to this wrapper and takes over its local reference;
				// this has to happen before FinishCreateInstance so that any callback during
				// construction finds a valid peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the already-allocated object with the same
				// signature and arguments used in StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/ralbevex/fetch2/database/FetchDatabaseManagerWrapper;Lcom/ralbevex/fetch2/downloader/DownloadManager;Lcom/ralbevex/fetch2/helper/PriorityListProcessor;Lcom/ralbevex/fetch2core/Logger;ZLcom/ralbevex/fetch2core/Downloader;Lcom/ralbevex/fetch2core/FileServerDownloader;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;Landroid/os/Handler;Lcom/ralbevex/fetch2core/StorageResolver;Lcom/ralbevex/fetch2/FetchNotificationManager;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Lcom/ralbevex/fetch2/PrioritySort;Z)V", this, __args);
			} finally {
				// Frees the namespace string's local reference whether construction succeeded or
				// threw, since Java keeps its own reference to anything it stores.
				JNIEnv.DeleteLocalRef (native_namespace);
				// The KeepAlive calls stop the argument wrappers from being collected, and their
				// Java handles released, while the raw handles in __args are still in use by the
				// constructor.
				GC.KeepAlive (fetchDatabaseManagerWrapper);
				GC.KeepAlive (downloadManager);
				GC.KeepAlive (priorityListProcessor);
				GC.KeepAlive (logger);
				GC.KeepAlive (httpDownloader);
				GC.KeepAlive (fileServerDownloader);
				GC.KeepAlive (listenerCoordinator);
				GC.KeepAlive (uiHandler);
				GC.KeepAlive (storageResolver);
				GC.KeepAlive (fetchNotificationManager);
				GC.KeepAlive (groupInfoProvider);
				GC.KeepAlive (prioritySort);
			}
		}

		/// <summary>
		/// Calls the Java getter with no arguments and wraps the returned java.util.List as an
		/// IList of boxed Java integers; the wrapper takes over the local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> AllGroupIds {
			[Register ("getAllGroupIds", "()Ljava/util/List;", "")]
			get {
				const string __id = "getAllGroupIds.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Property form of the no-argument getDownloads call; it is distinct from the
		/// GetDownloads(IList) overload, which passes a list of ids.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Downloads {
			[Register ("getDownloads", "()Ljava/util/List;", "")]
			get {
				const string __id = "getDownloads.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The J in the signature makes this a 64-bit Java long, returned as is with no wrapping or
		/// local reference to free.
		/// </summary>
		public unsafe long PendingCount {
			[Register ("getPendingCount", "()J", "")]
			get {
				const string __id = "getPendingCount.()J";
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Java receives a real Java array of observers, so the managed params array is converted
		/// before the call and copied back after it.
		/// </summary>
		[Register ("addFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)V", "")]
		public unsafe void AddFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver?[] fetchObservers)
		{
			const string __id = "addFetchObserversForDownload.(I[Lcom/ralbevex/fetch2core/FetchObserver;)V";
			// Builds a Java array from the managed one; the null-forgiving operator only silences
			// the compiler, and a null array passed here becomes a zero handle.
			IntPtr native_fetchObservers = JNIEnv.NewArray<global::Com.Ralbevex.Fetch2core.IFetchObserver> (fetchObservers!);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				__args [1] = new JniArgumentValue ((IntPtr) native_fetchObservers);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Skips copy-back and cleanup when no managed array was given, because in that
				// case no Java array was created.
				if (fetchObservers != null) {
					// Copies the Java array's elements back into the managed array, so any slot
					// Java replaced is visible to the caller, before the local reference is freed.
					JNIEnv.CopyArray<global::Com.Ralbevex.Fetch2core.IFetchObserver> (native_fetchObservers, fetchObservers!);
					JNIEnv.DeleteLocalRef (native_fetchObservers);
				}
				GC.KeepAlive (fetchObservers);
			}
		}

		/// <summary>
		/// Passes the listener handle and two JNI booleans in signature order (object, Z, Z); a
		/// null listener reaches Java as null.
		/// </summary>
		[Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;ZZ)V", "")]
		public unsafe void AddListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener, bool notify, bool autoStart)
		{
			const string __id = "addListener.(Lcom/ralbevex/fetch2/FetchListener;ZZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The listener is cast to Java.Lang.Object for its handle, so it has to be a
				// Java-backed object.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (notify);
				__args [2] = new JniArgumentValue (autoStart);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Converts the ids to a java.util.List, invokes the Java method and wraps its returned
		/// list; for example ids [3, 7] travel as a two-element Java list of Integer.
		/// </summary>
		[Register ("cancel", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "cancel.(Ljava/util/List;)Ljava/util/List;";
			// Creates a temporary Java list as a local reference; a null ids list yields a zero
			// handle that Java sees as null.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned reference to the wrapper, which then owns
				// it, so no separate delete is done for the result.
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				// Frees only the temporary input list; the result reference is left alone because
				// the wrapper owns it.
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// No-argument call; passing null for the argument pointer matches the empty parameter list
		/// in the signature.
		/// </summary>
		[Register ("cancelAll", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> CancelAll ()
		{
			const string __id = "cancelAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends the group id as a JNI int and wraps the returned Java list; there is no
		/// try/finally because no local reference or wrapper argument needs cleanup.
		/// </summary>
		[Register ("cancelGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> CancelGroup (int id)
		{
			const string __id = "cancelGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Forwards to the Java method with no arguments and no return value.
		/// </summary>
		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Same shape as Cancel: temporary Java list in, wrapped Java list out, input reference
		/// freed in finally.
		/// </summary>
		[Register ("delete", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Delete (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "delete.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// No arguments; the returned Java list becomes a managed IList that owns its reference.
		/// </summary>
		[Register ("deleteAll", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> DeleteAll ()
		{
			const string __id = "deleteAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Unlike most list-returning methods here, the return type is nullable; when Java returns
		/// null, FromJniHandle receives a zero handle and the method returns null.
		/// </summary>
		[Register ("deleteAllInGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? DeleteAllInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			const string __id = "deleteAllInGroupWithStatus.(ILjava/util/List;)Ljava/util/List;";
			// The statuses become a Java list of Status objects, and a null list reaches Java as
			// null.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		/// <summary>
		/// Takes a single Status object, where the list-based methods take a list; its handle is
		/// passed directly with no conversion.
		/// </summary>
		[Register ("deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> DeleteAllWithStatus (global::Com.Ralbevex.Fetch2.Status? status)
		{
			const string __id = "deleteAllWithStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null status becomes a zero handle; otherwise the handle of the status's Java
				// object is passed.
				__args [0] = new JniArgumentValue (((object) status) == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// Group id as a JNI int; the result is wrapped the same way as in CancelGroup.
		/// </summary>
		[Register ("deleteGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> DeleteGroup (int id)
		{
			const string __id = "deleteGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends one JNI boolean and expects no result.
		/// </summary>
		[Register ("enableLogging", "(Z)V", "")]
		public unsafe void EnableLogging (bool enabled)
		{
			const string __id = "enableLogging.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Returns one object instead of a list; the Java result is wrapped as IDownload and takes
		/// over the local reference.
		/// </summary>
		[Register ("enqueueCompletedDownload", "(Lcom/ralbevex/fetch2/CompletedDownload;)Lcom/ralbevex/fetch2/Download;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IDownload EnqueueCompletedDownload (global::Com.Ralbevex.Fetch2.CompletedDownload? completedDownload)
		{
			const string __id = "enqueueCompletedDownload.(Lcom/ralbevex/fetch2/CompletedDownload;)Lcom/ralbevex/fetch2/Download;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) completedDownload) == null ? IntPtr.Zero : ((global::Java.Lang.Object) completedDownload).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The null-forgiving operator only removes the compiler warning, so if Java
				// returns null this method still returns null despite its non-nullable type.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (completedDownload);
			}
		}

		/// <summary>
		/// Converts a list of completed-download objects to a Java list and wraps the Java list
		/// that comes back.
		/// </summary>
		[Register ("enqueueCompletedDownloads", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> EnqueueCompletedDownloads (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.CompletedDownload> completedDownloads)
		{
			const string __id = "enqueueCompletedDownloads.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_completedDownloads = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.CompletedDownload>.ToLocalJniHandle (completedDownloads);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_completedDownloads);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_completedDownloads);
				GC.KeepAlive (completedDownloads);
			}
		}

		/// <summary>
		/// No-argument, no-result call to the Java method.
		/// </summary>
		[Register ("freeze", "()V", "")]
		public unsafe void Freeze ()
		{
			const string __id = "freeze.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Arguments go in signature order, request handle then boolean; the Java long is returned
		/// directly.
		/// </summary>
		[Register ("getContentLengthForRequest", "(Lcom/ralbevex/fetch2/Request;Z)J", "")]
		public unsafe long GetContentLengthForRequest (global::Com.Ralbevex.Fetch2.Request? request, bool fromServer)
		{
			const string __id = "getContentLengthForRequest.(Lcom/ralbevex/fetch2/Request;Z)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) request) == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (fromServer);
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// The id goes as a JNI int, and the single returned object may be null in spite of the
		/// declared type, as explained in EnqueueCompletedDownload.
		/// </summary>
		[Register ("getDownload", "(I)Lcom/ralbevex/fetch2/Download;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IDownload GetDownload (int id)
		{
			const string __id = "getDownload.(I)Lcom/ralbevex/fetch2/Download;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// The return is declared nullable: a null Java list comes back as null rather than an
		/// empty list.
		/// </summary>
		[Register ("getDownloadBlocks", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>? GetDownloadBlocks (int id)
		{
			const string __id = "getDownloadBlocks.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The id list overload; the nullable parameter means a null list is passed on to Java as
		/// null.
		/// </summary>
		[Register ("getDownloads", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloads (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? idList)
		{
			const string __id = "getDownloads.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (idList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_idList);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_idList);
				GC.KeepAlive (idList);
			}
		}

		/// <summary>
		/// The identifier is a Java long (J), so the full 64-bit value is passed with no narrowing.
		/// </summary>
		[Register ("getDownloadsByRequestIdentifier", "(J)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloadsByRequestIdentifier (long identifier)
		{
			const string __id = "getDownloadsByRequestIdentifier.(J)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (identifier);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Converts the tag to a Java string local reference; a null tag becomes a zero handle.
		/// </summary>
		[Register ("getDownloadsByTag", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? GetDownloadsByTag (string? tag)
		{
			const string __id = "getDownloadsByTag.(Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload>? __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				// Only the temporary Java string needs freeing; a C# string has no Java handle, so
				// no KeepAlive is needed for it.
				JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Same int-in, list-out shape as CancelGroup.
		/// </summary>
		[Register ("getDownloadsInGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloadsInGroup (int id)
		{
			const string __id = "getDownloadsInGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Group id plus a Java list of statuses, in signature order (I, then the list).
		/// </summary>
		[Register ("getDownloadsInGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloadsInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			const string __id = "getDownloadsInGroupWithStatus.(ILjava/util/List;)Ljava/util/List;";
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		/// <summary>
		/// Single-Status overload; the compiler picks it over the list overload by argument type.
		/// </summary>
		[Register ("getDownloadsWithStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloadsWithStatus (global::Com.Ralbevex.Fetch2.Status? status)
		{
			const string __id = "getDownloadsWithStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) status) == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// List overload of the method above; it shares the Java name and differs only in the
		/// signature key used to find the method.
		/// </summary>
		[Register ("getDownloadsWithStatus", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> GetDownloadsWithStatus (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses)
		{
			const string __id = "getDownloadsWithStatus.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		/// <summary>
		/// Wraps the returned Java list as file-resource objects, a different element type from the
		/// download lists elsewhere.
		/// </summary>
		[Register ("getFetchFileServerCatalog", "(Lcom/ralbevex/fetch2/Request;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.FileResource> GetFetchFileServerCatalog (global::Com.Ralbevex.Fetch2.Request? request)
		{
			const string __id = "getFetchFileServerCatalog.(Lcom/ralbevex/fetch2/Request;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) request) == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.FileResource> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.FileResource>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// Returns a single group object; the null-forgiving caveat from EnqueueCompletedDownload
		/// applies here too.
		/// </summary>
		[Register ("getFetchGroup", "(I)Lcom/ralbevex/fetch2/FetchGroup;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IFetchGroup GetFetchGroup (int id)
		{
			const string __id = "getFetchGroup.(I)Lcom/ralbevex/fetch2/FetchGroup;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Sends a URL string and a header map and wraps the returned response object; the $ in the
		/// signature names a nested Java class.
		/// </summary>
		[Register ("getServerResponse", "(Ljava/lang/String;Ljava/util/Map;)Lcom/ralbevex/fetch2core/Downloader$Response;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.DownloaderResponse GetServerResponse (string? url, global::System.Collections.Generic.IDictionary<string, string>? header)
		{
			const string __id = "getServerResponse.(Ljava/lang/String;Ljava/util/Map;)Lcom/ralbevex/fetch2core/Downloader$Response;";
			IntPtr native_url = JNIEnv.NewString (url);
			// Converts the dictionary to a Java Map local reference; a null dictionary yields a
			// zero handle.
			IntPtr native_header = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (header);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_header);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::Com.Ralbevex.Fetch2core.DownloaderResponse __retval = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				// Both temporary references are freed even when the call throws; only the
				// dictionary gets KeepAlive, since the URL is a plain C# string.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_header);
				GC.KeepAlive (header);
			}
		}

		/// <summary>
		/// One boolean in, one boolean out; no references are created, so no cleanup is needed.
		/// </summary>
		[Register ("hasActiveDownloads", "(Z)Z", "")]
		public unsafe bool HasActiveDownloads (bool includeAddedDownloads)
		{
			const string __id = "hasActiveDownloads.(Z)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (includeAddedDownloads);
			// Calls the Java method with its boolean return type, matching the trailing Z in the
			// signature.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Forwards to the Java method with no arguments and no result.
		/// </summary>
		[Register ("init", "()V", "")]
		public unsafe void Init ()
		{
			const string __id = "init.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Same list-in, list-out marshalling as Cancel, with the temporary id list freed in
		/// finally.
		/// </summary>
		[Register ("pause", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Pause (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "pause.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// No-argument call that returns a wrapped list.
		/// </summary>
		[Register ("pauseAll", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> PauseAll ()
		{
			const string __id = "pauseAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The method name and the Java name passed in __id must match the registered name for
		/// lookup to succeed.
		/// </summary>
		[Register ("pausedGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> PausedGroup (int id)
		{
			const string __id = "pausedGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Id list to Java, wrapped list back; the ids wrapper is kept alive until the call ends.
		/// </summary>
		[Register ("remove", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Remove (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "remove.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// No-argument call; the result wrapper owns the returned reference.
		/// </summary>
		[Register ("removeAll", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> RemoveAll ()
		{
			const string __id = "removeAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Group id then status list, the same layout as GetDownloadsInGroupWithStatus, but the
		/// return here is declared non-nullable.
		/// </summary>
		[Register ("removeAllInGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> RemoveAllInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			const string __id = "removeAllInGroupWithStatus.(ILjava/util/List;)Ljava/util/List;";
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		/// <summary>
		/// A single Status handle is passed directly; a null status reaches Java as null.
		/// </summary>
		[Register ("removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status? status)
		{
			const string __id = "removeAllWithStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) status) == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// Mirrors AddFetchObserversForDownload: the managed array is converted to a Java array,
		/// passed with the id, then copied back and freed.
		/// </summary>
		[Register ("removeFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)V", "")]
		public unsafe void RemoveFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver?[] fetchObservers)
		{
			const string __id = "removeFetchObserversForDownload.(I[Lcom/ralbevex/fetch2core/FetchObserver;)V";
			IntPtr native_fetchObservers = JNIEnv.NewArray<global::Com.Ralbevex.Fetch2core.IFetchObserver> (fetchObservers!);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				__args [1] = new JniArgumentValue ((IntPtr) native_fetchObservers);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (fetchObservers != null) {
					// The copy-back runs after the Java call, so any element Java changed in the
					// array appears in the caller's array.
					JNIEnv.CopyArray<global::Com.Ralbevex.Fetch2core.IFetchObserver> (native_fetchObservers, fetchObservers!);
					JNIEnv.DeleteLocalRef (native_fetchObservers);
				}
				GC.KeepAlive (fetchObservers);
			}
		}

		/// <summary>
		/// Group id as a JNI int; the returned Java list is wrapped for the caller.
		/// </summary>
		[Register ("removeGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> RemoveGroup (int id)
		{
			const string __id = "removeGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Needs the handle of the same Java object that was passed to AddListener, so the caller
		/// should keep that listener instance.
		/// </summary>
		[Register ("removeListener", "(Lcom/ralbevex/fetch2/FetchListener;)V", "")]
		public unsafe void RemoveListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener)
		{
			const string __id = "removeListener.(Lcom/ralbevex/fetch2/FetchListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Id and new name in signature order; the name string's local reference is freed in
		/// finally.
		/// </summary>
		[Register ("renameCompletedDownloadFile", "(ILjava/lang/String;)Lcom/ralbevex/fetch2/Download;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IDownload RenameCompletedDownloadFile (int id, string? newFileName)
		{
			const string __id = "renameCompletedDownloadFile.(ILjava/lang/String;)Lcom/ralbevex/fetch2/Download;";
			IntPtr native_newFileName = JNIEnv.NewString (newFileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_newFileName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::Com.Ralbevex.Fetch2.IDownload __retval = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_newFileName);
			}
		}

		/// <summary>
		/// Passes the extras object's handle with the id and wraps the single object Java returns.
		/// </summary>
		[Register ("replaceExtras", "(ILcom/ralbevex/fetch2core/Extras;)Lcom/ralbevex/fetch2/Download;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IDownload ReplaceExtras (int id, global::Com.Ralbevex.Fetch2core.Extras? extras)
		{
			const string __id = "replaceExtras.(ILcom/ralbevex/fetch2core/Extras;)Lcom/ralbevex/fetch2/Download;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (((object) extras) == null ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::Com.Ralbevex.Fetch2.IDownload __retval = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				return __retval;
			} finally {
				GC.KeepAlive (extras);
			}
		}

		/// <summary>
		/// Two primitive arguments (int then boolean) with no references to free, so no try/finally
		/// is needed.
		/// </summary>
		[Register ("resetAutoRetryAttempts", "(IZ)Lcom/ralbevex/fetch2/Download;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IDownload ResetAutoRetryAttempts (int downloadId, bool retryDownload)
		{
			const string __id = "resetAutoRetryAttempts.(IZ)Lcom/ralbevex/fetch2/Download;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (downloadId);
			__args [1] = new JniArgumentValue (retryDownload);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Id list to Java and wrapped list back, with the same cleanup as Cancel.
		/// </summary>
		[Register ("resume", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Resume (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "resume.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// No-argument call returning a wrapped list.
		/// </summary>
		[Register ("resumeAll", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> ResumeAll ()
		{
			const string __id = "resumeAll.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Group id as a JNI int; result wrapped and owned by the returned IList.
		/// </summary>
		[Register ("resumeGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> ResumeGroup (int id)
		{
			const string __id = "resumeGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Id list conversion and cleanup as in Cancel; the result is the wrapped list Java
		/// returns.
		/// </summary>
		[Register ("retry", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> Retry (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "retry.(Ljava/util/List;)Ljava/util/List;";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> __retval = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// Sends a JNI int unchanged; this code checks no range, so any value, even zero or
		/// negative, reaches Java as is.
		/// </summary>
		[Register ("setDownloadConcurrentLimit", "(I)V", "")]
		public unsafe void SetDownloadConcurrentLimit (int downloadConcurrentLimit)
		{
			const string __id = "setDownloadConcurrentLimit.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (downloadConcurrentLimit);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Passes the network-type object's handle, or zero for null.
		/// </summary>
		[Register ("setGlobalNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)V", "")]
		public unsafe void SetGlobalNetworkType (global::Com.Ralbevex.Fetch2.NetworkType? networkType)
		{
			const string __id = "setGlobalNetworkType.(Lcom/ralbevex/fetch2/NetworkType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) networkType) == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkType).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (networkType);
			}
		}

		/// <summary>
		/// No-argument, no-result call; it is the counterpart of Freeze in name only, since any
		/// link lives on the Java side.
		/// </summary>
		[Register ("unfreeze", "()V", "")]
		public unsafe void Unfreeze ()
		{
			const string __id = "unfreeze.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Wraps the nested Java class named with a $ suffix; it has no methods, only the plumbing
		/// needed to represent such objects in C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchHandlerImpl$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// The nested class's own JNI class handle, which hides the outer and base members of
			/// the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
				return _members.JniPeerType.PeerReference.Handle;
		}
	}
	
	/// <summary>
	/// Returns the nested class's own member table, kept separate from the outer class's table.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Class handle for the nested type, used the same way as the outer ThresholdClass.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Managed type paired with the nested ThresholdClass.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Lets the runtime wrap an existing Java instance of the nested class; it is internal,
			/// so C# callers cannot create one directly.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Tied to the $-qualified Java name; the type argument uses
			/// FetchHandlerImpl.WhenMappings so lookups resolve to the nested type and not the
			/// outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchHandlerImpl$WhenMappings", typeof (FetchHandlerImpl.WhenMappings));
		}
	}
}
