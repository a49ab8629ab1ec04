/*
 * Wraps a Java transporter object so .NET code can drive it over JNI. Each member names a Java
 * method by a name-and-signature string, packs its arguments into a stack array of JNI values,
 * calls through the shared _members table and turns any returned reference into a managed object.
 * A managed instance is built over a new Java object by one of the public constructors, optionally
 * bound to a Java socket, or it wraps an existing Java reference through the internal constructor.
 * Object arguments cross as their Java handles, with null sent as a zero handle, and their
 * wrappers are kept alive until the call returns. Byte arrays are copied into a fresh Java array
 * before the call and copied back after it, so the whole managed buffer crosses twice whatever
 * offset and length say.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;
using Com.Ralbevex.Fetch2core;
using Com.Ralbevex.Fetch2core.Server;

namespace Com.Ralbevex.Fetch2core.Server {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/server/FetchFileResourceTransporter", DoNotGenerateAcw=true)]
	public sealed class FetchFileResourceTransporter : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter {
		/// <summary>
		/// Constant holder nested in the class. BufferSize is a const, so its value 8192 is copied
		/// into calling code at compile time, and a change here only reaches callers once they are
		/// rebuilt.
		/// </summary>
		public static class InterfaceConsts {
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/field[@name='BUFFER_SIZE']"
			[Register ("BUFFER_SIZE")]
			public const int BufferSize = (int) 8192;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/field[@name='Companion']"
			[Register ("Companion")]
			public static global::Com.Ralbevex.Fetch2core.Server.FileResourceTransporterCompanion Companion {
				get {
					// Every read fetches the Java static field again by this name-and-type key
					// rather than caching it. The returned local reference is handed to the
					// wrapper, which takes ownership of it.
					const string __id = "Companion.Lcom/ralbevex/fetch2core/server/FileResourceTransporter$Companion;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileResourceTransporterCompanion> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Lookup table shared by every member of this class. It pairs the Java class name with
		/// this managed type and resolves the method and field ids named by the string keys, so the
		/// class name here must match the class those keys belong to.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/ralbevex/fetch2core/server/FetchFileResourceTransporter", typeof (FetchFileResourceTransporter));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to inherited Java.Lang.Object members so they use this class's
		/// lookups rather than those of the base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peer types are protected by the framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111", Justification = "Managed peer types are protected by the framework.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055", Justification = "Managed peer types are protected by the framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peer types are protected by the framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		internal FetchFileResourceTransporter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/constructor[@name='FetchFileResourceTransporter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FetchFileResourceTransporter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this wrapper,
			// so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creation takes three steps in a fixed order. The Java object is allocated for the
			// runtime type, its handle is stored on this wrapper, and only then does
			// FinishCreateInstance run the Java constructor for this signature, so the object and
			// its wrapper are already paired while that constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/constructor[@name='FetchFileResourceTransporter' and count(parameter)=1 and parameter[1][@type='java.net.Socket']]"
		[Register (".ctor", "(Ljava/net/Socket;)V", "")]
		public unsafe FetchFileResourceTransporter (global::Java.Net.Socket? client) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null socket crosses as a zero handle; what the Java constructor does with that
				// is decided on the Java side.
				__args [0] = new JniArgumentValue ((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
				const string __id = "(Ljava/net/Socket;)V";
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the socket wrapper reachable until the Java constructor has returned, so
				// its handle cannot be released in the middle of the call.
				global::System.GC.KeepAlive (client);
			}
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/property[@name='inputStream']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peer types are protected by the framework.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Managed peer types are protected by the framework.")]
		public unsafe global::System.IO.Stream InputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='getInputStream' and count(parameter)=0]"
			[Register ("getInputStream", "()Ljava/io/InputStream;", "")]
			get {
				// Each read calls the Java getter again and builds a new managed Stream around the
				// result, so two reads give two separate wrapper objects.
				const string __id = "getInputStream.()Ljava/io/InputStream;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Ownership of the local reference passes to the Stream wrapper, which forwards
				// .NET reads to the Java input stream.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/property[@name='isClosed']"
		public unsafe bool IsClosed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='isClosed' and count(parameter)=0]"
			[Register ("isClosed", "()Z", "")]
			get {
				const string __id = "isClosed.()Z";
			
				// The boolean comes straight back from the virtual call, and there is no reference
				// to free.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/property[@name='outputStream']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peer types are protected by the framework.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:UnrecognizedReflectionPattern", Justification = "Managed peer types are protected by the framework.")]
		public unsafe global::System.IO.Stream OutputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='getOutputStream' and count(parameter)=0]"
			[Register ("getOutputStream", "()Ljava/io/OutputStream;", "")]
			get {
				const string __id = "getOutputStream.()Ljava/io/OutputStream;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Follows the InputStream pattern: each read builds a fresh writable Stream
				// wrapper that owns the returned reference.
				return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			// Dispatches to the Java close method only. The managed wrapper is not disposed by
			// this call.
			const string __id = "close.()V";
		
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='java.net.SocketAddress']]"
		[Register ("connect", "(Ljava/net/SocketAddress;)V", "")]
		public unsafe void Connect (global::Java.Net.SocketAddress? socketAddress)
		{
			const string __id = "connect.(Ljava/net/SocketAddress;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null address crosses as a zero handle, and the Java connect method decides how
				// to treat it.
				__args [0] = new JniArgumentValue ((socketAddress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) socketAddress).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (socketAddress);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='readRawBytes' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readRawBytes", "([BII)I", "")]
		public unsafe int ReadRawBytes (byte[]? byteArray, int offset, int length)
		{
			const string __id = "readRawBytes.([BII)I";
			// The whole managed array is copied into a new Java array, not just the offset..length
			// window. For example, reading 100 bytes at offset 4 into an 8192-byte buffer still
			// copies 8192 bytes over and 8192 bytes back.
			IntPtr native_byteArray = JNIEnv.NewArray (byteArray);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_byteArray);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (length);
				// The Java method writes into the Java copy. Its int result is returned unchanged,
				// and the managed buffer is only updated in the finally block below.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and release sit in finally, so bytes the Java side wrote reach the
				// managed array even when the call throws. With a null array both steps are
				// skipped.
				if (byteArray != null) {
					// Overwrites the entire managed array from the Java copy. It must run before
					// the next line deletes the local reference that holds that copy.
					JNIEnv.CopyArray (native_byteArray, byteArray);
					JNIEnv.DeleteLocalRef (native_byteArray);
				}
				global::System.GC.KeepAlive (byteArray);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='receiveFileRequest' and count(parameter)=0]"
		[Register ("receiveFileRequest", "()Lcom/ralbevex/fetch2core/server/FileRequest;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.Server.FileRequest? ReceiveFileRequest ()
		{
			const string __id = "receiveFileRequest.()Lcom/ralbevex/fetch2core/server/FileRequest;";
		
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the returned Java object as a FileRequest that takes over its local reference.
			// The nullable return type leaves room for the Java method to return nothing.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='receiveFileResponse' and count(parameter)=0]"
		[Register ("receiveFileResponse", "()Lcom/ralbevex/fetch2core/server/FileResponse;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.Server.FileResponse? ReceiveFileResponse ()
		{
			const string __id = "receiveFileResponse.()Lcom/ralbevex/fetch2core/server/FileResponse;";
		
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Same shape as ReceiveFileRequest, typed as FileResponse.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='sendFileRequest' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2core.server.FileRequest']]"
		[Register ("sendFileRequest", "(Lcom/ralbevex/fetch2core/server/FileRequest;)V", "")]
		public unsafe void SendFileRequest (global::Com.Ralbevex.Fetch2core.Server.FileRequest? fileRequest)
		{
			const string __id = "sendFileRequest.(Lcom/ralbevex/fetch2core/server/FileRequest;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The request crosses as its Java handle, or zero when null, and the finally block
				// keeps its wrapper alive through the call.
				__args [0] = new JniArgumentValue ((fileRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileRequest).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (fileRequest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='sendFileResponse' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2core.server.FileResponse']]"
		[Register ("sendFileResponse", "(Lcom/ralbevex/fetch2core/server/FileResponse;)V", "")]
		public unsafe void SendFileResponse (global::Com.Ralbevex.Fetch2core.Server.FileResponse? fileResponse)
		{
			const string __id = "sendFileResponse.(Lcom/ralbevex/fetch2core/server/FileResponse;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The response crosses as its handle, or zero when null, and its wrapper is kept
				// alive until the call ends.
				__args [0] = new JniArgumentValue ((fileResponse == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileResponse).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (fileResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FetchFileResourceTransporter']/method[@name='sendRawBytes' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("sendRawBytes", "([BII)V", "")]
		public unsafe void SendRawBytes (byte[]? byteArray, int offset, int length)
		{
			const string __id = "sendRawBytes.([BII)V";
			// Outgoing bytes make the same round trip as in ReadRawBytes. The whole array goes
			// into Java before the call and is copied back after it, so any change the Java side
			// makes to its copy also lands in the caller's array.
			IntPtr native_byteArray = JNIEnv.NewArray (byteArray);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_byteArray);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (length);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (byteArray != null) {
					JNIEnv.CopyArray (native_byteArray, byteArray);
					JNIEnv.DeleteLocalRef (native_byteArray);
				}
				global::System.GC.KeepAlive (byteArray);
			}
		}

	}
}
