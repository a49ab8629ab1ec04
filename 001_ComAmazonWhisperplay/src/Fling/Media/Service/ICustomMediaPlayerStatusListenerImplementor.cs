/*
 * Bridges Java status-listener callbacks to a managed EventHandler. An instance is created as a
 * Java object of the registered helper class. Each onStatusChange coming from Java raises Handler
 * with the stored sender and the two values wrapped in CustomMediaPlayerStatusEventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Amazon.Whisperplay.Fling.Media.Service {

	/// <summary>
	/// Holds the status and the long from one callback, read-only once constructed.
	/// </summary>
	public class CustomMediaPlayerStatusEventArgs : global::System.EventArgs {

		public CustomMediaPlayerStatusEventArgs (Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus p0, long p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus p0;
		public Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus P0 {
			get { return p0; }
		}

		long p1;
		public long P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/amazon/whisperplay/fling/media/service/CustomMediaPlayer_StatusListenerImplementor")]
	internal sealed class ICustomMediaPlayerStatusListenerImplementor : global::Java.Lang.Object, global::Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListener {

		/// <summary>
		/// Passed unchanged as the first argument of every raised event; set only in the
		/// constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Creation happens in two steps. The Java instance is started in the base call, and its
		/// ()V constructor is finished only after the managed peer holds the handle.
		/// </summary>
		public ICustomMediaPlayerStatusListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amazon/whisperplay/fling/media/service/CustomMediaPlayer_StatusListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Com.Amazon.Whisperplay.Fling.Media.Service.CustomMediaPlayerStatusEventArgs> Handler;

#pragma warning disable 0169
		/// <summary>
		/// Returns true when no handler is attached, which lets a caller tell whether this listener
		/// still forwards anything.
		/// </summary>
		internal static bool __IsEmpty (Com.Amazon.Whisperplay.Fling.Media.Service.ICustomMediaPlayerStatusListenerImplementor value)
		{
			return value.Handler == null;
		}
#pragma warning restore 0169

		public void OnStatusChange (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus p0, long p1)
		{
			// Handler is copied to a local first, so a handler removed between the null check and
			// the call cannot lead to invoking null.
			EventHandler<CustomMediaPlayerStatusEventArgs>? h = Handler;
			if (h != null)
				h (sender, new CustomMediaPlayerStatusEventArgs (p0, p1));
		}
	}
}
