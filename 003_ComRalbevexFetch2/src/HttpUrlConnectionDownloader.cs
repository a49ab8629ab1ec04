using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='HttpUrlConnectionDownloader']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/HttpUrlConnectionDownloader", DoNotGenerateAcw=true)]
	public partial class HttpUrlConnectionDownloader : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2core.IDownloader {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/HttpUrlConnectionDownloader", typeof (HttpUrlConnectionDownloader));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HttpUrlConnectionDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='HttpUrlConnectionDownloader']/constructor[@name='HttpUrlConnectionDownloader' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2core.Downloader.FileDownloaderType']]"
		[Register (".ctor", "(Lcom/ralbevex/fetch2core/Downloader$FileDownloaderType;)V", "")]
		public unsafe HttpUrlConnectionDownloader (global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType? fileDownloaderType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/ralbevex/fetch2core/Downloader$FileDownloaderType;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fileDownloaderType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileDownloaderType).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (fileDownloaderType);
			}
		}

		[Register ("close", "()V", "")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("disconnect", "(Lcom/ralbevex/fetch2core/Downloader$Response;)V", "")]
		public virtual unsafe void Disconnect (global::Com.Ralbevex.Fetch2core.DownloaderResponse response)
		{
			const string __id = "disconnect.(Lcom/ralbevex/fetch2core/Downloader$Response;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (response);
			}
		}

		[Register ("execute", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/InterruptMonitor;)Lcom/ralbevex/fetch2core/Downloader$Response;", "")]
		public virtual unsafe global::Com.Ralbevex.Fetch2core.DownloaderResponse Execute (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, global::Com.Ralbevex.Fetch2core.IInterruptMonitor interruptMonitor)
		{
			const string __id = "execute.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/InterruptMonitor;)Lcom/ralbevex/fetch2core/Downloader$Response;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((interruptMonitor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) interruptMonitor).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (interruptMonitor);
			}
		}

		[Register ("getContentHash", "(Ljava/util/Map;)Ljava/lang/String;", "")]
		public virtual unsafe string GetContentHash (IDictionary<string, IList<string>> responseHeaders)
		{
			const string __id = "getContentHash.(Ljava/util/Map;)Ljava/lang/String;";
			IntPtr native_responseHeaders = global::Android.Runtime.JavaDictionary<string, IList<string>>.ToLocalJniHandle (responseHeaders);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_responseHeaders);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_responseHeaders);
				global::System.GC.KeepAlive (responseHeaders);
			}
		}

		[Register ("getFileSlicingCount", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;J)Ljava/lang/Integer;", "")]
		public virtual unsafe global::Java.Lang.Integer GetFileSlicingCount (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, long contentLength)
		{
			const string __id = "getFileSlicingCount.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;J)Ljava/lang/Integer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (contentLength);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[Register ("getHeadRequestMethodSupported", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Z", "")]
		public virtual unsafe bool GetHeadRequestMethodSupported (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request)
		{
			const string __id = "getHeadRequestMethodSupported.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[Register ("getRequestBufferSize", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)I", "")]
		public virtual unsafe int GetRequestBufferSize (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request)
		{
			const string __id = "getRequestBufferSize.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[Register ("getRequestContentLength", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)J", "")]
		public virtual unsafe long GetRequestContentLength (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request)
		{
			const string __id = "getRequestContentLength.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[Register ("getRequestFileDownloaderType", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Ljava/util/Set;)Lcom/ralbevex/fetch2core/Downloader$FileDownloaderType;", "")]
		public virtual unsafe global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType GetRequestFileDownloaderType (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, ICollection<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType> supportedFileDownloaderTypes)
		{
			const string __id = "getRequestFileDownloaderType.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Ljava/util/Set;)Lcom/ralbevex/fetch2core/Downloader$FileDownloaderType;";
			IntPtr native_supportedFileDownloaderTypes = global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType>.ToLocalJniHandle (supportedFileDownloaderTypes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (native_supportedFileDownloaderTypes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_supportedFileDownloaderTypes);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (supportedFileDownloaderTypes);
			}
		}

		[Register ("getRequestSupportedFileDownloaderTypes", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/util/Set;", "")]
		public virtual unsafe ICollection<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType> GetRequestSupportedFileDownloaderTypes (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request)
		{
			const string __id = "getRequestSupportedFileDownloaderTypes.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/util/Set;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		[Register ("onServerResponse", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader$Response;)V", "")]
		public virtual unsafe void OnServerResponse (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, global::Com.Ralbevex.Fetch2core.DownloaderResponse response)
		{
			const string __id = "onServerResponse.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader$Response;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (response);
			}
		}

		[Register ("verifyContentHash", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Ljava/lang/String;)Z", "")]
		public virtual unsafe bool VerifyContentHash (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, string hash)
		{
			const string __id = "verifyContentHash.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Ljava/lang/String;)Z";
			IntPtr native_hash = JNIEnv.NewString (hash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (native_hash);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_hash);
				global::System.GC.KeepAlive (request);
			}
		}
	}
}
