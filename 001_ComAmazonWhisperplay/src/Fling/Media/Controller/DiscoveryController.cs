using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Controller {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/class[@name='DiscoveryController']"
	[global::Android.Runtime.RegisterAttribute ("com/amazon/whisperplay/fling/media/controller/DiscoveryController", DoNotGenerateAcw = true)]
	public class DiscoveryController : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/controller/DiscoveryController", typeof (DiscoveryController));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DiscoveryController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/class[@name='DiscoveryController']/constructor[@name='DiscoveryController' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DiscoveryController (global::Android.Content.Context ctx) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((ctx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctx).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (ctx);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/class[@name='DiscoveryController']/method[@name='start' and count(parameter)=1]"
		[Register ("start", "(Lcom/amazon/whisperplay/fling/media/controller/DiscoveryController$IDiscoveryListener;)V", "")]
		public virtual unsafe void Start (global::Com.Amazon.Whisperplay.Fling.Media.Controller.DiscoveryController.IDiscoveryListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Lcom/amazon/whisperplay/fling/media/controller/DiscoveryController$IDiscoveryListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/class[@name='DiscoveryController']/method[@name='start' and count(parameter)=2]"
		[Register ("start", "(Ljava/lang/String;Lcom/amazon/whisperplay/fling/media/controller/DiscoveryController$IDiscoveryListener;)V", "")]
		public virtual unsafe void Start (string? player, global::Com.Amazon.Whisperplay.Fling.Media.Controller.DiscoveryController.IDiscoveryListener? listener)
		{
			IntPtr native_player = JNIEnv.NewString (player);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_player);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Ljava/lang/String;Lcom/amazon/whisperplay/fling/media/controller/DiscoveryController$IDiscoveryListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_player);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/class[@name='DiscoveryController']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public virtual unsafe void Stop ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.controller']/interface[@name='DiscoveryController.IDiscoveryListener']"
		[Register ("com/amazon/whisperplay/fling/media/controller/DiscoveryController$IDiscoveryListener", "", "")]
		public interface IDiscoveryListener : IJavaObject, IDisposable
		{
			[Register ("discoveryFailure", "()V", "")]
			void DiscoveryFailure ();

			[Register ("playerDiscovered", "(Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer;)V", "")]
			void PlayerDiscovered (global::Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayer? p0);

			[Register ("playerLost", "(Lcom/amazon/whisperplay/fling/media/controller/RemoteMediaPlayer;)V", "")]
			void PlayerLost (global::Com.Amazon.Whisperplay.Fling.Media.Controller.IRemoteMediaPlayer? p0);
		}
	}
}
