using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='PrioritySort']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/PrioritySort", DoNotGenerateAcw=true)]
	public sealed partial class PrioritySort : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/PrioritySort", typeof (PrioritySort));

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

		protected PrioritySort (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
