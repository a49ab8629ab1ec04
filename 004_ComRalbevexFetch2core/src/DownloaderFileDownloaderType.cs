using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='Downloader$FileDownloaderType']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/Downloader$FileDownloaderType", DoNotGenerateAcw=true)]
	public sealed partial class DownloaderFileDownloaderType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/Downloader$FileDownloaderType", typeof (DownloaderFileDownloaderType));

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

		protected DownloaderFileDownloaderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("SEQUENTIAL")]
		public static global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType? Sequential {
			get {
				const string __id = "SEQUENTIAL.Lcom/ralbevex/fetch2core/Downloader$FileDownloaderType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
