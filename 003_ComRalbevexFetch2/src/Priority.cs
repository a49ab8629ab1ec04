using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='Priority']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/Priority", DoNotGenerateAcw=true)]
	public sealed partial class Priority : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/Priority", typeof (Priority));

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

		protected Priority (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("HIGH")]
		public static global::Com.Ralbevex.Fetch2.Priority? High {
			get {
				const string __id = "HIGH.Lcom/ralbevex/fetch2/Priority;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Priority> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
