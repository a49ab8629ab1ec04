using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='Request']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/Request", DoNotGenerateAcw=true)]
	public partial class Request : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/Request", typeof (Request));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe Request (string url, string file) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_file);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		public unsafe int Id {
			[Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe global::Com.Ralbevex.Fetch2.Priority? Priority {
			[Register ("getPriority", "()Lcom/ralbevex/fetch2/Priority;", "")]
			get {
				const string __id = "getPriority.()Lcom/ralbevex/fetch2/Priority;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Priority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPriority", "(Lcom/ralbevex/fetch2/Priority;)V", "")]
			set {
				const string __id = "setPriority.(Lcom/ralbevex/fetch2/Priority;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::Com.Ralbevex.Fetch2.NetworkType? NetworkType {
			[Register ("getNetworkType", "()Lcom/ralbevex/fetch2/NetworkType;", "")]
			get {
				const string __id = "getNetworkType.()Lcom/ralbevex/fetch2/NetworkType;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)V", "")]
			set {
				const string __id = "setNetworkType.(Lcom/ralbevex/fetch2/NetworkType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::Com.Ralbevex.Fetch2core.Extras? Extras {
			[Register ("getExtras", "()Lcom/ralbevex/fetch2core/Extras;", "")]
			get {
				const string __id = "getExtras.()Lcom/ralbevex/fetch2core/Extras;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Extras> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExtras", "(Lcom/ralbevex/fetch2core/Extras;)V", "")]
			set {
				const string __id = "setExtras.(Lcom/ralbevex/fetch2core/Extras;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void AddHeader (string key, string value)
		{
			const string __id = "addHeader.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
