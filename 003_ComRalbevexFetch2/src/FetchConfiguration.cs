using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='FetchConfiguration']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/FetchConfiguration", DoNotGenerateAcw=true)]
	public partial class FetchConfiguration : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchConfiguration", typeof (FetchConfiguration));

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

		protected FetchConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='FetchConfiguration.Builder']"
		[global::Android.Runtime.Register ("com/ralbevex/fetch2/FetchConfiguration$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchConfiguration$Builder", typeof (Builder));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Landroid/content/Context;)V";
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				global::System.GC.KeepAlive (context);
			}

			[Register ("setHttpDownloader", "(Lcom/ralbevex/fetch2core/Downloader;)Lcom/ralbevex/fetch2/FetchConfiguration$Builder;", "")]
			public unsafe global::Com.Ralbevex.Fetch2.FetchConfiguration.Builder? SetHttpDownloader (global::Com.Ralbevex.Fetch2core.IDownloader? value)
			{
				const string __id = "setHttpDownloader.(Lcom/ralbevex/fetch2core/Downloader;)Lcom/ralbevex/fetch2/FetchConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				global::System.GC.KeepAlive (value);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setProgressReportingInterval", "(J)Lcom/ralbevex/fetch2/FetchConfiguration$Builder;", "")]
			public unsafe global::Com.Ralbevex.Fetch2.FetchConfiguration.Builder? SetProgressReportingInterval (long value)
			{
				const string __id = "setProgressReportingInterval.(J)Lcom/ralbevex/fetch2/FetchConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("preAllocateFileOnCreation", "(Z)Lcom/ralbevex/fetch2/FetchConfiguration$Builder;", "")]
			public unsafe global::Com.Ralbevex.Fetch2.FetchConfiguration.Builder? PreAllocateFileOnCreation (bool value)
			{
				const string __id = "preAllocateFileOnCreation.(Z)Lcom/ralbevex/fetch2/FetchConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("build", "()Lcom/ralbevex/fetch2/FetchConfiguration;", "")]
			public unsafe global::Com.Ralbevex.Fetch2.FetchConfiguration? Build ()
			{
				const string __id = "build.()Lcom/ralbevex/fetch2/FetchConfiguration;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
