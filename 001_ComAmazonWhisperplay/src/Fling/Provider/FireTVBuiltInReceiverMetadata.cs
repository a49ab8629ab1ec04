/*
 * Binds a Java class whose string constants are key names for receiver metadata. The keys cover
 * description, noreplay and type, plus tracks and the track fields kind, label, src and srclang.
 * The constants are C# literals, so they are fixed at build time rather than read from Java. Apart
 * from them, the class only has the usual peer plumbing and a no-argument constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Provider {
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/provider/FireTVBuiltInReceiverMetadata", DoNotGenerateAcw=true)]
	public class FireTVBuiltInReceiverMetadata : global::Java.Lang.Object {
		/// <summary>
		/// Each value is the literal key text, in lowercase. String equality in .NET is
		/// case-sensitive, so keys compared against these must match exactly.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("KEY_DESCRIPTION")]
		public const  string KeyDescription = (string) "description";

		[global::Android.Runtime.RegisterAttribute ("KEY_NO_REPLAY")]
		public const  string KeyNoReplay = (string) "noreplay";

		[global::Android.Runtime.RegisterAttribute ("KEY_TRACKS")]
		public const  string KeyTracks = (string) "tracks";

		[global::Android.Runtime.RegisterAttribute ("KEY_TRACK_KIND")]
		public const  string KeyTrackKind = (string) "kind";

		[global::Android.Runtime.RegisterAttribute ("KEY_TRACK_LABEL")]
		public const  string KeyTrackLabel = (string) "label";

		/// <summary>
		/// The Java names spell the words out (KEY_TRACK_SOURCE, KEY_TRACK_SOURCE_LANGUAGE), but
		/// the values are the short forms src and srclang. Always use the constants rather than
		/// names rebuilt from the Java identifiers.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("KEY_TRACK_SOURCE")]
		public const  string KeyTrackSource = (string) "src";

		[global::Android.Runtime.RegisterAttribute ("KEY_TRACK_SOURCE_LANGUAGE")]
		public const  string KeyTrackSourceLanguage = (string) "srclang";

		[global::Android.Runtime.RegisterAttribute ("KEY_TYPE")]
		public const  string KeyType = (string) "type";

		/// <summary>
		/// Class handle taken from the shared _members table and not released by this class.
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
		protected FireTVBuiltInReceiverMetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Names the Java class by its JNI path. Every handle and the peer type for this class come
		/// from here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/amazon/whisperplay/fling/provider/FireTVBuiltInReceiverMetadata", typeof (FireTVBuiltInReceiverMetadata));

		/// <summary>
		/// Starts the Java instance for GetType(), attaches the handle, then runs the no-argument
		/// constructor. All of this is skipped when a handle is already present.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FireTVBuiltInReceiverMetadata () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
