using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;
using System.IO;

namespace Com.Ralbevex.Fetch2core.Server {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/interface[@name='FileResourceTransporter']"
	[Register ("com/ralbevex/fetch2core/server/FileResourceTransporter", DoNotGenerateAcw=true)]
	internal class IFileResourceTransporterInvoker : global::Java.Lang.Object, IFileResourceTransporter {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. Every method ID below
		/// is looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle or creates one. Transfer says whether
		/// the caller's JNI reference is taken over.
		/// </summary>
		public static new IFileResourceTransporter? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFileResourceTransporter> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes ownership of the handle. A handle that does not
		/// implement FileResourceTransporter is rejected with InvalidCastException instead of being
		/// wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2core.server.FileResourceTransporter"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it makes a repeated Dispose skip the delete, so the
		/// global reference is released only once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference is promoted to a global one and then freed. Local references
		/// only live until the current native frame returns, and unfreed ones pile up in the local
		/// reference table.
		/// </summary>
		public IFileResourceTransporterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/server/FileResourceTransporter", typeof (IFileResourceTransporterInvoker));

		/// <summary>
		/// The interface type, used only by Validate. The method lookups use class_ref, the
		/// implementing class, instead.
		/// </summary>
		static IntPtr java_class_ref {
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
			get { return this.class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built on first use and cached. It serves Java calls into a managed implementation of the
		/// interface.
		/// </summary>
		static Delegate? cb_getInputStream;
#pragma warning disable 0169
		static Delegate GetGetInputStreamHandler ()
		{
			if (cb_getInputStream == null)
				cb_getInputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInputStream);
			return cb_getInputStream;
		}

		/// <summary>
		/// The Java caller keeps ownership of native__this, hence DoNotTransfer.
		/// </summary>
		static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the managed Stream as a java.io.InputStream and hands back a local reference
			// for Java to own.
			return InputStreamAdapter.ToLocalJniHandle (__this.InputStream);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on first access and reused for later calls on this instance.
		/// </summary>
		IntPtr id_getInputStream;
		public unsafe global::System.IO.Stream InputStream {
			get {
				if (id_getInputStream == IntPtr.Zero)
					id_getInputStream = JNIEnv.GetMethodID (class_ref, "getInputStream", "()Ljava/io/InputStream;");
				// TransferLocalRef lets the stream wrapper take over the local reference returned
				// by the call.
				return InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getInputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isClosed;
#pragma warning disable 0169
		static Delegate GetIsClosedHandler ()
		{
			if (cb_isClosed == null)
				cb_isClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsClosed);
			return cb_isClosed;
		}

		static bool n_IsClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsClosed;
		}
#pragma warning restore 0169

		IntPtr id_isClosed;
		public unsafe bool IsClosed {
			get {
				if (id_isClosed == IntPtr.Zero)
					id_isClosed = JNIEnv.GetMethodID (class_ref, "isClosed", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isClosed);
			}
		}

		static Delegate? cb_getOutputStream;
#pragma warning disable 0169
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
			return cb_getOutputStream;
		}

		static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return OutputStreamAdapter.ToLocalJniHandle (__this.OutputStream);
		}
#pragma warning restore 0169

		IntPtr id_getOutputStream;
		public unsafe global::System.IO.Stream OutputStream {
			get {
				if (id_getOutputStream == IntPtr.Zero)
					id_getOutputStream = JNIEnv.GetMethodID (class_ref, "getOutputStream", "()Ljava/io/OutputStream;");
				return OutputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getOutputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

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
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close);
		}

		static Delegate? cb_connect_Ljava_net_SocketAddress_;
#pragma warning disable 0169
		static Delegate GetConnect_Ljava_net_SocketAddress_Handler ()
		{
			if (cb_connect_Ljava_net_SocketAddress_ == null)
				cb_connect_Ljava_net_SocketAddress_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Connect_Ljava_net_SocketAddress_);
			return cb_connect_Ljava_net_SocketAddress_;
		}

		static void n_Connect_Ljava_net_SocketAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_socketAddress)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument arrives as null. The null-forgiving operator only silences the
			// compiler, and the null still reaches Connect.
			global::Java.Net.SocketAddress? socketAddress = global::Java.Lang.Object.GetObject<global::Java.Net.SocketAddress> (native_socketAddress, JniHandleOwnership.DoNotTransfer);
			__this.Connect (socketAddress!);
		}
