/*
 * Wraps a Java discovery controller and its listener interface so .NET code can drive them through
 * JNI, and Java code can call back into .NET. Calls to Start and Stop go through the shared static
 * _members table, which resolves the Java method by a name-and-signature key and invokes it on
 * this object's handle. In the other direction, each registered n_ static method receives raw JNI
 * handles, looks up the managed peers and dispatches to the virtual .NET method. A listener
 * implemented in Java is reached through the invoker class, which caches a class reference and
 * method IDs per instance. A listener built from .NET handlers uses the implementor class, which
 * raises the matching EventHandler with a stored sender for each of the three callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Install {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperplay.install']/class[@name='InstallDiscoveryController']"
	[global::Android.Runtime.RegisterAttribute ("com/amazon/whisperplay/install/InstallDiscoveryController", DoNotGenerateAcw = true)]
	public class InstallDiscoveryController : global::Java.Lang.Object {


		/// <summary>
		/// Reads the Java class handle from the static _members table, so it is the same handle
		/// that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object the member table for this Java class, so base
			// operations resolve methods against it.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the invocation helpers which class declares
			// the bound methods, so they can tell whether the runtime type is this class or a
			// managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer decides whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected InstallDiscoveryController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by every instance and every static member here; class_ref
		/// and both Threshold properties read their handles from it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/amazon/whisperplay/install/InstallDiscoveryController", typeof (InstallDiscoveryController));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060", Justification = "Somebody else must call into .ctor anyway")]
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.whisperplay.install']/class[@name='InstallDiscoveryController']/constructor[@name='InstallDiscoveryController' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InstallDiscoveryController (global::Android.Content.Context ctx) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already bound (for example during activation
			// from the Java side), so creating a second Java object is skipped.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, matching the single Context parameter in the
				// "(Landroid/content/Context;)V" signature; it exists only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ctx is passed to Java as a null reference rather than raising an
				// exception on the managed side.
				__args [0] = new JniArgumentValue ((ctx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctx).Handle);
				// Allocates the Java object. GetType() is passed instead of the fixed type, so a
				// managed subclass gets its own Java type created.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle must be bound before FinishCreateInstance runs the Java constructor,
				// so callbacks made during construction can find this managed object.
				// TransferLocalRef lets the wrapper take over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Only ctx's raw handle crossed into Java, so ctx is kept reachable until the JNI
				// call has finished; otherwise it could be collected mid-call.
				global::System.GC.KeepAlive (ctx);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET start callback, created lazily by the getter below
		/// and reused after that.
		/// </summary>
		static Delegate cb_start_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Start, this getter is how the runtime obtains the
		/// native entry point when a managed subclass overrides Start and Java calls start.
		/// </summary>
		static Delegate GetStart_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_Handler ()
		{
			if (cb_start_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_ == null)
				cb_start_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_);
			return cb_start_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_;
		}

		/// <summary>
		/// Entry point from Java: maps both handles to managed peers without taking ownership
		/// (DoNotTransfer), then calls the virtual Start, so a managed override runs.
		/// </summary>
		static void n_Start_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController.IInstallDiscoveryListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.Start (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.install']/class[@name='InstallDiscoveryController']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.amazon.whisperplay.install.InstallDiscoveryController.IInstallDiscoveryListener']]"
		[Register ("start", "(Lcom/amazon/whisperplay/install/InstallDiscoveryController$IInstallDiscoveryListener;)V", "GetStart_Lcom_amazon_whisperplay_install_InstallDiscoveryController_IInstallDiscoveryListener_Handler")]
		public virtual unsafe void Start (global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController.IInstallDiscoveryListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The key is the Java method name, a dot, then its JNI signature.
				// InvokeVirtualVoidMethod uses it to find the method on this class and call it
				// with the argument slot.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Lcom/amazon/whisperplay/install/InstallDiscoveryController$IInstallDiscoveryListener;)V", this, __args);
			} finally {
				// Keeps the listener's managed wrapper alive until Java has received its handle.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Lazily created delegate for the stop callback, shared by all instances.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on Stop, so Java calls to stop can reach
		/// a managed override.
		/// </summary>
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-side entry for stop: finds the managed peer for the Java this handle and dispatches
		/// to the virtual Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.install']/class[@name='InstallDiscoveryController']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// Takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.install']/interface[@name='InstallDiscoveryController.IInstallDiscoveryListener']"
		[Register ("com/amazon/whisperplay/install/InstallDiscoveryController$IInstallDiscoveryListener", DoNotGenerateAcw = true)]
		internal class IInstallDiscoveryListenerInvoker : global::Java.Lang.Object, IInstallDiscoveryListener {
			
			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object, which can be a
			/// concrete implementing class rather than the interface. Method IDs below are looked
			/// up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's own class handle. Validate checks incoming objects against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer for a Java handle typed as the listener interface; transfer
			/// controls who owns the reference afterwards.
			/// </summary>
			public static IInstallDiscoveryListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IInstallDiscoveryListener> (handle, transfer)!;
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// Java interface is rejected with InvalidCastException before any wrapper is bound to
			/// it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amazon.whisperplay.install.InstallDiscoveryController.IInstallDiscoveryListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once: it is zeroed afterwards, so a
			/// second Dispose skips the delete and only reaches the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is only valid in the current JNI
			/// frame. It is promoted to a global reference for later calls, and the local one is
			/// freed right away.
			/// </summary>
			public IInstallDiscoveryListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Lazily built delegate through which Java reaches DiscoveryFailure on a managed
			/// implementation.
			/// </summary>
			static Delegate cb_discoveryFailure;
#pragma warning disable 0169
			static Delegate GetDiscoveryFailureHandler ()
			{
				if (cb_discoveryFailure == null)
					cb_discoveryFailure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DiscoveryFailure);
				return cb_discoveryFailure;
			}

			/// <summary>
			/// Java-side entry: finds the managed listener for the handle and forwards the call to
			/// its DiscoveryFailure.
			/// </summary>
			static void n_DiscoveryFailure (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController.IInstallDiscoveryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DiscoveryFailure ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. It stays zero until the first call, which
			/// looks it up once against class_ref.
			/// </summary>
			IntPtr id_discoveryFailure;
			public unsafe void DiscoveryFailure ()
			{
				if (id_discoveryFailure == IntPtr.Zero)
					id_discoveryFailure = JNIEnv.GetMethodID (class_ref, "discoveryFailure", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_discoveryFailure);
			}

			/// <summary>
			/// Lazily built delegate for the installServiceDiscovered callback, using the
			/// one-object-argument marshal shape.
			/// </summary>
			static Delegate cb_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_;
#pragma warning disable 0169
			static Delegate GetInstallServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_Handler ()
			{
				if (cb_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_ == null)
					cb_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InstallServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_);
				return cb_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_;
			}

			/// <summary>
			/// Converts both the listener handle and the service handle to managed peers without
			/// taking ownership, then forwards the call.
			/// </summary>
			static void n_InstallServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController.IInstallDiscoveryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.IRemoteInstallService> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.InstallServiceDiscovered (p0);
			}
#pragma warning restore 0169

			IntPtr id_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_;
			/// <summary>
			/// Looks up and caches the method ID on first use, then passes the service as a single
			/// JValue; a null service becomes a null reference.
			/// </summary>
			public unsafe void InstallServiceDiscovered (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0)
			{
				if (id_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_ == IntPtr.Zero)
					id_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_ = JNIEnv.GetMethodID (class_ref, "installServiceDiscovered", "(Lcom/amazon/whisperplay/install/RemoteInstallService;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_installServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_, __args);
			}

			/// <summary>
			/// Same lazy delegate pattern, for installServiceLost.
			/// </summary>
			static Delegate cb_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_;
#pragma warning disable 0169
			static Delegate GetInstallServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_Handler ()
			{
				if (cb_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_ == null)
					cb_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InstallServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_);
				return cb_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_;
			}

			/// <summary>
			/// Maps the listener and service handles to managed objects and forwards to
			/// InstallServiceLost.
			/// </summary>
			static void n_InstallServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.InstallDiscoveryController.IInstallDiscoveryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Install.IRemoteInstallService> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.InstallServiceLost (p0);
			}
#pragma warning restore 0169

			IntPtr id_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_;
			/// <summary>
			/// Same lookup-once, then call pattern as InstallServiceDiscovered, keyed to the
			/// installServiceLost signature.
			/// </summary>
			public unsafe void InstallServiceLost (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0)
			{
				if (id_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_ == IntPtr.Zero)
					id_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_ = JNIEnv.GetMethodID (class_ref, "installServiceLost", "(Lcom/amazon/whisperplay/install/RemoteInstallService;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_installServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_, __args);
			}

			/// <summary>
			/// Member table for the interface type. It backs both java_class_ref and the
			/// JniPeerMembers override.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/install/InstallDiscoveryController$IInstallDiscoveryListener", typeof (IInstallDiscoveryListenerInvoker));
		}

		/// <summary>
		/// Carries the discovered service to InstallServiceDiscoveredHandler subscribers. P0 may be
		/// null if Java passed null.
		/// </summary>
		public class InstallServiceDiscoveredEventArgs : global::System.EventArgs
		{
			public InstallServiceDiscoveredEventArgs (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0)
			{
				this.p0 = p0;
			}

			global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0;
			public global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Same shape as the discovered args, used for InstallServiceLostHandler.
		/// </summary>
		public class InstallServiceLostEventArgs : global::System.EventArgs
		{
			public InstallServiceLostEventArgs (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0)
			{
				this.p0 = p0;
			}

			global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0;
			public global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.RegisterAttribute ("mono/com/amazon/whisperplay/install/InstallDiscoveryController_IInstallDiscoveryListenerImplementor")]
		internal sealed class IInstallDiscoveryListenerImplementor : global::Java.Lang.Object, IInstallDiscoveryListener {

		/// <summary>
		/// Set once in the constructor. It is passed as the sender argument to every handler this
		/// implementor raises.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates an instance of the generated mono/... Java class, takes over its local
		/// reference, then runs its no-argument constructor, so Java sees a real listener object.
		/// </summary>
		public IInstallDiscoveryListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amazon/whisperplay/install/InstallDiscoveryController_IInstallDiscoveryListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A plain public field rather than an event. When it is null, a discoveryFailure callback
		/// is silently dropped.
		/// </summary>
		public EventHandler? DiscoveryFailureHandler;
		public void DiscoveryFailure ()
		{
			// The field is read once into a local, so the null check and the call use the same
			// delegate even if the field is reassigned in between.
			EventHandler? handler = this.DiscoveryFailureHandler;
			if (handler != null)
				handler (this.sender, new EventArgs ());
		}

		public EventHandler<InstallServiceDiscoveredEventArgs>? InstallServiceDiscoveredHandler;
		public void InstallServiceDiscovered (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0)
		{
			// Single read of the handler field. The service is wrapped in new event args on each
			// call.
			EventHandler<InstallServiceDiscoveredEventArgs>? handler = this.InstallServiceDiscoveredHandler;
			if (handler != null)
				handler (this.sender, new InstallServiceDiscoveredEventArgs (p0));
		}

		public EventHandler<InstallServiceLostEventArgs>? InstallServiceLostHandler;
		public void InstallServiceLost (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0)
		{
			// Same single-read pattern; subscribers receive the lost service through
			// InstallServiceLostEventArgs.
			EventHandler<InstallServiceLostEventArgs>? handler = this.InstallServiceLostHandler;
			if (handler != null)
				handler (this.sender, new InstallServiceLostEventArgs (p0));
		}

		/// <summary>
		/// True only when none of the three handler fields is set, meaning this implementor would
		/// forward nothing.
		/// </summary>
		internal static bool __IsEmpty (IInstallDiscoveryListenerImplementor value)
		{
			return value.DiscoveryFailureHandler == null && value.InstallServiceDiscoveredHandler == null && value.InstallServiceLostHandler == null;
		}
	}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.install']/interface[@name='InstallDiscoveryController.IInstallDiscoveryListener']"
		[Register ("com/amazon/whisperplay/install/InstallDiscoveryController$IInstallDiscoveryListener", "", "Com.Amazon.Whisperplay.Install.InstallDiscoveryController/IInstallDiscoveryListenerInvoker")]
		public interface IInstallDiscoveryListener : IJavaObject, IDisposable
		{

			/// <summary>
			/// The third Register argument names the handler getter, plus the type and assembly
			/// that contain it, so the runtime can wire Java calls to the invoker's connector.
			/// </summary>
			[Register ("discoveryFailure", "()V", "GetDiscoveryFailureHandler:Com.Amazon.Whisperplay.Install.InstallDiscoveryController/IInstallDiscoveryListenerInvoker, AmazonFlingBindings.Droid")]
			void DiscoveryFailure ();

			// Metadata.xml XPath method references for type 'InstallDiscoveryController.IInstallDiscoveryListener'

			[Register ("installServiceDiscovered", "(Lcom/amazon/whisperplay/install/RemoteInstallService;)V", "GetInstallServiceDiscovered_Lcom_amazon_whisperplay_install_RemoteInstallService_Handler:Com.Amazon.Whisperplay.Install.InstallDiscoveryController/IInstallDiscoveryListenerInvoker, AmazonFlingBindings.Droid")]
			void InstallServiceDiscovered (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0);

			/// <summary>
			/// Points at the invoker's InstallServiceLost handler getter, the same way as the other
			/// two methods.
			/// </summary>
			[Register ("installServiceLost", "(Lcom/amazon/whisperplay/install/RemoteInstallService;)V", "GetInstallServiceLost_Lcom_amazon_whisperplay_install_RemoteInstallService_Handler:Com.Amazon.Whisperplay.Install.InstallDiscoveryController/IInstallDiscoveryListenerInvoker, AmazonFlingBindings.Droid")]
			void InstallServiceLost (global::Com.Amazon.Whisperplay.Install.IRemoteInstallService? p0);

		}
	}
}
