/*
 * Wraps a small Java settings object tied to a namespace string. It exposes that namespace and a
 * boolean flag that can be read and written. Each property access is a separate JNI call to the
 * Java getter or setter. Nothing is stored on the managed side, so a read after a write returns
 * whatever the Java object holds at that moment.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Fetchns {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='LiveSettings']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/LiveSettings", DoNotGenerateAcw=true)]
	public sealed class LiveSettings : global::Java.Lang.Object {
		/// <summary>
		/// Shared member table that maps the getter and setter signatures below to Java method ids
		/// for this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/LiveSettings", typeof (LiveSettings));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java settings object without calling any Java constructor.
		/// </summary>
		internal LiveSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='LiveSettings']/constructor[@name='LiveSettings' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067", Justification = "<Pending>")]
		public unsafe LiveSettings (string? @namespace) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java object already exists, so the constructor returns
			// without building another.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// A local string reference is made for the constructor call and freed in the finally
			// block.
			IntPtr native_namespace = JNIEnv.NewString (@namespace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_namespace);
				// StartCreateInstance, SetHandle and FinishCreateInstance must run in this order,
				// so the peer owns the new reference before construction completes.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the namespace string whether or not construction throws.
				JNIEnv.DeleteLocalRef (native_namespace);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='LiveSettings']/method[@name='getDidSanitizeDatabaseOnFirstEntry' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='LiveSettings']/method[@name='setDidSanitizeDatabaseOnFirstEntry' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe bool DidSanitizeDatabaseOnFirstEntry {
			// The getter and setter each carry their own registration because they map to two
			// separate Java methods.
			[Register ("getDidSanitizeDatabaseOnFirstEntry", "()Z", "")]
			get {
				const string __id = "getDidSanitizeDatabaseOnFirstEntry.()Z";
				// Each read crosses to Java, so a loop that polls this flag makes one JNI call per
				// iteration.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// The setter takes the Java name setDidSanitizeDatabaseOnFirstEntry and a single
			// boolean argument.
			[Register ("setDidSanitizeDatabaseOnFirstEntry", "(Z)V", "")]
			set {
				const string __id = "setDidSanitizeDatabaseOnFirstEntry.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is passed as a JNI boolean in the only argument slot.
				__args [0] = new JniArgumentValue (value);
				// Returns nothing; any later read goes back to the Java getter rather than to a
				// managed copy.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='LiveSettings']/method[@name='getNamespace' and count(parameter)=0]"
		[Register ("getNamespace", "()Ljava/lang/String;", "")]
		public unsafe string Namespace {
			get {
				const string __id = "getNamespace.()Ljava/lang/String;";
				// The Java getter is called on every read, since this class stores no managed copy
				// of the namespace.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases the returned local reference together.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
