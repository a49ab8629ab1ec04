using System;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Content {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.notifications.internal.content']/interface[@name='Content']"
	[Register ("com/facebook/notifications/internal/content/Content", "", "Com.Facebook.Notifications.Internal.Content.IContentInvoker")]
	public interface IContent : global::Android.OS.IParcelable, IJavaObject, IDisposable	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.content']/interface[@name='Content']/method[@name='applyTo' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("applyTo", "(Landroid/view/View;)V", "GetApplyTo_Landroid_view_View_Handler:Com.Facebook.Notifications.Internal.Content.IContentInvoker, FBNotificationsBindings.Droid")]
		void ApplyTo (global::Android.Views.View layout);

	}
}
