/*
 * Declares the managed form of a parcelable Java interface with a type string and a validation
 * call. Java objects that implement it are reached through the invoker class named in its Register
 * attribute.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Asset {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.notifications.internal.asset']/interface[@name='Asset']"
	[Register ("com/facebook/notifications/internal/asset/Asset", "", "Com.Facebook.Notifications.Internal.Asset.IAssetInvoker")]
	public interface IAsset : global::Android.OS.IParcelable, IJavaObject, IDisposable	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.asset']/interface[@name='Asset']/method[@name='getType' and count(parameter)=0]"
		string Type {
			// Maps the read-only Type property to the Java getType() method, resolved through the
			// handler on the invoker type.
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler:Com.Facebook.Notifications.Internal.Asset.IAssetInvoker, FBNotificationsBindings.Droid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.asset']/interface[@name='Asset']/method[@name='validate' and count(parameter)=0]"
		[Register ("validate", "()V", "GetValidateHandler:Com.Facebook.Notifications.Internal.Asset.IAssetInvoker, FBNotificationsBindings.Droid")]
		void Validate ();

	}
}
