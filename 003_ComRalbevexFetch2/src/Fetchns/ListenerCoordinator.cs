/*
 * Wraps a Java listener-coordinating object so C# can register and remove fetch listeners,
 * per-download observer arrays and notification managers on it. The public constructor ties a new
 * Java instance to a namespace string, group-info and download providers, and an Android Handler.
 * Each method then converts its managed arguments to JNI values and calls the matching Java method
 * nonvirtually through the shared static _members table. It keeps the managed arguments alive
 * until that call returns. Observer arrays are copied into a temporary Java array and read back
 * afterwards, and the wrapper keeps no state besides its Java handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Fetchns {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/ListenerCoordinator", DoNotGenerateAcw=true)]
	public sealed class ListenerCoordinator : global::Java.Lang.Object {
		/// <summary>
		/// One member table per class, created once and shared by every ListenerCoordinator; all
		/// method ids below are found through it by signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/ListenerCoordinator", typeof (ListenerCoordinator));

		/// <summary>
		/// Java class handle for use inside this assembly, taken from the same table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's member table makes inherited Java.Lang.Object calls resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle for this peer layer; it is paired with ThresholdType,
		/// which gives the managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed peer; transfer says who
		/// owns the incoming reference.
		/// </summary>
		internal ListenerCoordinator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/constructor[@name='ListenerCoordinator' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.ralbevex.fetch2.provider.GroupInfoProvider'] and parameter[3][@type='com.ralbevex.fetch2.provider.DownloadProvider'] and parameter[4][@type='android.os.Handler']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Lcom/ralbevex/fetch2/provider/DownloadProvider;Landroid/os/Handler;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067", Justification = "<Pending>")]
		public unsafe ListenerCoordinator (string? @namespace, global::Com.Ralbevex.Fetch2.Provider.GroupInfoProvider? groupInfoProvider, global::Com.Ralbevex.Fetch2.Provider.DownloadProvider? downloadProvider, global::Android.OS.Handler? uiHandler) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object if this instance already has one attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Only the namespace needs a new Java object; the other three arguments already have
			// handles because they are Java peers.
			IntPtr native_namespace = JNIEnv.NewString (@namespace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_namespace);
				// Each null argument is sent as a Java null reference and each other argument as
				// its peer handle, so any of the three may be null here.
				__args [1] = new JniArgumentValue ((groupInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groupInfoProvider).Handle);
				__args [2] = new JniArgumentValue ((downloadProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadProvider).Handle);
				__args [3] = new JniArgumentValue ((uiHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uiHandler).Handle);
				// The long signature must match the Java constructor exactly in all three calls. A
				// change in parameter order or type has to be made in each string and in the
				// argument slots above.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Lcom/ralbevex/fetch2/provider/DownloadProvider;Landroid/os/Handler;)V", ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/ralbevex/fetch2/provider/GroupInfoProvider;Lcom/ralbevex/fetch2/provider/DownloadProvider;Landroid/os/Handler;)V", this, __args);
			} finally {
				// Only the string reference was created here, so only it is deleted; the peer
				// handles belong to their managed objects.
				JNIEnv.DeleteLocalRef (native_namespace);
				// The three KeepAlive calls keep the provider and handler peers reachable until
				// the constructor has finished using their handles.
				GC.KeepAlive (groupInfoProvider);
				GC.KeepAlive (downloadProvider);
				GC.KeepAlive (uiHandler);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='getMainListener' and count(parameter)=0]"
		[Register ("getMainListener", "()Lcom/ralbevex/fetch2/FetchListener;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IFetchListener MainListener {
			get {
				// Calls this class's own Java getter, ignoring any Java override, because the call
				// is nonvirtual.
				const string __id = "getMainListener.()Lcom/ralbevex/fetch2/FetchListener;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject turns the returned reference into an IFetchListener peer and takes
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='getNamespace' and count(parameter)=0]"
		[Register ("getNamespace", "()Ljava/lang/String;", "")]
		public unsafe string Namespace {
			get {
				const string __id = "getNamespace.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Builds a .NET string from the Java result and releases the returned local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='addFetchObserversForDownload' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2core.FetchObserver...']]"
		[Register ("addFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)V", "")]
		public unsafe void AddFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver?[]? fetchObservers)
		{
			// Copies the observers into a new local Java array. For example,
			// AddFetchObserversForDownload(7, a, b) builds a two-element array; called with no
			// observers, C# params passes an empty array.
			IntPtr native_fetchObservers = JNIEnv.NewArray<Com.Ralbevex.Fetch2core.IFetchObserver> (fetchObservers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				// The array goes across as a single object reference after the plain int id.
				__args [1] = new JniArgumentValue (native_fetchObservers);
				const string __id = "addFetchObserversForDownload.(I[Lcom/ralbevex/fetch2core/FetchObserver;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// The copy-back and delete are guarded, so they are skipped when a null array
					// was passed explicitly.
					if (fetchObservers != null) {
						// Copies the Java array's elements back into the managed array, so any
						// slots the Java side replaced are seen by the caller.
						JNIEnv.CopyArray (native_fetchObservers, fetchObservers);
						// Frees the temporary array only after the copy-back has read it.
						JNIEnv.DeleteLocalRef (native_fetchObservers);
					}
				}
			} finally {
				// Keeps the managed observers reachable until both the call and the copy-back have
				// finished.
				GC.KeepAlive (fetchObservers);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='addListener' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2.FetchListener']]"
		[Register ("addListener", "(ILcom/ralbevex/fetch2/FetchListener;)V", "")]
		public unsafe void AddListener (int id, global::Com.Ralbevex.Fetch2.IFetchListener? fetchListener)
		{
			// The outer finally guarantees the listener stays alive even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				// A null listener crosses as a Java null; what addListener does with it is decided
				// on the Java side.
				__args [1] = new JniArgumentValue ((fetchListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchListener).Handle);
				const string __id = "addListener.(ILcom/ralbevex/fetch2/FetchListener;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// Without this, the listener peer could be collected while Java still holds its
				// handle during the call.
				GC.KeepAlive (fetchListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='addNotificationManager' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.FetchNotificationManager']]"
		[Register ("addNotificationManager", "(Lcom/ralbevex/fetch2/FetchNotificationManager;)V", "")]
		public unsafe void AddNotificationManager (global::Com.Ralbevex.Fetch2.IFetchNotificationManager? fetchNotificationManager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The notification manager is passed by its peer handle, or as null when none is
				// given.
				__args [0] = new JniArgumentValue ((fetchNotificationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchNotificationManager).Handle);
				const string __id = "addNotificationManager.(Lcom/ralbevex/fetch2/FetchNotificationManager;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// Keeps the notification manager alive until addNotificationManager has returned.
				GC.KeepAlive (fetchNotificationManager);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='cancelOnGoingNotifications' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.FetchNotificationManager']]"
		[Register ("cancelOnGoingNotifications", "(Lcom/ralbevex/fetch2/FetchNotificationManager;)V", "")]
		public unsafe void CancelOnGoingNotifications (global::Com.Ralbevex.Fetch2.IFetchNotificationManager? fetchNotificationManager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same argument shape as AddNotificationManager, but the call goes to
				// cancelOnGoingNotifications.
				__args [0] = new JniArgumentValue ((fetchNotificationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchNotificationManager).Handle);
				const string __id = "cancelOnGoingNotifications.(Lcom/ralbevex/fetch2/FetchNotificationManager;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// Keeps the manager reachable across the cancel call.
				GC.KeepAlive (fetchNotificationManager);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='clearAll' and count(parameter)=0]"
		[Register ("clearAll", "()V", "")]
		public unsafe void ClearAll ()
		{
			const string __id = "clearAll.()V";
			try {
				// No arguments, so null stands in for the argument array.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='removeFetchObserversForDownload' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2core.FetchObserver...']]"
		[Register ("removeFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)V", "")]
		public unsafe void RemoveFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver?[]? fetchObservers)
		{
			// Same temporary-array pattern as AddFetchObserversForDownload: build the array, call,
			// copy back, then free it.
			IntPtr native_fetchObservers = JNIEnv.NewArray<Com.Ralbevex.Fetch2core.IFetchObserver> (fetchObservers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				__args [1] = new JniArgumentValue (native_fetchObservers);
				const string __id = "removeFetchObserversForDownload.(I[Lcom/ralbevex/fetch2core/FetchObserver;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Skipped for an explicitly null array, matching the guard in the add method.
					if (fetchObservers != null) {
						JNIEnv.CopyArray (native_fetchObservers, fetchObservers);
						JNIEnv.DeleteLocalRef (native_fetchObservers);
					}
				}
			} finally {
				// Holds the observer array alive until the copy-back is done.
				GC.KeepAlive (fetchObservers);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='removeListener' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2.FetchListener']]"
		[Register ("removeListener", "(ILcom/ralbevex/fetch2/FetchListener;)V", "")]
		public unsafe void RemoveListener (int id, global::Com.Ralbevex.Fetch2.IFetchListener? fetchListener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				// The id and listener are passed in the same slots as in AddListener, so one pair
				// of values can be used to add and later remove a listener.
				__args [1] = new JniArgumentValue ((fetchListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchListener).Handle);
				const string __id = "removeListener.(ILcom/ralbevex/fetch2/FetchListener;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// Keeps the listener reachable until removeListener has returned.
				GC.KeepAlive (fetchListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='ListenerCoordinator']/method[@name='removeNotificationManager' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.FetchNotificationManager']]"
		[Register ("removeNotificationManager", "(Lcom/ralbevex/fetch2/FetchNotificationManager;)V", "")]
		public unsafe void RemoveNotificationManager (global::Com.Ralbevex.Fetch2.IFetchNotificationManager? fetchNotificationManager)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the manager's handle, or null, to removeNotificationManager.
				__args [0] = new JniArgumentValue ((fetchNotificationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchNotificationManager).Handle);
				const string __id = "removeNotificationManager.(Lcom/ralbevex/fetch2/FetchNotificationManager;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// Keeps the manager alive for the duration of the removal call.
				GC.KeepAlive (fetchNotificationManager);
			}
		}

	}
}
