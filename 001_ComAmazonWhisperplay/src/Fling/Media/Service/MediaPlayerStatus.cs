/*
 * Wraps a Java media player status class and its two nested Java enums so .NET code can use them
 * as ordinary objects. Managed calls go out to Java: each property and method looks up the Java
 * member by a "name.signature" string through a shared, per-type `_members` table and calls it
 * over JNI. Java calls also come back in: each `n_` method is reached through a lazily cached
 * delegate and forwards to the matching virtual managed property, so an override in a managed
 * subclass is what Java sees. Java objects handed back to managed code arrive as local references,
 * and `GetObject` takes them with `TransferLocalRef`. The public constructor creates the Java
 * object in three steps (start, bind handle, finish).
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperplay.Fling.Media.Service {
	/// <summary>
	/// `DoNotGenerateAcw=true` maps this type onto the existing Java class named in the attribute.
	/// It tells the build not to emit a Java callable wrapper for this type, because the Java class
	/// already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/MediaPlayerStatus", DoNotGenerateAcw=true)]
	public class MediaPlayerStatus : global::Java.Lang.Object {


		/// <summary>
		/// This is the per-type cache of the JNI class reference and its field and method IDs.
		/// Every static and instance call in this class resolves through it using "name.signature"
		/// keys. A mistyped key compiles but fails only when that member is first looked up at run
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/MediaPlayerStatus", typeof (MediaPlayerStatus));

		/// <summary>
		/// This is the raw JNI handle of the Java class, taken from the `_members` cache. `new`
		/// hides the inherited member of the same name, so code that names this type gets this
		/// class rather than `java.lang.Object`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// This override hands base-class machinery this type's member table, so inherited calls
		/// resolve against this Java class and not a parent class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Unable to conditionally reference ArgumentNullException on all of our various .NET targets.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Unable to conditionally use ObjectDisposedException.ThrowIf on all of our various .NET targets.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// `ThresholdClass` and `ThresholdType` both come from `_members`. They therefore always
		/// name exactly this Java class and this managed type, even when the instance belongs to a
		/// subclass. The binding runtime compares an instance against them when it decides how to
		/// dispatch calls.
		/// </summary>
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
		/// The runtime uses this constructor to wrap a Java reference that already exists, for
		/// example a handle returned from Java and passed to `GetObject`. `transfer` tells the
		/// wrapper whether it takes ownership of that reference or must leave it alone.
		/// </summary>
		protected MediaPlayerStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each constant property below reads the Java enum's static field on every access; nothing
		/// is cached on the managed side. Because Java enum constants are singletons, repeated
		/// reads refer to the same Java object, and comparing two constants compares that object.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition", DoNotGenerateAcw=true)]
		public sealed class MediaCondition : global::Java.Lang.Enum {
			/// <summary>
			/// The nested type needs its own member table, keyed on the Java nested class name with
			/// `$`. The outer table cannot resolve this class's static fields and methods.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition", typeof (MediaPlayerStatus.MediaCondition));

			/// <summary>
			/// The field key is the constant's name, a dot, and the JNI type descriptor of the enum
			/// class. `GetObjectValue` returns a local reference, and passing it with
			/// `TransferLocalRef` lets the wrapper take ownership of it so it is not leaked.
			/// </summary>
			[global::Android.Runtime.Register ("ErrorChannel")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition ErrorChannel {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.StaticFields.GetObjectValue ("ErrorChannel.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// `ErrorContent` uses the same static-field read as the other constants; only the
			/// field name in the key differs.
			/// </summary>
			[global::Android.Runtime.Register ("ErrorContent")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition ErrorContent {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.StaticFields.GetObjectValue ("ErrorContent.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ErrorUnknown")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition ErrorUnknown {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.StaticFields.GetObjectValue ("ErrorUnknown.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// `Good` reads the Java static field `Good`. A name with the wrong case, for example
			/// "good", would fail the field lookup at run time.
			/// </summary>
			[global::Android.Runtime.Register ("Good")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition Good {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.StaticFields.GetObjectValue ("Good.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("WarningBandwidth")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition WarningBandwidth {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.StaticFields.GetObjectValue ("WarningBandwidth.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("WarningContent")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition WarningContent {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.StaticFields.GetObjectValue ("WarningContent.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the class handle of the nested enum, separate from the outer `class_ref`
			/// because it comes from this type's own `_members`.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// This returns the nested enum's table, so base `Java.Lang.Enum` machinery resolves
			/// against the `MediaCondition` class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Unable to conditionally reference ArgumentNullException on all of our various .NET targets.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Unable to conditionally use ObjectDisposedException.ThrowIf on all of our various .NET targets.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The nested enum's own threshold values from its `_members`, mirroring the outer
			/// class's overrides.
			/// </summary>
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
			/// The constructor is internal, so outside code cannot create new conditions. Instances
			/// appear only when the runtime wraps a Java constant, as with Java enums, which have
			/// no public constructors.
			/// </summary>
			internal MediaCondition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// `ValueOf` forwards to Java's enum `valueOf`, which matches names exactly, including
			/// case. For example, "Good" returns the same constant as the `Good` property. Java
			/// throws for a name that matches no constant, and that exception reaches the caller.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;", "")]
			public static unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition ValueOf (string? name)
			{
				// `NewString` creates a Java string as a local reference. The `finally` block
				// deletes it whether `valueOf` returns or throws, so repeated lookups do not pile
				// up local references.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// The single-element argument array is stack-allocated, one slot for the one
					// Java parameter; that is why the method is marked `unsafe`. It needs no heap
					// allocation and is gone when the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;", __args);
					// The returned local reference is adopted with `TransferLocalRef`. The
					// trailing `!` asserts non-null, since Java's `valueOf` either returns a
					// constant or throws.
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// `Values` forwards to Java's `values()`, which returns a new array holding every
			/// constant in Java declaration order. That order need not match the order of the
			/// properties here.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;", "")]
			public static unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition[] Values ()
			{
				const string __id = "values.()[Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// `GetArray` copies the Java array into a new managed array of `MediaCondition`
				// wrappers and takes over the array's local reference. Changing the returned
				// managed array does not affect Java.
				return (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition));
			}

		}


		/// <summary>
		/// `MediaState` wraps the player-state enum in the same way as `MediaCondition`. Eight
		/// constants are exposed as properties, each read from its Java static field when accessed.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState", DoNotGenerateAcw=true)]
		public sealed class MediaState : global::Java.Lang.Enum {
			/// <summary>
			/// This member table is separate from both the outer class's table and
			/// `MediaCondition`'s, keyed on the `MediaState` nested class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState", typeof (MediaPlayerStatus.MediaState));

			/// <summary>
			/// `Error` is read from the Java static field of the same name through the key
			/// "name.descriptor", with the local reference adopted by the wrapper.
			/// </summary>
			[global::Android.Runtime.Register ("Error")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState Error {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("Error.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("Finished")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState Finished {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("Finished.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NoSource")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState NoSource {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("NoSource.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("Paused")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState Paused {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("Paused.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// `Playing` uses the same static-field read; only the name in the key changes.
			/// </summary>
			[global::Android.Runtime.Register ("Playing")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState Playing {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("Playing.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PreparingMedia")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState PreparingMedia {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("PreparingMedia.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ReadyToPlay")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState ReadyToPlay {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("ReadyToPlay.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("Seeking")]
			public static global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState Seeking {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.StaticFields.GetObjectValue ("Seeking.Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This is the `MediaState` class handle, hiding the inherited `class_ref` for code
			/// that names this type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// This returns `MediaState`'s own table to the base `Enum` machinery.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "Unable to conditionally reference ArgumentNullException on all of our various .NET targets.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Unable to conditionally use ObjectDisposedException.ThrowIf on all of our various .NET targets.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// These are threshold values for `MediaState`, taken from its own `_members`.
			/// </summary>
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
			/// The constructor is internal so that only runtime wrapping of existing Java constants
			/// produces `MediaState` instances.
			/// </summary>
			internal MediaState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// `ValueOf` forwards to Java's `valueOf` with an exact, case-sensitive name match. For
			/// example, "Paused" yields the `Paused` constant, while an unknown name makes Java
			/// throw.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;", "")]
			public static unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState ValueOf (string? name)
			{
				// The Java string is a local reference and is deleted in `finally`, even if the
				// lookup throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// `Values` returns a fresh managed copy of every `MediaState` constant, in Java
			/// declaration order.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;", "")]
			public static unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState[] Values ()
			{
				const string __id = "values.()[Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState));
			}

		}

		static Delegate? cb_getCondition;
#pragma warning disable 0169
		static Delegate GetGetConditionHandler ()
		{
			// The delegate is built on the first request and reused afterwards. The cast names the
			// native shape: two pointers (the JNI environment and `this`) returning `L`, an object
			// reference.
			if (cb_getCondition == null)
				cb_getCondition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCondition);
			return cb_getCondition;
		}

		/// <summary>
		/// Java calls this when it invokes `getCondition` on an object whose Java class is backed
		/// by managed code. It finds the managed peer and reads the virtual `Condition`, so a
		/// managed override supplies the value.
		/// </summary>
		static IntPtr n_GetCondition (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because `native__this` belongs to the calling Java frame.
			// Taking ownership would release a reference Java still uses.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `ToLocalJniHandle` turns the managed result into a new local reference that Java
			// receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.Condition);
		}
#pragma warning restore 0169

		static Delegate? cb_isMuteSet;
#pragma warning disable 0169
		/// <summary>
		/// `PP_Z` means the environment and `this` pointers in, and a JNI boolean (`Z`) out,
		/// matching `isMuteSet`'s `()Z` signature.
		/// </summary>
		static Delegate GetIsMuteSetHandler ()
		{
			if (cb_isMuteSet == null)
				cb_isMuteSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMuteSet);
			return cb_isMuteSet;
		}

		/// <summary>
		/// This forwards Java's `isMuteSet` to the managed virtual `IsMuteSet`, so an override
		/// answers for Java callers.
		/// </summary>
		static bool n_IsMuteSet (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMuteSet;
		}
#pragma warning restore 0169

		static Delegate? cb_isVolumeSet;
#pragma warning disable 0169
		/// <summary>
		/// This builds and caches the delegate for `isVolumeSet` on first request, with the same
		/// boolean-returning shape as the mute handler.
		/// </summary>
		static Delegate GetIsVolumeSetHandler ()
		{
			if (cb_isVolumeSet == null)
				cb_isVolumeSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVolumeSet);
			return cb_isVolumeSet;
		}

		/// <summary>
		/// This routes Java's `isVolumeSet` to the managed `IsVolumeSet` property.
		/// </summary>
		static bool n_IsVolumeSet (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsVolumeSet;
		}
#pragma warning restore 0169

		static Delegate? cb_isMute;
#pragma warning disable 0169
		/// <summary>
		/// The handler for Java's `isMute` is exposed in managed code as the `Mute` getter.
		/// </summary>
		static Delegate GetIsMuteHandler ()
		{
			if (cb_isMute == null)
				cb_isMute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMute);
			return cb_isMute;
		}

		/// <summary>
		/// This forwards to `Mute`'s getter and returns its value to Java unchanged.
		/// </summary>
		static bool n_IsMute (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Mute;
		}
#pragma warning restore 0169

		static Delegate? cb_setMute_Z;
#pragma warning disable 0169
		/// <summary>
		/// `PPZ_V` takes the two standard pointers plus one boolean and returns void (`V`),
		/// matching `setMute`'s `(Z)V`.
		/// </summary>
		static Delegate GetSetMute_ZHandler ()
		{
			if (cb_setMute_Z == null)
				cb_setMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMute_Z);
			return cb_setMute_Z;
		}

		/// <summary>
		/// Java's `setMute(boolean)` lands here and assigns through the virtual `Mute` setter, so a
		/// managed override sees the new value.
		/// </summary>
		static void n_SetMute_Z (IntPtr jnienv, IntPtr native__this, bool mMute)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Mute = mMute;
		}
#pragma warning restore 0169

		static Delegate? cb_getState;
#pragma warning disable 0169
		/// <summary>
		/// The handler for Java's `getState` returns an object reference, the same shape as the
		/// condition handler.
		/// </summary>
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// This reads the managed virtual `State` and hands Java a new local reference to the
		/// resulting enum object.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		static Delegate? cb_getVolume;
#pragma warning disable 0169
		/// <summary>
		/// `PP_D` returns a JNI double (`D`), matching `getVolume`'s `()D`.
		/// </summary>
		static Delegate GetGetVolumeHandler ()
		{
			if (cb_getVolume == null)
				cb_getVolume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetVolume);
			return cb_getVolume;
		}

		/// <summary>
		/// This returns the managed `Volume` value to Java as a double, with no conversion.
		/// </summary>
		static double n_GetVolume (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Volume;
		}
#pragma warning restore 0169

		static Delegate? cb_setVolume_D;
#pragma warning disable 0169
		/// <summary>
		/// `PPD_V` takes one double and returns void, matching `setVolume`'s `(D)V`.
		/// </summary>
		static Delegate GetSetVolume_DHandler ()
		{
			if (cb_setVolume_D == null)
				cb_setVolume_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetVolume_D);
			return cb_setVolume_D;
		}

		/// <summary>
		/// This passes Java's `setVolume` argument to the managed `Volume` setter as given. There
		/// is no range check here, so 0.5 or -1.0 arrive unchanged.
		/// </summary>
		static void n_SetVolume_D (IntPtr jnienv, IntPtr native__this, double mVolume)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Volume = mVolume;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/constructor[@name='MediaPlayerStatus' and count(parameter)=2 and parameter[1][@type='com.amazon.whisperplay.fling.media.service.MediaPlayerStatus.MediaState'] and parameter[2][@type='com.amazon.whisperplay.fling.media.service.MediaPlayerStatus.MediaCondition']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;)V", "")]
		public unsafe MediaPlayerStatus (global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState? state, global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition? condition) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// `Handle` is already non-zero when the runtime creates this managed object for a Java
			// object that already exists. Returning early avoids allocating a second Java instance
			// for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is passed to the Java constructor as a null reference
				// (`IntPtr.Zero`); otherwise the wrapper's existing handle is passed.
				__args [0] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [1] = new JniArgumentValue ((condition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) condition).Handle);
				// `GetType()` lets a managed subclass be created as its own Java class.
				// `StartCreateInstance` allocates the object but does not yet run the Java
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;)V", GetType (), __args);
				// The handle is bound before the Java constructor runs. If that constructor calls
				// back into an overridden virtual method, the managed peer is then already mapped
				// to the Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This runs the Java constructor with the same signature and arguments, completing
				// creation of the object bound above.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;)V", this, __args);
			} finally {
				// `KeepAlive` stops the `state` and `condition` wrappers from being collected, and
				// their Java references released, while the JNI calls above still use their raw
				// handles.
				GC.KeepAlive (state);
				GC.KeepAlive (condition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/method[@name='getCondition' and count(parameter)=0]"
		public virtual unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition? Condition {
			// `getCondition` is called virtually on the Java object, so an override in a Java
			// subclass takes effect. The result may be null and is adopted from its local
			// reference.
			[Register ("getCondition", "()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;", "GetGetConditionHandler")]
			get {
				const string __id = "getCondition.()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaCondition;";
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaCondition> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/method[@name='isMuteSet' and count(parameter)=0]"
		public virtual unsafe bool IsMuteSet {
			// This calls Java's `isMuteSet` and returns the JNI boolean directly; nothing is
			// cached, so each read crosses into Java.
			[Register ("isMuteSet", "()Z", "GetIsMuteSetHandler")]
			get {
				const string __id = "isMuteSet.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/method[@name='isVolumeSet' and count(parameter)=0]"
		public virtual unsafe bool IsVolumeSet {
			// This calls Java's `isVolumeSet` on every read and returns its boolean as is.
			[Register ("isVolumeSet", "()Z", "GetIsVolumeSetHandler")]
			get {
				const string __id = "isVolumeSet.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/method[@name='isMute' and count(parameter)=0]"
		public virtual unsafe bool Mute {
			// The getter maps to Java's `isMute`, not `getMute`, so the "name.signature" key must
			// keep the `is` prefix.
			[Register ("isMute", "()Z", "GetIsMuteHandler")]
			get {
				const string __id = "isMute.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// The setter sends the value as one boolean argument in a stack-allocated slot to
			// Java's `setMute`. The call returns nothing, so success is known only by the absence
			// of an exception.
			[Register ("setMute", "(Z)V", "GetSetMute_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMute.(Z)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/method[@name='getState' and count(parameter)=0]"
		public virtual unsafe global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState? State {
			// `getState` is read virtually from Java on each access, and the enum wrapper is
			// adopted from the returned local reference.
			[Register ("getState", "()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lcom/amazon/whisperplay/fling/media/service/MediaPlayerStatus$MediaState;";
				return global::Java.Lang.Object.GetObject<global::Com.Amazon.Whisperplay.Fling.Media.Service.MediaPlayerStatus.MediaState> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.whisperplay.fling.media.service']/class[@name='MediaPlayerStatus']/method[@name='getVolume' and count(parameter)=0]"
		public virtual unsafe double Volume {
			// `getVolume` is read as a JNI double on each access; the value is not cached on the
			// managed side.
			[Register ("getVolume", "()D", "GetGetVolumeHandler")]
			get {
				const string __id = "getVolume.()D";

				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			// The value goes to Java's `setVolume` unchanged, for example 0.75 as a double. Any
			// limits on the value are left to the Java side.
			[Register ("setVolume", "(D)V", "GetSetVolume_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVolume.(D)V", this, __args);
			}
		}

	}
}
