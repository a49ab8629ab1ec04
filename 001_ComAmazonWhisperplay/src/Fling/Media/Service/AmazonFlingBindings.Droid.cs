/*
 * Lets a C# subclass act as a Java Android service that supplies a player id and a custom media
 * player implementation, and that reacts to connect, disconnect and failure events. Java calls
 * reach managed code through the static n_* callbacks. Each callback is built lazily by a
 * Get…Handler method that a Register attribute names, and it looks up the managed peer of the Java
 * object before forwarding to the instance member. Managed calls into the Java base class go
 * through the shared _members table, which dispatches by JNI method name and signature. Subclasses
 * must implement PlayerId and CreateServiceImplementation, while the four event methods are
 * optional overrides.
 */
namespace Com.Amazon.Whisperplay.Fling.Media.Service {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']"
	[global::Android.Runtime.RegisterAttribute ("com/amazon/whisperplay/fling/media/service/MediaPlayerHostService", DoNotGenerateAcw=true)]
	public abstract class MediaPlayerHostService : global::Android.App.Service {
		/// <summary>
		/// Cached callback delegate; it stays null until the runtime first asks for the handler,
		/// then is reused for every later registration.
		/// </summary>
		static global::System.Delegate cb_getPlayerId;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the "GetGetPlayerIdHandler" string in the Register attribute on
		/// the PlayerId getter, not by a direct call.
		/// </summary>
		static global::System.Delegate GetGetPlayerIdHandler ()
		{
			if (cb_getPlayerId == null)
				cb_getPlayerId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlayerId);
			return cb_getPlayerId;
		}
#pragma warning restore 0169

		static global::System.IntPtr n_GetPlayerId (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller, so the lookup must
			// neither take ownership of that reference nor release it; the ! asserts that a
			// managed peer exists for it.
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed string returned by the subclass into a new Java string handle,
			// which is passed back to Java as the method result.
			return global::Android.Runtime.JNIEnv.NewString (__this.PlayerId);
		}

		static global::System.Delegate cb_createServiceImplementation;
#pragma warning disable 0169
		static global::System.Delegate GetCreateServiceImplementationHandler ()
		{
			if (cb_createServiceImplementation == null)
				cb_createServiceImplementation = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateServiceImplementation);
			return cb_createServiceImplementation;
		}
#pragma warning restore 0169

		static global::System.IntPtr n_CreateServiceImplementation (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Java receives a local reference to the Java object behind the ICustomMediaPlayer
			// that the subclass created, not the managed object itself.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreateServiceImplementation ());
		}

		static global::System.Delegate cb_onConnectedToWhisperplay;
#pragma warning disable 0169
		static global::System.Delegate GetOnConnectedToWhisperplayHandler ()
		{
			if (cb_onConnectedToWhisperplay == null)
				cb_onConnectedToWhisperplay = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnConnectedToWhisperplay);
			return cb_onConnectedToWhisperplay;
		}
#pragma warning restore 0169

		static void n_OnConnectedToWhisperplay (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnectedToWhisperplay ();
		}

		static global::System.Delegate cb_onDisconnectedFromWhisperplay;
#pragma warning disable 0169
		static global::System.Delegate GetOnDisconnectedFromWhisperplayHandler ()
		{
			if (cb_onDisconnectedFromWhisperplay == null)
				cb_onDisconnectedFromWhisperplay = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDisconnectedFromWhisperplay);
			return cb_onDisconnectedFromWhisperplay;
		}
#pragma warning restore 0169

		static void n_OnDisconnectedFromWhisperplay (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnDisconnectedFromWhisperplay ();
		}

		static global::System.Delegate cb_onWhisperplayConnectFailed_I;
#pragma warning disable 0169
		static global::System.Delegate GetOnWhisperplayConnectFailed_IHandler ()
		{
			if (cb_onWhisperplayConnectFailed_I == null)
				cb_onWhisperplayConnectFailed_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnWhisperplayConnectFailed_I);
			return cb_onWhisperplayConnectFailed_I;
		}
