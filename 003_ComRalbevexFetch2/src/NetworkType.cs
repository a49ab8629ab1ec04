using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='NetworkType']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/NetworkType", DoNotGenerateAcw=true)]
	public sealed partial class NetworkType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/NetworkType", typeof (NetworkType));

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

		protected NetworkType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("ALL")]
		public static global::Com.Ralbevex.Fetch2.NetworkType? All {
			get {
				const string __id = "ALL.Lcom/ralbevex/fetch2/NetworkType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ALL_WITHOUT_CELLULAR")]
		public static global::Com.Ralbevex.Fetch2.NetworkType? AllWithoutCellular {
			get {
				const string __id = "ALL_WITHOUT_CELLULAR.Lcom/ralbevex/fetch2/NetworkType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
