using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Kochava.Base {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kochava.base']/interface[@name='DeepLinkListener']"
	// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='DeepLinkListener']/method[@name='onDeepLink' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
	[Register ("com/kochava/base/DeepLinkListener", "", "Com.Kochava.Base.IDeepLinkListenerInvoker")]
	public interface IDeepLinkListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='DeepLinkListener']/method[@name='onDeepLink' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("onDeepLink", "(Ljava/util/Map;)V", "GetOnDeepLink_Ljava_util_Map_Handler:Com.Kochava.Base.IDeepLinkListenerInvoker, KochavaTrackerBindings.Droid")]
		void OnDeepLink (IDictionary<string, string>? p0);
	}
}
