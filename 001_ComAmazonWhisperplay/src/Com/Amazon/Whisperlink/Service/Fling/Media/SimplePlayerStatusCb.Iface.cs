using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazon.Whisperlink.Service.Fling.Media {

	public partial class SimplePlayerStatusCb {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amazon.whisperlink.service.fling.media']/class[@name='SimplePlayerStatusCb']/interface[@name='SimplePlayerStatusCb$Iface']"
		[Register ("com/amazon/whisperlink/service/fling/media/SimplePlayerStatusCb$Iface", "", "Com.Amazon.Whisperlink.Service.Fling.Media.SimplePlayerStatusCb/IIfaceInvoker")]
		public partial interface IIface : IJavaObject, IDisposable, IJavaPeerable {
		}
	}
}
