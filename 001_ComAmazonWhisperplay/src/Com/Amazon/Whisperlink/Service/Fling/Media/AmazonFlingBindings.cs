/*
 * Lets .NET code use Java classes and interfaces of a media-casting library through Java.Interop
 * peers. Each class wrapper keeps one static JniPeerMembers table that names its Java type, and
 * sends construction and field access through that table. Constants are held as C# consts, so
 * reading them never crosses into Java. The status-callback argument object exposes its two Java
 * fields as properties that go to the Java object on every get and set. The remote-player
 * interfaces declare operations that return futures instead of results, and each Register
 * attribute links a member to its Java method name, JNI signature and connector string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperlink.Service.Fling.Media {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerConstants']"
	[global::Android.Runtime.Register ("com/amazon/whisperlink/service/fling/media/SimplePlayerConstants", DoNotGenerateAcw=true)]
	public partial class SimplePlayerConstants : global::Java.Lang.Object {


		/// <summary>
		/// Returns the JNI handle of the Java class from the shared _members table rather than
		/// creating a new reference, so callers should not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so field and method lookups
		/// made by the runtime resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together tell the runtime which Java class and managed
		/// type this wrapper stands for, when it decides how to dispatch a call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected SimplePlayerConstants (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature is
		/// "()V".
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SimplePlayerConstants ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor leaves Handle at zero, so a non-zero handle here means a Java
			// peer is already attached; returning early avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of a fixed type lets a managed subclass allocate an
			// instance of its own Java counterpart rather than of this class.
			global::Java.Interop.JniObjectReference native = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the wrapper take over the JNI local reference from
			// StartCreateInstance, so it must not be deleted separately here.
			SetHandle (native.Handle,  JniHandleOwnership.TransferLocalRef);
			// Start and Finish split allocation from running the Java constructor so the managed
			// peer is attached in between; moving SetHandle after this call would run the Java
			// constructor on an object with no managed peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI class name must match the Java class exactly, slashes included, because every
		/// field, method and constructor lookup of this wrapper goes through this one static table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/amazon/whisperlink/service/fling/media/SimplePlayerConstants", typeof (SimplePlayerConstants));
		// The following are fields from: com.amazon.whisperlink.service.fling.media.SimplePlayerConstants

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerConstants']/field[@name='DEFAULT_POSITION_UPDATE_INTERVAL_MS']"
		[global::Android.Runtime.Register ("DEFAULT_POSITION_UPDATE_INTERVAL_MS")]
		public const long DefaultPositionUpdateIntervalMs = (long) 3000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerConstants']/field[@name='THIN_MEDIA_FRIENDLY_IDENTIFIER']"
		[global::Android.Runtime.Register ("THIN_MEDIA_FRIENDLY_IDENTIFIER")]
		public const string ThinMediaFriendlyIdentifier = (string) "AmazonSimpleMediaPlayer";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerConstants']/field[@name='THIN_MEDIA_SERVICE_IDENTIFIER']"
		[global::Android.Runtime.Register ("THIN_MEDIA_SERVICE_IDENTIFIER")]
		public const string ThinMediaServiceIdentifier = (string) "amzn.thin.pl";
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerStatusCb']"
	[global::Android.Runtime.Register ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb", DoNotGenerateAcw=true)]
	public partial class SimplePlayerStatusCb : global::Java.Lang.Object {


		/// <summary>
		/// Same class-handle accessor as in SimplePlayerConstants, here for the callback class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this callback class's member table for its lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Identifies the callback class for dispatch decisions, paired with ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members for this callback class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java callback object under the ownership rule given by transfer.
		/// </summary>
		protected SimplePlayerStatusCb (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Builds a new Java callback object through the "()V" constructor, in the same three steps
		/// as SimplePlayerConstants.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SimplePlayerStatusCb ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java instance for the runtime type, which may be a managed subclass.
			global::Java.Interop.JniObjectReference native = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes over the local reference produced by the allocation.
			SetHandle (native.Handle,  JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only once the managed peer is attached.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Member table for the callback class; the nested types below keep their own tables keyed
		/// by their "$"-qualified names.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb", typeof (SimplePlayerStatusCb));

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerStatusCb']/interface[@name='SimplePlayerStatusCb$Iface']"
		[global::Android.Runtime.Register ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb$Iface", DoNotGenerateAcw=true)]
		internal partial class IIfaceInvoker : global::Java.Lang.Object, IIface {

			/// <summary>
			/// Per-instance global reference to the concrete Java class of the wrapped object,
			/// unlike the static java_class_ref, which is the interface; it is set in the
			/// constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Interface class handle from _members; Validate checks incoming objects against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Member table of the interface type, used for lookups on the wrapped object.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Reports the object's real runtime class, not the interface, so dispatch works
				// against the class that actually implements the methods.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Managed type registered for the interface invoker in _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so callers get the existing or a new managed peer for
			/// handle, typed as the interface; the result is nullable.
			/// </summary>
			public static new SimplePlayerStatusCb.IIface? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<SimplePlayerStatusCb.IIface> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base(...) argument list, so a handle whose object does not implement
			/// the interface throws InvalidCastException before any peer is built; the message
			/// names both the actual Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.amazon.whisperlink.service.fling.media.SimplePlayerStatusCb.Iface"));
				// Passes the handle on unchanged once the instance check succeeds.
				return handle;
			}

			/// <summary>
			/// Frees the per-instance global class reference before base disposal releases the
			/// object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check, together with the reset below, makes a second Dispose call skip
				// the delete instead of freeing the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// Base disposal must still run so the wrapped object's own reference is released.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate has already checked the handle, so Handle here refers to an object that
			/// implements the interface.
			/// </summary>
			public IIfaceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns only a local reference, which stops being valid when the
				// current JNI frame ends.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promotes the class to a global reference so ThresholdClass stays valid for the
				// life of this invoker.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists, so it is
				// deleted to free its slot in the local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Member table for the nested interface, named with "$" as JNI requires for inner
			/// types.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb$Iface", typeof (IIfaceInvoker));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerStatusCb$onStatusChanged_args']"
		[global::Android.Runtime.Register ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb$onStatusChanged_args", DoNotGenerateAcw=true)]
		public sealed partial class OnStatusChanged_args : global::Java.Lang.Object, global::Java.IO.ISerializable {


			/// <summary>
			/// Class handle of the argument type from its own table, not the one of the enclosing
			/// callback class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the runtime this argument type's table for resolving its fields.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Identifies the argument class for dispatch, paired with ThresholdType below.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Managed type registered for the argument class.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java argument object; only code in this assembly can call it.
			/// </summary>
			internal OnStatusChanged_args (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Creates an empty Java argument object whose fields are then filled through the
			/// properties below.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe OnStatusChanged_args ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// Allocates the Java instance for the runtime type.
				global::Java.Interop.JniObjectReference native = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the allocation's local reference.
				SetHandle (native.Handle,  JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor once the peer is attached.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Member table for the argument class, keyed by the "$onStatusChanged_args" name that
			/// field lookups rely on.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb$onStatusChanged_args", typeof (SimplePlayerStatusCb.OnStatusChanged_args));
			// The following are fields from: com.amazon.whisperlink.service.fling.media.SimplePlayerStatusCb.onStatusChanged_args

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerStatusCb$onStatusChanged_args']/field[@name='deviceUuid']"
			[global::Android.Runtime.Register ("deviceUuid")]
			public unsafe string? DeviceUuid {
				// Goes to the Java field on every read, so the result always shows the Java
				// object's current value and no .NET state is kept.
				get {
					// The lookup key is the field name and its JNI type joined by a dot; if either
					// part differs from the Java declaration, the field cannot be found.
					var __v = _members.InstanceFields.GetObjectValue ("deviceUuid.Ljava/lang/String;", this);
					// Turns the returned local reference into a .NET string and, through
					// TransferLocalRef, takes over that reference so it is released here.
					return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Stores a .NET string into the Java field by building a Java string first.
				set {
					// NewString yields a local reference that this setter owns and must release.
					IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
							// After SetValue the Java field refers to the string itself, so the
							// local handle is no longer needed to keep it alive.
							_members.InstanceFields.SetValue ("deviceUuid.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						// Deleting in finally frees the local reference even if SetValue throws,
						// which keeps repeated sets from filling the local reference table.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerStatusCb$onStatusChanged_args']/field[@name='position']"
			[global::Android.Runtime.Register ("position")]
			public unsafe long Position {
				// Reads the Java long field on every access; "J" is the JNI signature for long, so
				// a value such as 3000 comes back unchanged as a C# long.
				get {
					var __v = _members.InstanceFields.GetInt64Value ("position.J", this);
					return __v;
				}
				set {
					// Writes straight into the Java field with no local reference to free, because
					// long is a primitive.
					_members.InstanceFields.SetValue ("position.J", this, value);
				}
			}
		}
	}
}

/// <summary>
/// Native-callback delegate taking the JNI environment, a class handle, two object references, two
/// booleans and one more object reference, and returning nothing.
/// </summary>
internal delegate void _JniMarshal_PPLLZZL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2, bool p3, IntPtr p4);

namespace Com.Amazon.Whisperplay.Fling.Media.Controller {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer$FutureListener']"
	[Register ("com/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$FutureListener", "", "Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerFutureListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IRemoteMediaPlayerFutureListener : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer$FutureListener']/method[@name='futureIsNow' and count(parameter)=1 and parameter[1][@type='T extends java.util.concurrent.Future']]"
		[Register ("futureIsNow", "(Ljava/util/concurrent/Future;)V", "GetFutureIsNow_Ljava_util_concurrent_Future_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerFutureListenerInvoker, AmazonFlingBindings.Droid")]
		void FutureIsNow (global::Java.Util.Concurrent.IFuture p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer$AsyncFuture']"
	[Register ("com/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture", "", "Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerAsyncFutureInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IRemoteMediaPlayerAsyncFuture : global::Java.Util.Concurrent.IFuture {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer$AsyncFuture']/method[@name='getAsync' and count(parameter)=1 and parameter[1][@type='com.amazon.whisperplay.fling.media.controller.RemoteMediaPlayer.FutureListener']]"
		[Register ("getAsync", "(Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$FutureListener;)V", "GetGetAsync_Lcom_amazon_whisperplay_fling_media_controller_RemoteMediaPlayer_FutureListener_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerAsyncFutureInvoker, AmazonFlingBindings.Droid")]
		void GetAsync (global::Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerFutureListener p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']"
	[Register ("com/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer", "", "Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker")]
	public partial interface IRemoteMediaPlayer : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='addStatusListener' and count(parameter)=1 and parameter[1][@type='com.amazon.whisperplay.fling.media.service.CustomMediaPlayer.StatusListener']]"
		[Register ("addStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetAddStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture AddStatusListener (global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='isMimeTypeSupported' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isMimeTypeSupported", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetIsMimeTypeSupported_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture IsMimeTypeSupported (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='isMute' and count(parameter)=0]"
		[Register ("isMute", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetIsMuteHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture IsMute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetPauseHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetPlayHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture Play ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='removeStatusListener' and count(parameter)=1 and parameter[1][@type='com.amazon.whisperplay.fling.media.service.CustomMediaPlayer.StatusListener']]"
		[Register ("removeStatusListener", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$StatusListener;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetRemoveStatusListener_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_StatusListener_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture RemoveStatusListener (global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='seek' and count(parameter)=2 and parameter[1][@type='com.amazon.whisperplay.fling.media.service.CustomMediaPlayer.PlayerSeekMode'] and parameter[2][@type='long']]"
		[Register ("seek", "(Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer$PlayerSeekMode;J)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSeek_Lcom_amazon_whisperplay_fling_media_service_CustomMediaPlayer_PlayerSeekMode_JHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture Seek (global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerPlayerSeekMode p0, long p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='sendCommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendCommand", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSendCommand_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture SendCommand (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='setMediaSource' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("setMediaSource", "(Ljava/lang/String;Ljava/lang/String;ZZ)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSetMediaSource_Ljava_lang_String_Ljava_lang_String_ZZHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture SetMediaSource (string p0, string p1, bool p2, bool p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='setMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMute", "(Z)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSetMute_ZHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture SetMute (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='setPlayerStyle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPlayerStyle", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSetPlayerStyle_Ljava_lang_String_Handler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture SetPlayerStyle (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='setPositionUpdateInterval' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setPositionUpdateInterval", "(J)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSetPositionUpdateInterval_JHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture SetPositionUpdateInterval (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='setVolume' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setVolume", "(D)Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetSetVolume_DHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture SetVolume (double p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetStopHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")]
		IRemoteMediaPlayerAsyncFuture Stop ();

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getDuration' and count(parameter)=0]"
		IRemoteMediaPlayerAsyncFuture Duration {
			// Bound as a property because the Java getter takes no parameters, but it yields a
			// future, so callers must wait on it or pass a listener to GetAsync to get the
			// duration.
			[Register ("getDuration", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetGetDurationHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getMediaInfo' and count(parameter)=0]"
		IRemoteMediaPlayerAsyncFuture MediaInfo {
			// Media info also arrives through a future rather than as an immediate value.
			[Register ("getMediaInfo", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetGetMediaInfoHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getName' and count(parameter)=0]"
		string? Name {
			// Unlike most members here, this returns the string directly with no future, so the
			// call completes before returning; the result may be null.
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getPosition' and count(parameter)=0]"
		IRemoteMediaPlayerAsyncFuture Position {
			// Playback position comes back through a future, so its value is known only once the
			// future completes.
			[Register ("getPosition", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetGetPositionHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getStatus' and count(parameter)=0]"
		IRemoteMediaPlayerAsyncFuture Status {
			// Player status is likewise asynchronous and delivered through the returned future.
			[Register ("getStatus", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetGetStatusHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getUniqueIdentifier' and count(parameter)=0]"
		string? UniqueIdentifier {
			// Returns the identifier string directly with no future, like Name; the result may be
			// null.
			[Register ("getUniqueIdentifier", "()Ljava/lang/String;", "GetGetUniqueIdentifierHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='RemoteMediaPlayer']/method[@name='getVolume' and count(parameter)=0]"
		IRemoteMediaPlayerAsyncFuture Volume {
			// Volume is read through a future, matching SetVolume, which also returns one.
			[Register ("getVolume", "()Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer$AsyncFuture;", "GetGetVolumeHandler:Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayerInvoker, AmazonFlingBindings.Droid")] get;
		}
	}
}
