using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core.Server {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/interface[@name='FileResourceTransporterWriter']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/server/FileResourceTransporterWriter", DoNotGenerateAcw=true)]
	internal class IFileResourceTransporterWriterInvoker : global::Java.Lang.Object, IFileResourceTransporterWriter {

		/// <summary>
		/// Returns the existing managed peer for the handle or creates one, following the ownership
		/// given in transfer.
		/// </summary>
		public static new IFileResourceTransporterWriter? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFileResourceTransporterWriter> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor takes the handle. An object that does not implement
		/// FileResourceTransporterWriter throws InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2core.server.FileResourceTransporterWriter"));
			return handle;
		}

		/// <summary>
		/// class_ref is zeroed after release, so a second Dispose does not delete the same global
		/// reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class is held as a global reference for the instance's lifetime. The local reference
		/// from GetObjectClass is freed at once so it does not stay in the local reference table.
		/// </summary>
		public IFileResourceTransporterWriterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr lrefClass = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (lrefClass);
			JNIEnv.DeleteLocalRef (lrefClass);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/server/FileResourceTransporterWriter", typeof (IFileResourceTransporterWriterInvoker));
		/// <summary>
		/// Implementing class of the wrapped object, used for method ID lookups. The java_class_ref
		/// below is the interface and is used only by Validate.
		/// </summary>
		IntPtr class_ref;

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
		/// Built once on first use and cached. It serves Java calls into a managed implementation.
		/// </summary>
		static Delegate? cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_;
#pragma warning disable 0169
		static Delegate GetSendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_Handler ()
		{
			if (cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ == null)
				cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_);
			return cb_sendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_;
		}

		/// <summary>
		/// DoNotTransfer leaves ownership of the incoming references with the Java caller.
		/// </summary>
		static void n_SendFileRequest_Lcom_ralbevex_fetch2core_server_FileRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileRequest)
		{
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.Server.FileRequest? fileRequest = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileRequest> (native_fileRequest, JniHandleOwnership.DoNotTransfer);
			__this.SendFileRequest (fileRequest!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on the first call and reused afterwards for this instance.
		/// </summary>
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
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.Server.FileResponse? fileResponse = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileResponse> (native_fileResponse, JniHandleOwnership.DoNotTransfer);
			__this.SendFileResponse (fileResponse!);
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
			global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.IFileResourceTransporterWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java buffer is copied into a managed array and copied back after the call, so
			// changes made by the managed implementation reach the Java array. A null Java array
			// skips the copy-back.
			byte[] byteArray = (byte[]) JNIEnv.GetArray (native_byteArray, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendRawBytes (byteArray, offset, length);
			if (byteArray != null)
				JNIEnv.CopyArray (byteArray, native_byteArray);
		}
#pragma warning restore 0169

		IntPtr id_sendRawBytes_arrayBII;
		public unsafe void SendRawBytes (byte[] byteArray, int offset, int length)
		{
			if (id_sendRawBytes_arrayBII == IntPtr.Zero)
				id_sendRawBytes_arrayBII = JNIEnv.GetMethodID (class_ref, "sendRawBytes", "([BII)V");
			// The entire array is copied into a new Java array and back, whatever offset and
			// length are. The local reference is freed only when byteArray is not null.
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
