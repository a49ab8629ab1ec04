/*
 * Binds a Java logging class so managed code can create it with a Context, read a campaign
 * identifier from a JSON payload, and log push opens and button actions. The class reference and
 * method IDs are looked up on first use and kept in static fields. Both logging methods are
 * virtual and registered with handlers. Java calls arrive at n_LogButtonAction or n_LogPushOpen,
 * which convert the arguments and dispatch to the managed method; its base version calls the Java
 * code. String arguments are copied into Java strings whose local references are released after
 * each call.
 */
using System;
using System.Text;
using Java.Interop;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Appevents {
	[global::Android.Runtime.Register ("com/facebook/notifications/internal/appevents/AppEventsLogger", DoNotGenerateAcw=true)]
	public class AppEventsLogger : global::Java.Lang.Object {

		/// <summary>
		/// Cached Java class reference, filled on the first read of class_ref and shared by every
		/// call below.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/notifications/internal/appevents/AppEventsLogger", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppEventsLogger); }
		}


		/// <summary>
		/// Wraps a Java object that already exists; the runtime uses it when it needs a managed
		/// peer for a Java instance.
		/// </summary>
		protected AppEventsLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.notifications.internal.appevents']/class[@name='AppEventsLogger']/constructor[@name='AppEventsLogger' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AppEventsLogger (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A handle already set means a Java object exists for this peer, and returning here
			// keeps a second one from being created.
			if (Handle != IntPtr.Zero)
				return;

			// The Context goes into a single stack-allocated argument slot that both creation
			// paths below use.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// A managed subclass is created from its own Java type by signature, because the
			// cached constructor ID belongs to this exact class.
			if (GetType () != typeof (AppEventsLogger)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// Allocation and construction are split so the handle is set before
			// FinishCreateInstance runs the Java constructor; TransferLocalRef makes this object
			// own the new reference.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		static IntPtr id_getCampaignIdentifier_Lorg_json_JSONObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.appevents']/class[@name='AppEventsLogger']/method[@name='getCampaignIdentifier' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("getCampaignIdentifier", "(Lorg/json/JSONObject;)Ljava/lang/String;", "")]
		public static unsafe string GetCampaignIdentifier (global::Org.Json.JSONObject pushPayload)
		{
			// This is a static call, so no instance handle or subclass check is involved, only
			// class_ref and the cached static method ID.
			if (id_getCampaignIdentifier_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_getCampaignIdentifier_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "getCampaignIdentifier", "(Lorg/json/JSONObject;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (pushPayload);
			// TransferLocalRef lets GetString release the returned Java string reference after
			// converting it to a .NET string.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCampaignIdentifier_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate given to the runtime for Java calls of logButtonAction; it is created on the
		/// first request and then reused.
		/// </summary>
		static Delegate cb_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLogButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_Handler ()
		{
			if (cb_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_ == null)
				cb_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LogButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_);
			return cb_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_;
		}

		/// <summary>
		/// The enum value is wrapped as a managed object and the string is copied with GetString,
		/// neither taking over the caller's references. Then the virtual LogButtonAction is invoked
		/// so overrides see the call.
		/// </summary>
		static void n_LogButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<AppEventsLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.View.ActionButton.Type> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LogButtonAction (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.appevents']/class[@name='AppEventsLogger']/method[@name='logButtonAction' and count(parameter)=2 and parameter[1][@type='com.facebook.notifications.internal.view.ActionButton.Type'] and parameter[2][@type='java.lang.String']]"
		[Register ("logButtonAction", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Ljava/lang/String;)V", "GetLogButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_Handler")]
		public virtual unsafe void LogButtonAction (global::Com.Facebook.Notifications.Internal.View.ActionButton.Type type, string campaignLabelText)
		{
			if (id_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_ == IntPtr.Zero)
				id_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logButtonAction", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Ljava/lang/String;)V");
			// The .NET string is copied into a new Java string. The finally block frees its local
			// reference even if the call throws.
			IntPtr native_campaignLabelText = JNIEnv.NewString (campaignLabelText);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (type);
				__args [1] = new JValue (native_campaignLabelText);

				// The exact type uses a virtual call. A subclass calls ThresholdClass's version
				// non-virtually, so the call does not go back through the subclass's Java override
				// into managed code again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_logButtonAction_Lcom_facebook_notifications_internal_view_ActionButton_Type_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logButtonAction", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignLabelText);
			}
		}

		/// <summary>
		/// This follows the logButtonAction pattern with only one string argument, so the delegate
		/// takes three pointers: environment, instance and string.
		/// </summary>
		static Delegate cb_logPushOpen_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLogPushOpen_Ljava_lang_String_Handler ()
		{
			if (cb_logPushOpen_Ljava_lang_String_ == null)
				cb_logPushOpen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogPushOpen_Ljava_lang_String_);
			return cb_logPushOpen_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string and passes it to the virtual LogPushOpen, which reaches any
		/// managed override.
		/// </summary>
		static void n_LogPushOpen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignLabelText)
		{
			var __this = global::Java.Lang.Object.GetObject<AppEventsLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var campaignLabelText = JNIEnv.GetString (native_campaignLabelText, JniHandleOwnership.DoNotTransfer);
			__this.LogPushOpen (campaignLabelText);
		}
#pragma warning restore 0169

		static IntPtr id_logPushOpen_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.notifications.internal.appevents']/class[@name='AppEventsLogger']/method[@name='logPushOpen' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logPushOpen", "(Ljava/lang/String;)V", "GetLogPushOpen_Ljava_lang_String_Handler")]
		public virtual unsafe void LogPushOpen (string campaignLabelText)
		{
			if (id_logPushOpen_Ljava_lang_String_ == IntPtr.Zero)
				id_logPushOpen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "logPushOpen", "(Ljava/lang/String;)V");
			// Local reference for the copied string, released in finally so repeated calls do not
			// pile up local references.
			IntPtr native_campaignLabelText = JNIEnv.NewString (campaignLabelText);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_campaignLabelText);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_logPushOpen_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logPushOpen", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignLabelText);
			}
		}

	}
}
