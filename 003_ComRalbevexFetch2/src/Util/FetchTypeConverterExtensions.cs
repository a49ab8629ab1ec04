using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
namespace Com.Ralbevex.Fetch2.Util {
	#region class definition
	/// <java-name>com/ralbevex/fetch2/util/FetchTypeConverterExtensions</java-name>
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/util/FetchTypeConverterExtensions", DoNotGenerateAcw=true)]
	public sealed class FetchTypeConverterExtensions : global::Java.Lang.Object {
		/// <summary>
		/// Static methods are found through this table by the __id keys when invoked, so a key that
		/// matches no Java overload fails only when that overload is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/util/FetchTypeConverterExtensions", typeof (FetchTypeConverterExtensions));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal FetchTypeConverterExtensions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>toDownloadInfo</java-name>
		[global::Android.Runtime.Register ("toDownloadInfo", "(Lcom/ralbevex/fetch2/CompletedDownload;Lcom/ralbevex/fetch2/database/DownloadInfo;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo ToDownloadInfo (global::Com.Ralbevex.Fetch2.CompletedDownload obj, global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			const string __id = "toDownloadInfo.(Lcom/ralbevex/fetch2/CompletedDownload;Lcom/ralbevex/fetch2/database/DownloadInfo;)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			try {
				// Two argument slots on the stack, in the order of the Java signature: the source
				// object first, then the DownloadInfo.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is passed as a null Java reference rather than throwing
				// here; how Java treats it is up to the called method.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes over the returned local reference, and a null result becomes
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both wrappers reachable until the JNI call returns, so neither can be
				// collected and have its Java reference released while Java still uses the handle.
				GC.KeepAlive (obj);
				GC.KeepAlive (downloadInfo);
			}
		}

		/// <java-name>toDownloadInfo</java-name>
		[global::Android.Runtime.Register ("toDownloadInfo", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/database/DownloadInfo;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo ToDownloadInfo (global::Com.Ralbevex.Fetch2.IDownload obj, global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			const string __id = "toDownloadInfo.(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/database/DownloadInfo;)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// IDownload is an interface, so this cast succeeds only if the implementation
				// derives from Java.Lang.Object. A plain managed implementation throws
				// InvalidCastException here.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (obj);
				GC.KeepAlive (downloadInfo);
			}
		}

		/// <java-name>toDownloadInfo</java-name>
		[global::Android.Runtime.Register ("toDownloadInfo", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2/database/DownloadInfo;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo ToDownloadInfo (global::Com.Ralbevex.Fetch2.Request obj, global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			const string __id = "toDownloadInfo.(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2/database/DownloadInfo;)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Request is passed the same way. The signature in the key above fixes which Java
				// overload runs, not the runtime type of obj.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				__args [1] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same reason as in the other overloads: both wrappers must outlive the JNI call
				// that uses their handles.
				GC.KeepAlive (obj);
				GC.KeepAlive (downloadInfo);
			}
		}
	}
	#endregion
}
