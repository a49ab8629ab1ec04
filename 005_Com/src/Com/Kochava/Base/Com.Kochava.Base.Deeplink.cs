using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Kochava.Base {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.kochava.base']/class[@name='Deeplink']"
	[Register ("com/kochava/base/Deeplink", DoNotGenerateAcw=true)]
	public partial class Deeplink : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/kochava/base/Deeplink", typeof (Deeplink));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Deeplink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
