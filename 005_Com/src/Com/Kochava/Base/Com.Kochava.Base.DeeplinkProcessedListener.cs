using Android.Runtime;

namespace Com.Kochava.Base {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kochava.base']/interface[@name='DeeplinkProcessedListener']"
	// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='DeeplinkProcessedListener']/method[@name='onDeeplinkProcessed' and count(parameter)=1 and parameter[1][@type='com.kochava.base.Deeplink']]"
	[Register ("com/kochava/base/DeeplinkProcessedListener", "", "Com.Kochava.Base.IDeeplinkProcessedListenerInvoker")]
	public interface IDeeplinkProcessedListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='DeeplinkProcessedListener']/method[@name='onDeeplinkProcessed' and count(parameter)=1 and parameter[1][@type='com.kochava.base.Deeplink']]"
		[Register ("onDeeplinkProcessed", "(Lcom/kochava/base/Deeplink;)V", "GetOnDeeplinkProcessed_Lcom_kochava_base_Deeplink_Handler:Com.Kochava.Base.IDeeplinkProcessedListenerInvoker, KochavaTrackerBindings.Droid")]
		void OnDeeplinkProcessed (global::Com.Kochava.Base.Deeplink? p0);
	}
}
