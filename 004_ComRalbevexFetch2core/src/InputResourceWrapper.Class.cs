using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='InputResourceWrapper']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/InputResourceWrapper", DoNotGenerateAcw=true)]
	public abstract partial class InputResourceWrapper : global::Java.Lang.Object, global::Java.IO.ICloseable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/InputResourceWrapper", typeof (InputResourceWrapper));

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

		protected InputResourceWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("read", "([BII)I", "GetRead_arrayBIIHandler")]
		public abstract int Read (byte[] byteArray, int offSet, int length);

		[global::Android.Runtime.Register ("setReadOffset", "(J)V", "GetSetReadOffset_JHandler")]
		public abstract void SetReadOffset (long offset);

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();
	}
}