#pragma warning restore 0169

		IntPtr id_connect_Ljava_net_SocketAddress_;
		public unsafe void Connect (global::Java.Net.SocketAddress? socketAddress)
		{
			if (id_connect_Ljava_net_SocketAddress_ == IntPtr.Zero)
				id_connect_Ljava_net_SocketAddress_ = JNIEnv.GetMethodID (class_ref, "connect", "(Ljava/net/SocketAddress;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (socketAddress);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connect_Ljava_net_SocketAddress_, __args);
		}

		static Delegate? cb_readRawBytes_arrayBII;
#pragma warning disable 0169
		static Delegate GetReadRawBytes_arrayBIIHandler ()
		{
			if (cb_readRawBytes_arrayBII == null)
				cb_readRawBytes_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_ReadRawBytes_arrayBII);
			return cb_readRawBytes_arrayBII;
		}

		static int n_ReadRawBytes_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_byteArray, int offset, int length)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a fresh managed array. After the call the managed
			// contents are copied back, so bytes the implementation wrote show up in the caller's
			// Java array. A null Java array gives null here, and the copy-back is skipped.
			byte[] byteArray = (byte[]) JNIEnv.GetArray (native_byteArray, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadRawBytes (byteArray, offset, length);
			if (byteArray != null)
				JNIEnv.CopyArray (byteArray, native_byteArray);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_readRawBytes_arrayBII;
		/// <summary>
		/// Round-trips the whole buffer. It is copied into a new Java array before the call and
		/// back into byteArray afterwards, so data the Java side read into it lands in the caller's
		/// array. Returns whatever int the Java method returns.
		/// </summary>
		public unsafe int ReadRawBytes (byte[] byteArray, int offset, int length)
		{
			if (id_readRawBytes_arrayBII == IntPtr.Zero)
				id_readRawBytes_arrayBII = JNIEnv.GetMethodID (class_ref, "readRawBytes", "([BII)I");
			// The whole array is copied regardless of offset and length. With an 8192-byte buffer
			// and length 100, all 8192 bytes cross in each direction.
			IntPtr native_byteArray = JNIEnv.NewArray (byteArray);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_byteArray);
			__args [1] = new JValue (offset);
			__args [2] = new JValue (length);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readRawBytes_arrayBII, __args);
			// The copy-back and the local reference delete happen only for a non-null buffer.
			if (byteArray != null) {
				JNIEnv.CopyArray (native_byteArray, byteArray);
				JNIEnv.DeleteLocalRef (native_byteArray);
			}
			return __ret;
		}

		static Delegate? cb_receiveFileRequest;
#pragma warning disable 0169
		static Delegate GetReceiveFileRequestHandler ()
		{
			if (cb_receiveFileRequest == null)
				cb_receiveFileRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReceiveFileRequest);
			return cb_receiveFileRequest;
		}

		static IntPtr n_ReceiveFileRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReceiveFileRequest ());
		}
#pragma warning restore 0169

		IntPtr id_receiveFileRequest;
		public unsafe global::Com.Ralbevex.Fetch2core.Server.FileRequest? ReceiveFileRequest ()
		{
			if (id_receiveFileRequest == IntPtr.Zero)
				id_receiveFileRequest = JNIEnv.GetMethodID (class_ref, "receiveFileRequest", "()Lcom/ralbevex/fetch2core/server/FileRequest;");
			// A null result from Java yields null, hence the nullable return type.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileRequest> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_receiveFileRequest), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_receiveFileResponse;
#pragma warning disable 0169
		static Delegate GetReceiveFileResponseHandler ()
		{
			if (cb_receiveFileResponse == null)
				cb_receiveFileResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReceiveFileResponse);
			return cb_receiveFileResponse;
		}

		static IntPtr n_ReceiveFileResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReceiveFileResponse ());
		}
