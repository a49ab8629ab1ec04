/*
 * Lets C# call the abstract members of a Java MediaPlayerHostService object whose runtime class
 * has no managed subclass of its own. Each member looks up the Java method by name and JNI
 * signature in the shared _members table. It then invokes that method on this object's Java handle
 * and converts the returned local reference to a managed value. The constructor only adopts an
 * existing Java handle and creates no Java object.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Amazon.Whisperplay.Fling.Media.Service {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it maps onto
	/// the existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register("com/amazon/whisperplay/fling/media/service/MediaPlayerHostService", DoNotGenerateAcw=true)]
	internal class MediaPlayerHostServiceInvoker : MediaPlayerHostService {

		public MediaPlayerHostServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Method lookups for this Java class are resolved and cached here, keyed by the
		/// "name.signature" strings passed in the calls below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/MediaPlayerHostService", typeof (MediaPlayerHostServiceInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string PlayerId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='getPlayerId' and count(parameter)=0]"
			[Register ("getPlayerId", "()Ljava/lang/String;", "GetGetPlayerIdHandler")]
			get {
					// TransferLocalRef lets the conversion take over the returned local reference
					// and release it once the Java string has been copied.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPlayerId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='createServiceImplementation' and count(parameter)=0]"
		[Register ("createServiceImplementation", "()Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer;", "GetCreateServiceImplementationHandler")]
		public override unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer CreateServiceImplementation ()
		{
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayer> (_members.InstanceMethods.InvokeAbstractObjectMethod ("createServiceImplementation.()Lcom/amazon/whisperplay/fling/media/service/CustomMediaPlayer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerHostService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null intent becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps intent reachable until the JNI call returns, so its managed wrapper cannot
				// be finalized and its handle released while Java is still using it.
				global::System.GC.KeepAlive (intent);
			}
		}

	}
}
