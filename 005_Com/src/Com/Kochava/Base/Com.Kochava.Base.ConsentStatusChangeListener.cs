using Android.Runtime;

namespace Com.Kochava.Base {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.kochava.base']/interface[@name='ConsentStatusChangeListener']"
	// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='ConsentStatusChangeListener']/method[@name='onConsentStatusChange' and count(parameter)=0]"
	[Register ("com/kochava/base/ConsentStatusChangeListener", "", "Com.Kochava.Base.IConsentStatusChangeListenerInvoker")]
	public interface IConsentStatusChangeListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/interface[@name='ConsentStatusChangeListener']/method[@name='onConsentStatusChange' and count(parameter)=0]"
		[Register ("onConsentStatusChange", "()V", "GetOnConsentStatusChangeHandler:Com.Kochava.Base.IConsentStatusChangeListenerInvoker, KochavaTrackerBindings.Droid")]
		void OnConsentStatusChange ();
	}
}
