/*
 * Wraps an existing Java activity class so managed code can construct it and Java can reach a
 * managed override of its one callback, actionButtonClicked. The Java class reference and each JNI
 * method ID are looked up on first use and then kept in static fields. Calls from Java enter
 * through the handler named in the method's Register attribute. That handler returns a cached
 * delegate for n_ActionButtonClicked, which wraps the raw pointers and dispatches virtually to
 * ActionButtonClicked. The managed ActionButtonClicked then calls the Java implementation.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Activity {
	/// <summary>
	/// DoNotGenerateAcw=true binds to the Java class named here rather than producing a new Java
	/// wrapper type for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/notifications/internal/activity/CardActivity", DoNotGenerateAcw=true)]
	public class CardActivity : global::Android.App.Activity, global::Com.Facebook.Notifications.Internal.View.ActionsView.IDelegate {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/field[@name='EXTRA_ASSET_MANAGER']"
		[Register ("EXTRA_ASSET_MANAGER")]
		public const string ExtraAssetManager = "fb_push_card_asset_manager";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/field[@name='EXTRA_CAMPAIGN_IDENTIFIER']"
		[Register ("EXTRA_CAMPAIGN_IDENTIFIER")]
		public const string ExtraCampaignIdentifier = "fb_push_campaign";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/field[@name='EXTRA_CARD_PAYLOAD']"
		[Register ("EXTRA_CARD_PAYLOAD")]
		public const string ExtraCardPayload = "fb_push_card_payload";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/field[@name='EXTRA_CONFIGURATION']"
		[Register ("EXTRA_CONFIGURATION")]
		public const string ExtraConfiguration = "fb_push_card_configuration";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/field[@name='EXTRA_CONTENT_MANAGER']"
		[Register ("EXTRA_CONTENT_MANAGER")]
		public const string ExtraContentManager = "fb_push_card_content_manager";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/field[@name='EXTRA_NOTIFICATION_CARD_RESULT']"
		[Register ("EXTRA_NOTIFICATION_CARD_RESULT")]
		public const string ExtraNotificationCardResult = "fb_notification_card_result";

		/// <summary>
		/// Starts at zero; FindClass fills it through the ref argument on the first read of
		/// class_ref and returns the cached reference afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/notifications/internal/activity/CardActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// ActionButtonClicked uses ThresholdClass and ThresholdType to tell whether it runs on
		/// this exact class or on a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CardActivity); }
		}


		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected CardActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.notifications.internal.activity']/class[@name='CardActivity']/constructor[@name='CardActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CardActivity ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A handle already set here means a Java object exists and this managed peer is being
			// attached to it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its own Java type, found from GetType(), because
			// the cached id_ctor fits only this exact class.
			if (GetType () != typeof (CardActivity)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Creation is split in two so the handle is set before FinishCreateInstance runs the
			// Java constructor; TransferLocalRef makes this object own the new reference.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Holds the delegate given to the runtime for Java calls of actionButtonClicked; it is
		/// created on the first request and reused after that.
		/// </summary>
		static Delegate cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_Handler ()
		{
			if (cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ == null)
				cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_);
			return cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_;
		}

		/// <summary>
		/// Each raw pointer is wrapped with DoNotTransfer because the references belong to the Java
		/// caller. The call then goes to the virtual method so a managed override receives it.
		/// </summary>
		static void n_ActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_uri)
		{
			var __this = global::Java.Lang.Object.GetObject<CardActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var type = global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.View.ActionButton.Type> (native_type, JniHandleOwnership.DoNotTransfer);
			var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
			__this.ActionButtonClicked (type, uri);
		}
#pragma warning restore 0169

		static IntPtr id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.view']/class[@name='ActionsView.IDelegate']/interface[@name='ActionsView.IDelegate']/method[@name='actionButtonClicked' and count(parameter)=2 and parameter[1][@type='com.facebook.notifications.internal.view.ActionButton.Type'] and parameter[2][@type='android.net.Uri']]"
		[Register ("actionButtonClicked", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Landroid/net/Uri;)V", "GetActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_Handler")]
		public virtual unsafe void ActionButtonClicked (global::Com.Facebook.Notifications.Internal.View.ActionButton.Type type, global::Android.Net.Uri uri)
		{
			if (id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ == IntPtr.Zero)
				id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "actionButtonClicked", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Landroid/net/Uri;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (type);
			__args [1] = new JValue (uri);
			// The exact class makes a normal virtual call. A subclass calls ThresholdClass's
			// version non-virtually, because a virtual call would reach the subclass's Java
			// override, which routes back into the managed override and loops.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "actionButtonClicked", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Landroid/net/Uri;)V"), __args);
		}

	}

}
