/*
 * Wraps a Java network-info provider, built from an Android Context and a URL string, together
 * with its nested change-listener interface. Queries and listener registration go through the
 * shared _members table and are invoked nonvirtually on this instance. INetworkChangeListener
 * works in both directions. INetworkChangeListenerInvoker lets managed code call a listener that
 * lives in Java. INetworkChangeListenerImplementor is an object Java can call whose
 * OnNetworkChanged raises a managed EventHandler. When Java invokes onNetworkChanged on a managed
 * implementation, the cached delegate calls n_OnNetworkChanged, which looks up the managed peer
 * and forwards the call.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Provider {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.provider']/class[@name='NetworkInfoProvider']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/provider/NetworkInfoProvider", DoNotGenerateAcw=true)]
	public sealed class NetworkInfoProvider : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class and cached method IDs for every member of this wrapper; none of the
		/// calls below work without it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/provider/NetworkInfoProvider", typeof (NetworkInfoProvider));

		internal static new IntPtr class_ref {
			get {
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

		internal NetworkInfoProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe NetworkInfoProvider (global::Android.Content.Context? context, string? internetCheckUrl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this peer already has a handle, which would
			// otherwise leave one object unbound.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference and is deleted in the finally block even if
			// construction throws.
			IntPtr native_internetCheckUrl = JNIEnv.NewString (internetCheckUrl);
			const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_internetCheckUrl);
				// SetHandle must adopt the new object before FinishCreateInstance runs the Java
				// constructor on this.Handle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_internetCheckUrl);
				GC.KeepAlive (context);
			}
		}

		public unsafe bool IsNetworkAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.provider']/class[@name='NetworkInfoProvider']/method[@name='isNetworkAvailable']"
			[Register ("isNetworkAvailable", "()Z", "")]
			get {
				const string __id = "isNetworkAvailable.()Z";
				// Nothing is cached, so each read makes a fresh JNI call and two reads can return
				// different values.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		[global::Android.Runtime.Register ("isOnAllowedNetwork", "(Lcom/ralbevex/fetch2/NetworkType;)Z", "")]
		public unsafe bool IsOnAllowedNetwork (global::Com.Ralbevex.Fetch2.NetworkType? networkType)
		{
			const string __id = "isOnAllowedNetwork.(Lcom/ralbevex/fetch2/NetworkType;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null networkType is sent as a zero handle; the managed side does no other
				// check.
				__args [0] = new JniArgumentValue ((object) networkType == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkType).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (networkType);
			}
		}

		[global::Android.Runtime.Register ("registerNetworkChangeListener", "(Lcom/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener;)V", "")]
		public unsafe void RegisterNetworkChangeListener (global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider.INetworkChangeListener? networkChangeListener)
		{
			const string __id = "registerNetworkChangeListener.(Lcom/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The listener's handle is read through a cast to Java.Lang.Object, so an
				// implementation not derived from that class throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((object) networkChangeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkChangeListener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (networkChangeListener);
			}
		}

		[global::Android.Runtime.Register ("unregisterAllNetworkChangeListeners", "()V", "")]
		public unsafe void UnregisterAllNetworkChangeListeners ()
		{
			const string __id = "unregisterAllNetworkChangeListeners.()V";
			// Takes no arguments; null stands in for the argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("unregisterNetworkChangeListener", "(Lcom/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener;)V", "")]
		public unsafe void UnregisterNetworkChangeListener (global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider.INetworkChangeListener? networkChangeListener)
		{
			const string __id = "unregisterNetworkChangeListener.(Lcom/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) networkChangeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkChangeListener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (networkChangeListener);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2.provider']/class[@name='NetworkInfoProvider']/interface[@name='NetworkInfoProvider.NetworkChangeListener']"
		[Register ("com/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener", "", "Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider/INetworkChangeListenerInvoker")]
		public interface INetworkChangeListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The third Register argument names the static method that supplies the native
			/// callback delegate for onNetworkChanged, plus the type and assembly where it lives.
			/// </summary>
			[Register ("onNetworkChanged", "()V", "GetOnNetworkChangedHandler:Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider/INetworkChangeListenerInvoker, Fetch2Bindings.Droid")]
			void OnNetworkChanged ();
		}

		[global::Android.Runtime.Register ("com/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener", DoNotGenerateAcw=true)]
		internal class INetworkChangeListenerInvoker : global::Java.Lang.Object, INetworkChangeListener {
			/// <summary>
			/// The invoker keeps its own _members, keyed to the listener interface type rather than
			/// the outer provider class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/provider/NetworkInfoProvider$NetworkChangeListener", typeof (INetworkChangeListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the per-instance class_ref, which is the actual runtime class of the
				// wrapped object, not the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A global reference owned by this invoker: it is created in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new INetworkChangeListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<INetworkChangeListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// listener interface is rejected with InvalidCastException before it is adopted.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2.provider.NetworkInfoProvider.NetworkChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing the field after the delete means a second Dispose call does not delete
				// the same global reference again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public unsafe INetworkChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so it
				// can be used on later calls, and then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onNetworkChanged;
#pragma warning disable 0169
			static Delegate GetOnNetworkChangedHandler ()
			{
				// The delegate is built on first request and cached in a static field. That keeps
				// it reachable for as long as native code may call it.
				if (cb_onNetworkChanged == null)
					cb_onNetworkChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnNetworkChanged);
				return cb_onNetworkChanged;
			}

			static void n_OnNetworkChanged (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed peer for the Java object without taking ownership of
				// native__this, then forwards the call. The ! assumes such a peer exists.
				global::Java.Lang.Object.GetObject<INetworkChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnNetworkChanged ();
			}
#pragma warning restore 0169

			IntPtr id_onNetworkChanged;
			public unsafe void OnNetworkChanged ()
			{
				// The method ID is looked up on the first call and cached per instance, using this
				// object's own class_ref.
				if (id_onNetworkChanged == IntPtr.Zero)
					id_onNetworkChanged = JNIEnv.GetMethodID (class_ref, "onNetworkChanged", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNetworkChanged);
			}

		}

		[global::Android.Runtime.Register ("mono/com/ralbevex/fetch2/provider/NetworkInfoProvider_NetworkChangeListenerImplementor")]
		internal sealed class INetworkChangeListenerImplementor : global::Java.Lang.Object, INetworkChangeListener {

			/// <summary>
			/// Passed as the sender argument each time Handler is raised.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the matching Java object with its no-argument constructor. The base
			/// constructor adopts the local reference before FinishCreateInstance runs the Java
			/// constructor.
			/// </summary>
			public INetworkChangeListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/ralbevex/fetch2/provider/NetworkInfoProvider_NetworkChangeListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public EventHandler? Handler;
			public void OnNetworkChanged ()
			{
				// Copying Handler to a local means a handler removed between the null check and
				// the call cannot cause a null call. With no handler, nothing happens.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			internal static bool __IsEmpty (INetworkChangeListenerImplementor value)
			{
				// True once no handler is attached, for example after the last subscriber has been
				// removed.
				return value.Handler == null;
			}
		}

	}
}
