using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core.Server {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileResponse']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/server/FileResponse", DoNotGenerateAcw=true)]
	public partial class FileResponse : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/server/FileResponse", typeof (FileResponse));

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

		protected FileResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