#pragma warning restore 0169

		static void n_OnWhisperplayConnectFailed_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int errorCode)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java int error code is passed through unchanged to the managed override.
			__this.OnWhisperplayConnectFailed (errorCode);
		}

		static global::System.Delegate cb_onWhisperplayDisconnectFailed_I;
#pragma warning disable 0169
		static global::System.Delegate GetOnWhisperplayDisconnectFailed_IHandler ()
		{
			if (cb_onWhisperplayDisconnectFailed_I == null)
				cb_onWhisperplayDisconnectFailed_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnWhisperplayDisconnectFailed_I);
			return cb_onWhisperplayDisconnectFailed_I;
		}
#pragma warning restore 0169

		static void n_OnWhisperplayDisconnectFailed_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int errorCode)
		{
			global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerHostService> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnWhisperplayDisconnectFailed (errorCode);
		}

		/// <summary>
		/// Shared per-class lookup table. Its Java class name must match the RegisterAttribute on
		/// the class, because the constructor, class_ref and every InvokeVirtualVoidMethod call
		/// resolve methods against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/amazon/whisperplay/fling/media/service/MediaPlayerHostService", typeof (MediaPlayerHostService));

		/// <summary>
		/// Hides the base class_ref so code in this class gets the handle of this Java class rather
		/// than android.app.Service.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Together with ThresholdType, this marks the class boundary that the runtime uses to
			// decide how base-class calls are dispatched.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this peer
		/// takes ownership of javaReference.
		/// </summary>
		protected MediaPlayerHostService (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/constructor[@name='MediaPlayerHostService' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe MediaPlayerHostService ()
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor is already bound to a Java object, for
			// example when Java created the service first, so creating a second instance is
			// skipped.
			if (Handle != global::System.IntPtr.Zero)
				return;
			// Passing GetType() lets a subclass instance be created through its own Java class, so
			// its overrides are visible from Java.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes this peer own the new local reference. The handle is set
			// before FinishCreateInstance, so the managed peer is already bound when the Java
			// constructor runs.
			SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='getPlayerId' and count(parameter)=0]"
		public abstract string PlayerId {
			// Binds the getter to Java getPlayerId with signature ()Ljava/lang/String; and names
			// the handler that the runtime calls to obtain the native callback.
			[global::Android.Runtime.Register ("getPlayerId", "()Ljava/lang/String;", "GetGetPlayerIdHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='createServiceImplementation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createServiceImplementation", "()Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer;", "GetCreateServiceImplementationHandler")]
		public abstract global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer CreateServiceImplementation ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='onConnectedToWhisperplay' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onConnectedToWhisperplay", "()V", "GetOnConnectedToWhisperplayHandler")]
		protected virtual unsafe void OnConnectedToWhisperplay ()
		{
			// When called from a subclass override as the base method, this must reach the Java
			// implementation rather than loop back into the override; InvokeVirtualVoidMethod uses
			// the threshold type to choose a non-virtual JNI call in that case.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onConnectedToWhisperplay.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='onDisconnectedFromWhisperplay' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onDisconnectedFromWhisperplay", "()V", "GetOnDisconnectedFromWhisperplayHandler")]
		protected virtual unsafe void OnDisconnectedFromWhisperplay ()
		{
			// Same dispatch as OnConnectedToWhisperplay, for the disconnect event.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onDisconnectedFromWhisperplay.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='onWhisperplayConnectFailed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onWhisperplayConnectFailed", "(I)V", "GetOnWhisperplayConnectFailed_IHandler")]
		protected virtual unsafe void OnWhisperplayConnectFailed (int errorCode)
		{
			// One stack slot holds the single int argument, and it lives only for the duration of
			// this call.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			// The "name.(I)V" key must match the Java method name and signature exactly, or the
			// method lookup fails at runtime.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onWhisperplayConnectFailed.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='onWhisperplayDisconnectFailed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onWhisperplayDisconnectFailed", "(I)V", "GetOnWhisperplayDisconnectFailed_IHandler")]
		protected virtual unsafe void OnWhisperplayDisconnectFailed (int errorCode)
		{
			// Same single-argument marshalling as OnWhisperplayConnectFailed, sent to the
			// disconnect-failure method.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (errorCode);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onWhisperplayDisconnectFailed.(I)V", this, __args);
		}

	}
}
