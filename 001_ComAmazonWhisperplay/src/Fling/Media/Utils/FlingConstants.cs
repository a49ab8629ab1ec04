/*
 * Binds a Java class that holds one string constant and can be created through its no-argument
 * Java constructor. The constant lives on the managed side as a literal. The class handle and the
 * peer type come from the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Utils {
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/utils/FlingConstants", DoNotGenerateAcw=true)]
	public class FlingConstants : global::Java.Lang.Object {
		/// <summary>
		/// This is a C# const, so its value is built into callers and never read from Java at run
		/// time. It has to be kept equal to the Java field by hand.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("FLING_SDK_VERSION")]
		public const  string FlingSdkVersion = (string) "FlingSDKVersion";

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
		/// Wraps an existing Java object; transfer decides whether this peer takes over the
		/// reference.
		/// </summary>
		protected FlingConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/amazon/whisperplay/fling/media/utils/FlingConstants", typeof (FlingConstants));

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FlingConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is attached. Creating
			// another here would leave two Java objects behind one peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass start its own Java type. The handle is set
			// before FinishCreateInstance runs the ()V constructor.
			var __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
