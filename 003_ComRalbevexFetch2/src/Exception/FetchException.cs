/*
 * Lets a Java runtime exception type be created and handled from C#. Its base is
 * Java.Lang.RuntimeException, so instances take part in managed exception handling. The message
 * constructor builds a new Java exception object, and the protected handle constructor wraps one
 * that already exists.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.exception']/class[@name='FetchException']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/exception/FetchException", DoNotGenerateAcw=true)]
	public class FetchException : global::Java.Lang.RuntimeException {
		/// <summary>
		/// Member table for this exception's Java class, shared by every instance and used for the
		/// constructor call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/exception/FetchException", typeof (FetchException));

		/// <summary>
		/// Marked new because the base exception type has its own class_ref; this one shadows it
		/// with the handle of this class.
		/// </summary>
		internal new static IntPtr class_ref {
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
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected rather than internal, unlike the sealed wrappers, so derived exception types
		/// can wrap an existing Java object through it.
		/// </summary>
		protected FetchException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.exception']/class[@name='FetchException']/constructor[@name='FetchException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067", Justification = "<Pending>")]
		public unsafe FetchException (string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction stops here when a Java object is already attached, for example through
			// a subclass.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The message becomes a local Java string reference that is needed only for the
			// duration of the constructor call.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				// Passing GetType() rather than this class lets a managed subclass be created
				// through the same message-constructor signature.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the message reference on both the success and the failure path.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
