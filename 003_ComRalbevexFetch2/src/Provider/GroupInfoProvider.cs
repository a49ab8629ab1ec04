/*
 * Lets managed code create a Java group-info provider object and call its methods through JNI. The
 * static _members table resolves the Java class and method IDs. Each method packs its arguments
 * into a stack-allocated JniArgumentValue array and invokes the Java method nonvirtually on this
 * instance. Any returned Java reference is turned into a managed peer. A null managed argument is
 * sent as a zero handle. GC.KeepAlive in finally blocks keeps argument peers reachable until the
 * Java call has returned. The public constructor must finish before any method is called, since it
 * sets the handle every call uses.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Provider {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.provider']/class[@name='GroupInfoProvider']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/provider/GroupInfoProvider", DoNotGenerateAcw=true)]
	public sealed class GroupInfoProvider : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance and every method below; it finds and caches the Java class and
		/// method IDs by the JNI type name given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/provider/GroupInfoProvider", typeof (GroupInfoProvider));

		internal static new IntPtr class_ref {
			get {
				// Returns the class handle held by _members, so no new reference is created or
				// needs freeing here.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Used by the runtime to wrap a Java object that already exists; transfer tells whether
		/// this peer takes over the reference or leaves it with the caller.
		/// </summary>
		internal GroupInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/ralbevex/fetch2/provider/DownloadProvider;)V", "")]
		public unsafe GroupInfoProvider (string? @namespace, global::Com.Ralbevex.Fetch2.Provider.DownloadProvider? downloadProvider)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating a
			// second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates a Java string as a local reference; the finally block deletes it whether
			// or not construction succeeds.
			IntPtr native_namespace = JNIEnv.NewString (@namespace);
			const string __id = "(Ljava/lang/String;Lcom/ralbevex/fetch2/provider/DownloadProvider;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_namespace);
				__args [1] = new JniArgumentValue ((object) downloadProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadProvider).Handle);
				// Construction takes three ordered steps: allocate the Java object, adopt its
				// local reference with SetHandle, then run the Java constructor with the
				// arguments. FinishCreateInstance needs the handle that SetHandle stores.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_namespace);
				// Keeps the managed peer alive until the Java constructor has returned, so its
				// handle stays valid while Java still reads it.
				GC.KeepAlive (downloadProvider);
			}
		}

		[global::Android.Runtime.Register ("clean", "()V", "")]
		public unsafe void Clean ()
		{
			// The Java method takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("clean.()V", this, null);
		}
		[global::Android.Runtime.Register ("clear", "()V", "")]
		public unsafe void Clear ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("clear.()V", this, null);
		}
		[global::Android.Runtime.Register ("getGroupInfo", "(ILcom/ralbevex/fetch2core/Reason;)Lcom/ralbevex/fetch2/model/FetchGroupInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Model.FetchGroupInfo? GetGroupInfo (int id, global::Com.Ralbevex.Fetch2core.Reason? reason)
		{
			// The key is the method name, a dot, then the JNI signature. For example,
			// "(ILcom/…/Reason;)" means an int and a Reason, and the part after ")" is the
			// returned type.
			const string __id = "getGroupInfo.(ILcom/ralbevex/fetch2core/Reason;)Lcom/ralbevex/fetch2/model/FetchGroupInfo;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((object) reason == null ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the managed wrapper, so
				// it is not deleted separately here.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Model.FetchGroupInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (reason);
			}
		}

		[global::Android.Runtime.Register ("getGroupReplace", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)Lcom/ralbevex/fetch2/FetchGroup;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.IFetchGroup? GetGroupReplace (int id, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2core.Reason? reason)
		{
			const string __id = "getGroupReplace.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)Lcom/ralbevex/fetch2/FetchGroup;";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				// download is an interface, so its handle is read through a cast to
				// Java.Lang.Object. An implementation that does not derive from that class throws
				// InvalidCastException here.
				__args [1] = new JniArgumentValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((object) reason == null ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (reason);
			}
		}

		[global::Android.Runtime.Register ("postGroupReplace", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V", "")]
		public unsafe void PostGroupReplace (int id, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2core.Reason? reason)
		{
			const string __id = "postGroupReplace.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/Reason;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((object) reason == null ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				// Takes the same three arguments as GetGroupReplace, but the Java method returns
				// nothing, so no peer is built.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (reason);
			}
		}

	}
}
