using System;
using Android.Runtime;

namespace Com.Kochava.Base {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kochava.base']/interface[@name='AttributionUpdateListener']"
	// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='AttributionUpdateListener']/method[@name='onAttributionUpdated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("com/kochava/base/AttributionUpdateListener", "", "Com.Kochava.Base.IAttributionUpdateListenerInvoker")]
	public interface IAttributionUpdateListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='AttributionUpdateListener']/method[@name='onAttributionUpdated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onAttributionUpdated", "(Ljava/lang/String;)V", "GetOnAttributionUpdated_Ljava_lang_String_Handler:Com.Kochava.Base.IAttributionUpdateListenerInvoker, KochavaTrackerBindings.Droid")]
		void OnAttributionUpdated (string? p0);
	}
}
