/*
 * Exposes the Java enum class com/ralbevex/fetch2core/Reason to C#: each named constant becomes a
 * static property that reads the matching Java static field, and getValue, valueOf and values
 * become managed members that call the Java methods. Every lookup goes through the shared _members
 * table, which is keyed by JNI names and type descriptors, and nothing is cached on the managed
 * side, so each access crosses into Java. Reason instances are never constructed in C#; they come
 * only from Java references wrapped through the internal handle constructor. The nested Companion
 * wrapper offers an instance-based integer lookup that returns the same enum type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/Reason", DoNotGenerateAcw=true)]
	public sealed partial class Reason : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_ADDED']"
		[Register ("DOWNLOAD_ADDED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadAdded {
			// Each constant property follows this same pattern: it reads the Java static field of
			// that name and wraps the result as a Reason.
			get {
				// The key joins the Java field name with its JNI type descriptor, and both must
				// match the Java class exactly; a mismatch is not caught by the C# compiler and
				// only shows up at runtime when the lookup fails. TransferLocalRef hands ownership
				// of the local reference from GetObjectValue to GetObject, so the reference is
				// released after wrapping rather than piling up on every read.
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_ADDED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_BLOCK_UPDATED']"
		[Register ("DOWNLOAD_BLOCK_UPDATED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadBlockUpdated {
			get {
				// Every read performs a fresh JNI static-field lookup, so code that uses a
				// constant repeatedly in a loop can hold the result in a local variable instead.
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_BLOCK_UPDATED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_CANCELLED']"
		[Register ("DOWNLOAD_CANCELLED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadCancelled {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_CANCELLED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_COMPLETED']"
		[Register ("DOWNLOAD_COMPLETED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadCompleted {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_COMPLETED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_DELETED']"
		[Register ("DOWNLOAD_DELETED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadDeleted {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_DELETED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_ERROR']"
		[Register ("DOWNLOAD_ERROR")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadError {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_ERROR.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_PAUSED']"
		[Register ("DOWNLOAD_PAUSED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadPaused {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_PAUSED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_PROGRESS_CHANGED']"
		[Register ("DOWNLOAD_PROGRESS_CHANGED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadProgressChanged {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_PROGRESS_CHANGED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_QUEUED']"
		[Register ("DOWNLOAD_QUEUED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadQueued {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_QUEUED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_REMOVED']"
		[Register ("DOWNLOAD_REMOVED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadRemoved {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_REMOVED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_RESUMED']"
		[Register ("DOWNLOAD_RESUMED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadResumed {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_RESUMED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_STARTED']"
		[Register ("DOWNLOAD_STARTED")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadStarted {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_STARTED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='DOWNLOAD_WAITING_ON_NETWORK']"
		[Register ("DOWNLOAD_WAITING_ON_NETWORK")]
		public static global::Com.Ralbevex.Fetch2core.Reason DownloadWaitingOnNetwork {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("DOWNLOAD_WAITING_ON_NETWORK.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='NOT_SPECIFIED']"
		[Register ("NOT_SPECIFIED")]
		public static global::Com.Ralbevex.Fetch2core.Reason NotSpecified {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='OBSERVER_ATTACHED']"
		[Register ("OBSERVER_ATTACHED")]
		public static global::Com.Ralbevex.Fetch2core.Reason ObserverAttached {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("OBSERVER_ATTACHED.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/field[@name='REPORTING']"
		[Register ("REPORTING")]
		public static global::Com.Ralbevex.Fetch2core.Reason Reporting {
			get {
				return Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason>(_members.StaticFields.GetObjectValue ("REPORTING.Lcom/ralbevex/fetch2core/Reason;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}


		/// <summary>
		/// This hides the inherited class_ref with new. It returns the JNI class handle kept by the
		/// peer type in _members, so callers borrow this handle and must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members lets the base Java.Lang.Object code resolve fields
		/// and methods against Reason rather than against the base enum class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Ties the base object machinery to Reason's JNI class. It reads the same source as
		/// class_ref, so the two cannot disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports the managed type bound in _members. It pairs with ThresholdClass, so both refer
		/// to the class named when _members was created.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// This constructor is internal, so outside code cannot create Reason values. GetObject
		/// uses it to wrap a Java reference, and the transfer argument tells the base class how to
		/// treat that reference.
		/// </summary>
		internal Reason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			// Binds the getter to Java's getValue with descriptor ()I, which means no parameters
			// and an int return.
			[Register ("getValue", "()I", "")]
			get {
				// The nonvirtual call runs the implementation declared on Reason directly. The
				// null argument pointer matches the empty parameter list.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getValue.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ralbevex/fetch2core/Reason;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.Reason ValueOf (string? p0)
		{
			// Creates a Java string local reference from p0. The finally block below must free it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument buffer on the stack, valid only while this method runs; the
				// stackalloc pointer is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The descriptor in the key selects the String overload among the two static
				// valueOf methods; without it the name alone would be ambiguous.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/ralbevex/fetch2core/Reason;", __args);
				// Wraps the returned enum reference, giving GetObject ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs whether the Java call returns or throws. Without it, each call would leave
				// a string local reference behind, and the JNI local-reference table is limited in
				// size.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("valueOf", "(I)Lcom/ralbevex/fetch2core/Reason;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.Reason ValueOf (int value)
		{
			// There is no argument object to free here, unlike the String overload, so no
			// try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			// The (I) descriptor picks the int overload of the static valueOf, as distinct from
			// the String one above.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(I)Lcom/ralbevex/fetch2core/Reason;", __args);
			// Ownership of the returned local reference passes to the wrapper in the same way as
			// in the other lookups.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/ralbevex/fetch2core/Reason;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.Reason[] Values ()
		{
			// Java's values() returns an array reference. GetArray turns it into a managed
			// Reason[] with element type Reason, and TransferLocalRef releases the array's local
			// reference once it has been converted.
			return (global::Com.Ralbevex.Fetch2core.Reason[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/ralbevex/fetch2core/Reason;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralbevex.Fetch2core.Reason));
		}
		/// <summary>
		/// All members above depend on this table, created once per type from the JNI class name
		/// and the managed type. The class name must stay in slash form, and every field and method
		/// key is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/Reason", typeof (global::Com.Ralbevex.Fetch2core.Reason));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/ralbevex/fetch2core/Reason$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Hides the inherited class_ref and returns the handle of the nested Java class, not
			/// of Reason itself.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Companion has its own _members, so its method lookups resolve against
			/// Reason$Companion and never against Reason.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Same role as in Reason, but bound to the nested class's handle.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Reports Companion's managed type from its own table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// This constructor is internal as well, so a Companion object can only be obtained by
			/// wrapping a reference that already exists on the Java side.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Reason']/class[@name='Companion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("valueOf", "(I)Lcom/ralbevex/fetch2core/Reason;", "")]
			public unsafe global::Com.Ralbevex.Fetch2core.Reason ValueOf (int value)
			{
				// Same single-slot stack buffer as in the static overload, valid only for the
				// duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Unlike the static Reason.ValueOf(int), this invokes an instance method with this
				// as the receiver, so the Companion wrapper must still hold a live Java reference
				// when it is called.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("valueOf.(I)Lcom/ralbevex/fetch2core/Reason;", this, __args);
				// Wraps the result as a Reason, the same managed type returned by the static
				// lookups.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Reason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			/// <summary>
			/// The $ separator is the JNI form for a nested class name. If the Java nesting
			/// changes, this key stops resolving and fails at runtime.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/Reason$Companion", typeof (global::Com.Ralbevex.Fetch2core.Reason.Companion));
		}

	}
}
