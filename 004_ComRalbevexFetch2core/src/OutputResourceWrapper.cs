/*
 * Defines an abstract output sink bound to a Java class, with flush, write-offset, write and close
 * operations, and connects it to Java in both directions. When Java calls one of these methods on
 * a managed subclass, the call arrives at an n_ callback that a Get*Handler method supplies and
 * caches. The callback finds the managed peer and runs its override. When a Java object has no
 * managed subclass, the runtime wraps it in OutputResourceWrapperInvoker, which forwards each call
 * back to Java. Byte arrays are copied across JNI in each direction, and any changes are copied
 * back after the call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Ralbevex.Fetch2core {
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/OutputResourceWrapper", DoNotGenerateAcw=true)]
	public abstract partial class OutputResourceWrapper : global::Java.Lang.Object, global::Java.IO.ICloseable {
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("flush", "()V", "GetFlushHandler")]
		public abstract void Flush ();

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("setWriteOffset", "(J)V", "GetSetWriteOffset_JHandler")]
		public abstract void SetWriteOffset (long offset);

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("write", "([BII)V", "GetWrite_arrayBIIHandler")]
		public abstract void Write (byte[]? byteArray, int offSet, int length);

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// Used by the runtime to wrap an existing Java object; transfer decides ownership of
		/// javaReference.
		/// </summary>
		protected OutputResourceWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared table that caches the class reference and method IDs for the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/OutputResourceWrapper", typeof (OutputResourceWrapper));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public unsafe OutputResourceWrapper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java instance is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The static field keeps the callback delegate reachable, so it is created once and not
		/// collected while Java can still call it.
		/// </summary>
		static Delegate? cb_flush;
#pragma warning disable 0169
		/// <summary>
		/// Located by name through the Register attribute on Flush, so warning 0169 is suppressed
		/// around it.
		/// </summary>
		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Flush);
			return cb_flush;
		}

		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the caller owns the this reference during the
			// callback; the override then runs on the managed peer.
			global::Com.Ralbevex.Fetch2core.OutputResourceWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Flush ();
		}
#pragma warning restore 0169

		static Delegate? cb_setWriteOffset_J;
#pragma warning disable 0169
		static Delegate GetSetWriteOffset_JHandler ()
		{
			if (cb_setWriteOffset_J == null)
				cb_setWriteOffset_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetWriteOffset_J);
			return cb_setWriteOffset_J;
		}

		static void n_SetWriteOffset_J (IntPtr jnienv, IntPtr native__this, long offset)
		{
			global::Com.Ralbevex.Fetch2core.OutputResourceWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The offset is passed through unchanged.
			__this.SetWriteOffset (offset);
		}
#pragma warning restore 0169

		static Delegate? cb_write_arrayBII;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIIHandler ()
		{
			if (cb_write_arrayBII == null)
				cb_write_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_Write_arrayBII);
			return cb_write_arrayBII;
		}

		static void n_Write_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_byteArray, int offSet, int length)
		{
			global::Com.Ralbevex.Fetch2core.OutputResourceWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed byte[]; the original Java reference stays
			// owned by the caller.
			byte[]? byteArray = (byte[]?) JNIEnv.GetArray (native_byteArray, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (byteArray, offSet, length);
			// Copies the managed array back into the Java array, so the Java caller sees any bytes
			// the override changed. A null array skips the copy.
			if (byteArray != null)
				JNIEnv.CopyArray (byteArray, native_byteArray);
		}
#pragma warning restore 0169

		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2core.OutputResourceWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java close call to the managed override.
			__this.Close ();
		}
#pragma warning restore 0169
	}

	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/OutputResourceWrapper", DoNotGenerateAcw=true)]
	internal partial class OutputResourceWrapperInvoker : global::Com.Ralbevex.Fetch2core.OutputResourceWrapper {
		/// <summary>
		/// Keyed to the same Java class as the base, but registered against the invoker type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/OutputResourceWrapper", typeof (OutputResourceWrapperInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime builds this wrapper for Java instances with no managed subclass, because the
		/// abstract base cannot be instantiated.
		/// </summary>
		public OutputResourceWrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("flush", "()V", "GetFlushHandler")]
		public override unsafe void Flush ()
		{
			const string __id = "flush.()V";
			// Abstract dispatch runs the concrete Java implementation of flush.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("setWriteOffset", "(J)V", "GetSetWriteOffset_JHandler")]
		public override unsafe void SetWriteOffset (long offset)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The offset is sent as a JNI long (J).
			__args [0] = new JniArgumentValue (offset);
			const string __id = "setWriteOffset.(J)V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("write", "([BII)V", "GetWrite_arrayBIIHandler")]
		public override unsafe void Write (byte[]? byteArray, int offSet, int length)
		{
			// Copies the managed bytes into a new Java array local reference; the whole array is
			// sent, and offSet and length travel as separate ints, for example offSet 2 and length
			// 4 with a 10-byte buffer.
			IntPtr native_byteArray = JNIEnv.NewArray (byteArray);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_byteArray);
				__args [1] = new JniArgumentValue (offSet);
				__args [2] = new JniArgumentValue (length);
				const string __id = "write.([BII)V";
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// For a non-null array, bytes changed on the Java side are copied back into the
				// managed array, then the local reference is deleted.
				if (byteArray != null) {
					JNIEnv.CopyArray (native_byteArray, byteArray);
					JNIEnv.DeleteLocalRef (native_byteArray);
				}
				// Keeps the managed array reachable until copying back has finished.
				GC.KeepAlive (byteArray);
			}
		}

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			// Forwards to the Java object's close implementation via abstract dispatch.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
