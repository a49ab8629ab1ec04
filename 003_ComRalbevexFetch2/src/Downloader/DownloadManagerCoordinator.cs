/*
 * Exposes a Java download-coordinating object to C# as a sealed peer. Each member converts its
 * arguments to JNI values and calls the Java method of the same name, mostly keyed by an int
 * download id. It converts any result back to a managed type. All instances share the static
 * _members table, which resolves the Java class and its method ids. The wrapper holds no state of
 * its own beyond the Java handle, so its calls need no particular order once an instance exists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
namespace Com.Ralbevex.Fetch2.Downloader {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/downloader/DownloadManagerCoordinator", DoNotGenerateAcw=true)]
	public sealed class DownloadManagerCoordinator : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to its Java class name. Each method id is found in this table by
		/// the signature key that the members below pass in.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/downloader/DownloadManagerCoordinator", typeof (DownloadManagerCoordinator));

		/// <summary>
		/// Handle of the Java class, read from the same member table, for code in this assembly
		/// that needs the raw class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Giving the base class this type's own member table makes base Java.Lang.Object calls
		/// resolve against this Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this peer layer stands for; ThresholdType below reports the
		/// matching managed type, and the base class uses the pair together.
		/// </summary>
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
		/// Wraps a Java object that already exists; transfer decides whether this peer takes over
		/// the incoming reference or leaves it with the caller.
		/// </summary>
		internal DownloadManagerCoordinator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/constructor[@name='DownloadManagerCoordinator' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067", Justification = "<Pending>")]
		public unsafe DownloadManagerCoordinator (string? @namespace) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is attached, so building a second
			// one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The namespace becomes a local Java string reference, which the finally block must
			// free whether or not construction succeeds.
			IntPtr native_namespace = JNIEnv.NewString (@namespace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_namespace);
				// StartCreateInstance yields a reference for the runtime type of this, and
				// SetHandle binds it to this peer and takes ownership of that local reference.
				// FinishCreateInstance then completes construction with the same signature and
				// argument, so all three calls must keep this order.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the temporary string reference never
				// outlives the constructor.
				JNIEnv.DeleteLocalRef (native_namespace);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='getFileDownloaderList' and count(parameter)=0]"
		[Register ("getFileDownloaderList", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader> FileDownloaderList {
			get {
				const string __id = "getFileDownloaderList.()Ljava/util/List;";
				// A nonvirtual call always runs this class's own Java getter; the __id string is
				// the key under which the method id is looked up.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the list wrapper, which
				// then owns it; the caller must not delete it.
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='getNamespace' and count(parameter)=0]"
		[Register ("getNamespace", "()Ljava/lang/String;", "")]
		public unsafe string Namespace {
			get {
				const string __id = "getNamespace.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the Java string to a .NET string and releases its local reference in
				// the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='addFileDownloader' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2.downloader.FileDownloader']]"
		[Register ("addFileDownloader", "(ILcom/ralbevex/fetch2/downloader/FileDownloader;)V", "")]
		public unsafe void AddFileDownloader (int downloadId, global::Com.Ralbevex.Fetch2.Downloader.IFileDownloader? fileDownloader)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				// A null downloader goes to Java as a null reference; otherwise the handle of its
				// peer object is passed.
				__args [1] = new JniArgumentValue ((fileDownloader == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileDownloader).Handle);
				const string __id = "addFileDownloader.(ILcom/ralbevex/fetch2/downloader/FileDownloader;)V";
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			} finally {
				// Keeps the managed downloader reachable until the JNI call has returned, so its
				// handle is not released while Java still uses it.
				GC.KeepAlive (fileDownloader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='clearAll' and count(parameter)=0]"
		[Register ("clearAll", "()V", "")]
		public unsafe void ClearAll ()
		{
			const string __id = "clearAll.()V";
			try {
				// The call takes no arguments, so null stands in for the argument array.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='containsFileDownloader' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsFileDownloader", "(I)Z", "")]
		public unsafe bool ContainsFileDownloader (int downloadId)
		{
			const string __id = "containsFileDownloader.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (downloadId);
				// Returns the Java boolean directly. The id crosses as a plain 32-bit int, so for
				// example -1 is passed on without any check here.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='interruptDownload' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("interruptDownload", "(I)V", "")]
		public unsafe void InterruptDownload (int downloadId)
		{
			const string __id = "interruptDownload.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (downloadId);
				// Only the id crosses to Java; what happens for an id with no downloader is
				// decided on the Java side.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.downloader']/class[@name='DownloadManagerCoordinator']/method[@name='removeFileDownloader' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeFileDownloader", "(I)V", "")]
		public unsafe void RemoveFileDownloader (int downloadId)
		{
			const string __id = "removeFileDownloader.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (downloadId);
				// Same single-int pattern as InterruptDownload, aimed at removeFileDownloader
				// instead.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
