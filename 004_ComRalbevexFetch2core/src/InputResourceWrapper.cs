/*
 * Lets managed code call a Java object's abstract read, setReadOffset and close methods through
 * JNI when only the abstract InputResourceWrapper type is known for it. Each override puts its
 * arguments in a small stack array and dispatches by method name and JNI signature through one
 * static peer-member table, so the Java object's own implementation runs. Read is the only method
 * that moves data both ways: Java gets a copy of the buffer, and the Java array is copied back
 * afterwards.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='InputResourceWrapper']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/InputResourceWrapper", DoNotGenerateAcw=true)]
	internal class InputResourceWrapperInvoker : global::Com.Ralbevex.Fetch2core.InputResourceWrapper {
		public InputResourceWrapperInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Shared by every instance; it ties the Java class name to this type, so lookups by name
		/// and signature resolve against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/InputResourceWrapper", typeof (InputResourceWrapperInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("read", "([BII)I", "GetRead_arrayBIIHandler")]
		public override unsafe int Read (byte[] byteArray, int offSet, int length)
		{
			// The key joins the Java method name with its JNI signature: a byte array and two ints
			// in, an int out.
			const string __id = "read.([BII)I";
			// Java cannot write into a managed array, so a new Java byte array is made from the
			// buffer's contents and the read lands there first.
			IntPtr native_byteArray = global::Android.Runtime.JNIEnv.NewArray (byteArray);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_byteArray);
				__args [1] = new JniArgumentValue (offSet);
				__args [2] = new JniArgumentValue (length);
				// Dispatches virtually on the Java object, so a Java subclass's read is the one
				// that runs; its int result is returned unchanged.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				// Runs even when the call throws: bytes Java wrote into its array are copied back
				// into byteArray, and the temporary local reference is then freed so it does not
				// stay in the JNI local reference table.
				if (byteArray != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_byteArray, byteArray);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_byteArray);
				}
				// Keeps the managed buffer reachable until the copy-back has finished.
				global::System.GC.KeepAlive (byteArray);
			}
		}

		[global::Android.Runtime.Register ("setReadOffset", "(J)V", "GetSetReadOffset_JHandler")]
		public override unsafe void SetReadOffset (long offset)
		{
			const string __id = "setReadOffset.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (offset);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
