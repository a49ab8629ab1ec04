/*
 * Binds a Java class of string constants used as action names and extra keys for media control.
 * The actions cover mute state, media info, MIME-type support, sending a command and setting a
 * player style, and the extras carry the matching values. Every value is a C# literal fixed at
 * build time, so it must equal the Java string exactly for a match. Apart from the constants, the
 * class has only the standard peer members and a no-argument constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Provider {
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/provider/FlingMediaControlIntent", DoNotGenerateAcw=true)]
	public class FlingMediaControlIntent : global::Java.Lang.Object {
		/// <summary>
		/// This value keeps ACTION_ inside its last segment, while the mute and media-info actions
		/// do not. Callers should use the constant instead of a name rebuilt from the pattern.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ACTION_GET_IS_MIME_TYPE_SUPPORTED")]
		public const  string ActionGetIsMimeTypeSupported = (string) "fling.media.intent.action.ACTION_GET_IS_MIME_TYPE_SUPPORTED";

		[global::Android.Runtime.RegisterAttribute ("ACTION_GET_IS_MUTE")]
		public const  string ActionGetIsMute = (string) "fling.media.intent.action.GET_IS_MUTE";

		[global::Android.Runtime.RegisterAttribute ("ACTION_GET_MEDIA_INFO")]
		public const  string ActionGetMediaInfo = (string) "fling.media.intent.action.GET_MEDIA_INFO";

		/// <summary>
		/// MUTE and UNMUTE are two separate action strings rather than one action with a flag.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ACTION_MUTE")]
		public const  string ActionMute = (string) "fling.media.intent.action.MUTE";

		[global::Android.Runtime.RegisterAttribute ("ACTION_SEND_COMMAND")]
		public const  string ActionSendCommand = (string) "fling.media.intent.action.ACTION_SEND_COMMAND";

		[global::Android.Runtime.RegisterAttribute ("ACTION_SET_PLAYER_STYLE")]
		public const  string ActionSetPlayerStyle = (string) "fling.media.intent.action.ACTION_SET_PLAYER_STYLE";

		[global::Android.Runtime.RegisterAttribute ("ACTION_UNMUTE")]
		public const  string ActionUnmute = (string) "fling.media.intent.action.UNMUTE";

		/// <summary>
		/// Extras share the fling.media.intent.extra. prefix, and actions use
		/// fling.media.intent.action., so the two kinds cannot be confused by value.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("EXTRA_COMMAND")]
		public const  string ExtraCommand = (string) "fling.media.intent.extra.COMMAND";

		/// <summary>
		/// The member name repeats EXTRA, and the value's last segment also starts with EXTRA_,
		/// unlike the other extras.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("EXTRA_EXTRA_MEDIA_INFO")]
		public const  string ExtraExtraMediaInfo = (string) "fling.media.intent.extra.EXTRA_MEDIA_INFO";

		[global::Android.Runtime.RegisterAttribute ("EXTRA_IS_MIME_TYPE_SUPPORTED")]
		public const  string ExtraIsMimeTypeSupported = (string) "fling.media.intent.extra.IS_MIME_TYPE_SUPPORTED";

		[global::Android.Runtime.RegisterAttribute ("EXTRA_IS_MUTE")]
		public const  string ExtraIsMute = (string) "fling.media.intent.extra.IS_MUTE";

		[global::Android.Runtime.RegisterAttribute ("EXTRA_MIME_TYPE")]
		public const  string ExtraMimeType = (string) "fling.media.intent.extra.MIME_TYPE";

		[global::Android.Runtime.RegisterAttribute ("EXTRA_SOURCE")]
		public const  string ExtraSource = (string) "fling.media.intent.extra.SOURCE";

		[global::Android.Runtime.RegisterAttribute ("EXTRA_STYLE_JSON")]
		public const  string ExtraStyleJson = (string) "fling.media.intent.extra.STYLE_JSON";

		/// <summary>
		/// Class handle shared by all instances through _members.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether this peer owns the reference.
		/// </summary>
		protected FlingMediaControlIntent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI path here must match the Java class exactly, or every member lookup through
		/// _members fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/amazon/whisperplay/fling/provider/FlingMediaControlIntent", typeof (FlingMediaControlIntent));

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FlingMediaControlIntent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The handle is stored before FinishCreateInstance runs the ()V constructor, so the
			// peer is attached by the time Java construction completes.
			var __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