#pragma warning restore 0169

		IntPtr id_receiveFileResponse;
		public unsafe global::Com.Ralbevex.Fetch2core.Server.FileResponse? ReceiveFileResponse ()
		{
			if (id_receiveFileResponse == IntPtr.Zero)
				id_receiveFileResponse = JNIEnv.GetMethodID (class_ref, "receiveFileResponse", "()Lcom/ralbevex/fetch2core/server/FileResponse;");
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileResponse> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_receiveFileResponse), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_;
#pragma warning disable 0169
		static Delegate GetSendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_Handler ()
		{
			if (cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ == null)
				cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_);
			return cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_;
		}

		static void n_SendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileRequest)
		{
			// The send members are reached through IFileResourceTransporterWriter rather than
			// directly on this interface.
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.Server.FileRequest? fileRequest = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileRequest> (native_fileRequest, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter) __this).SendFileRequest (fileRequest!);
		}
#pragma warning restore 0169

		IntPtr id_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_;
		public unsafe void SendFileRequest (global::Com.Ralbevex.Fetch2core.Server.FileRequest? fileRequest)
		{
			if (id_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ == IntPtr.Zero)
				id_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ = JNIEnv.GetMethodID (class_ref, "sendFileRequest", "(Lcom/ralbevex/fetch2core/server/FileRequest;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (fileRequest);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_, __args);
		}

		static Delegate? cb_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_;
#pragma warning disable 0169
		static Delegate GetSendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_Handler ()
		{
			if (cb_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_ == null)
				cb_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_);
			return cb_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_;
		}

		static void n_SendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileResponse)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.Server.FileResponse? fileResponse = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileResponse> (native_fileResponse, JniHandleOwnership.DoNotTransfer);
			((global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter) __this).SendFileResponse (fileResponse!);
		}
#pragma warning restore 0169

		IntPtr id_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_;
		public unsafe void SendFileResponse (global::Com.Ralbevex.Fetch2core.Server.FileResponse? fileResponse)
		{
			if (id_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_ == IntPtr.Zero)
				id_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_ = JNIEnv.GetMethodID (class_ref, "sendFileResponse", "(Lcom/ralbevex/fetch2core/server/FileResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (fileResponse);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendFileResponse_Lcom_ralbevex_fetch2core_server_FileResponse_, __args);
		}

		static Delegate? cb_sendRawBytes_arrayBII;
#pragma warning disable 0169
		static Delegate GetSendRawBytes_arrayBIIHandler ()
		{
			if (cb_sendRawBytes_arrayBII == null)
				cb_sendRawBytes_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_SendRawBytes_arrayBII);
			return cb_sendRawBytes_arrayBII;
		}

		static void n_SendRawBytes_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_byteArray, int offset, int length)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer is copied back to the Java array after sending, so any change the managed
			// implementation made to it shows up on the Java side.
			byte[] byteArray = (byte[]) JNIEnv.GetArray (native_byteArray, JniHandleOwnership.DoNotTransfer, typeof (byte));
			((global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter) __this).SendRawBytes (byteArray, offset, length);
			if (byteArray != null)
				JNIEnv.CopyArray (byteArray, native_byteArray);
		}
#pragma warning restore 0169

		IntPtr id_sendRawBytes_arrayBII;
		public unsafe void SendRawBytes (byte[] byteArray, int offset, int length)
		{
			if (id_sendRawBytes_arrayBII == IntPtr.Zero)
				id_sendRawBytes_arrayBII = JNIEnv.GetMethodID (class_ref, "sendRawBytes", "([BII)V");
			// As in ReadRawBytes, the full array is copied in and back out, even when offset and
			// length cover only part of it.
			IntPtr native_byteArray = JNIEnv.NewArray (byteArray);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_byteArray);
			__args [1] = new JValue (offset);
			__args [2] = new JValue (length);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendRawBytes_arrayBII, __args);
			if (byteArray != null) {
				JNIEnv.CopyArray (native_byteArray, byteArray);
				JNIEnv.DeleteLocalRef (native_byteArray);
			}
		}

	}
}
