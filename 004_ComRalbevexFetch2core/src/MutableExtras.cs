/*
 * Exposes a Java-side mutable key/value extras object to .NET by forwarding each member over JNI
 * to the Java method named in its Register attribute, with the shared static _members table
 * caching class and method lookups. The constructors create the Java instance only when no handle
 * is attached yet. The put methods turn their string arguments into JNI local references, which
 * they delete in finally blocks. Returned objects become managed peers that take over the returned
 * local reference. The nested CREATOR class wraps the Java Parcelable factory, which rebuilds
 * instances from a Parcel and allocates typed arrays.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Ralbevex.Fetch2core {
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/MutableExtras", DoNotGenerateAcw=true)]
	public partial class MutableExtras : global::Com.Ralbevex.Fetch2core.Extras {

		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Com.Ralbevex.Fetch2core.MutableExtras.CREATOR? Creator {
			get {
				// The static CREATOR field is read again on each access, using a field key that
				// carries both name and JNI type; TransferLocalRef hands the local reference to
				// the returned peer, so nothing is left to delete here.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.MutableExtras.CREATOR> (_members.StaticFields.GetObjectValue ("CREATOR.Lcom/ralbevex/fetch2core/MutableExtras$CREATOR;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref so that code in this type resolves to the MutableExtras Java
		/// class, not the Extras one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table makes the base Java.Lang.Object bind its lookups to
			// MutableExtras rather than to Extras.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class to the base Java.Lang.Object, paired with
			// ThresholdType below.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass: the .NET type this member table was built
			// for.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this when wrapping an existing Java object; transfer says whether the
		/// new peer takes ownership of javaReference.
		/// </summary>
		protected MutableExtras (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per binding type, shared by all instances; it caches the JNI class and each
		/// method ID under the __id strings used below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/MutableExtras", typeof (MutableExtras));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public unsafe MutableExtras () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound to this peer, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type of this lets a managed subclass get its own Java class
			// constructed, not MutableExtras itself.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached between the start and finish calls, so the Java object is
			// bound to this peer before construction completes.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public unsafe MutableExtras (global::System.Collections.Generic.IDictionary<string, string>? mutableData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java Map local reference from the managed dictionary. It is released in the
			// finally block, even if the Java constructor throws.
			IntPtr native_mutableData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (mutableData);
			try {
				// One stack slot for the single constructor argument; the pointer is valid only
				// inside this method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mutableData);
				const string __id = "(Ljava/util/Map;)V";
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mutableData);
				// Keeps the managed dictionary reachable until the JNI call has finished with its
				// converted copy.
				GC.KeepAlive (mutableData);
			}
		}

		protected unsafe global::System.Collections.Generic.IDictionary<string, string>? MutableData {
			[global::Android.Runtime.Register ("getMutableData", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getMutableData.()Ljava/util/Map;";
				// Non-virtual dispatch calls exactly MutableExtras.getMutableData, ignoring any
				// Java override.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned Java Map as an IDictionary and takes ownership of its local
				// reference.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("clear", "()V", "")]
		public unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// No arguments, so no local references need cleanup.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("putBoolean", "(Ljava/lang/String;Z)V", "")]
		public unsafe void PutBoolean (string key, bool value)
		{
			// The key becomes a Java string local reference, and the finally block deletes it
			// whether or not putBoolean throws; the other put methods follow the same pattern.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// A bool is sent as the JNI boolean Z named in the signature.
				__args [1] = new JniArgumentValue (value);
				const string __id = "putBoolean.(Ljava/lang/String;Z)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::Android.Runtime.Register ("putDouble", "(Ljava/lang/String;D)V", "")]
		public unsafe void PutDouble (string key, double value)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// Sent as JNI D, a 64-bit double.
				__args [1] = new JniArgumentValue (value);
				const string __id = "putDouble.(Ljava/lang/String;D)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::Android.Runtime.Register ("putFloat", "(Ljava/lang/String;F)V", "")]
		public unsafe void PutFloat (string key, float value)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// Sent as JNI F, a 32-bit float, without widening to double.
				__args [1] = new JniArgumentValue (value);
				const string __id = "putFloat.(Ljava/lang/String;F)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::Android.Runtime.Register ("putInt", "(Ljava/lang/String;I)V", "")]
		public unsafe void PutInt (string key, int value)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// Sent as JNI I, a 32-bit int.
				__args [1] = new JniArgumentValue (value);
				const string __id = "putInt.(Ljava/lang/String;I)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::Android.Runtime.Register ("putLong", "(Ljava/lang/String;J)V", "")]
		public unsafe void PutLong (string key, long value)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// Sent as JNI J, a 64-bit long.
				__args [1] = new JniArgumentValue (value);
				const string __id = "putLong.(Ljava/lang/String;J)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::Android.Runtime.Register ("putString", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void PutString (string key, string value)
		{
			IntPtr native_key = JNIEnv.NewString (key);
			// Both strings are converted before the try, and the finally block deletes both local
			// references.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				const string __id = "putString.(Ljava/lang/String;Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[global::Android.Runtime.Register ("toExtras", "()Lcom/ralbevex/fetch2core/Extras;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.Extras? ToExtras ()
		{
			const string __id = "toExtras.()Lcom/ralbevex/fetch2core/Extras;";
			// Returns whatever Extras object the Java toExtras builds; the peer takes ownership of
			// the returned reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Extras> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("com/ralbevex/fetch2core/MutableExtras$CREATOR", DoNotGenerateAcw=true)]
		public sealed partial class CREATOR : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {

			/// <summary>
			/// Resolves to the nested Java class, whose JNI name joins outer and inner class with a
			/// dollar sign.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the nested class its own member table, separate from the outer
				// MutableExtras one.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so instances only come from wrapping Java references, as the Creator
			/// getter does.
			/// </summary>
			internal CREATOR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Keyed by the nested JNI name so method IDs resolve on the CREATOR class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/MutableExtras$CREATOR", typeof (CREATOR));

			[global::Android.Runtime.Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/ralbevex/fetch2core/MutableExtras;", "")]
			public unsafe global::Java.Lang.Object? CreateFromParcel (global::Android.OS.Parcel? source)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Parcel is passed to Java as a zero handle; otherwise the Parcel's own
					// handle is passed.
					__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					// Abstract (virtual) dispatch runs the implementation of the actual Java
					// creator object.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("createFromParcel.(Landroid/os/Parcel;)Lcom/ralbevex/fetch2core/MutableExtras;", this, __args);
					// Typed as Java.Lang.Object to match IParcelableCreator; callers cast the
					// result to MutableExtras.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Parcel peer alive until the JNI call has used its handle.
					GC.KeepAlive (source);
				}
			}

			[global::Android.Runtime.Register ("newArray", "(I)[Lcom/ralbevex/fetch2core/MutableExtras;", "")]
			public unsafe global::Java.Lang.Object?[]? NewArray (int size)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The requested length is passed unchanged to Java, which allocates the array.
				__args [0] = new JniArgumentValue (size);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("newArray.(I)[Lcom/ralbevex/fetch2core/MutableExtras;", this, __args);
				// Copies the returned Java array into a managed MutableExtras[] element by
				// element; for example, size 3 yields a 3-element managed array mirroring Java's
				// result, and the local reference is released.
				return (global::Com.Ralbevex.Fetch2core.MutableExtras[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralbevex.Fetch2core.MutableExtras));
			}

		}
	}
}
