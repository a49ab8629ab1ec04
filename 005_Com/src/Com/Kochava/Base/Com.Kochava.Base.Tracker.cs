using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Kochava.Base {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.kochava.base']/class[@name='Tracker']"
	[Register ("com/kochava/base/Tracker", DoNotGenerateAcw=true)]
	public partial class Tracker : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/kochava/base/Tracker", typeof (Tracker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.kochava.base']/class[@name='Tracker.Configuration']"
		[Register ("com/kochava/base/Tracker$Configuration", DoNotGenerateAcw=true)]
		public partial class Configuration : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/kochava/base/Tracker$Configuration", typeof (Configuration));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Configuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Configuration (global::Android.Content.Context context) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle));
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (context);
				}
			}

			[Register ("setAppGuid", "(Ljava/lang/String;)Lcom/kochava/base/Tracker$Configuration;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Configuration? SetAppGuid (string? appGuid)
			{
				IntPtr native_appGuid = JNIEnv.NewString (appGuid);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_appGuid);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAppGuid.(Ljava/lang/String;)Lcom/kochava/base/Tracker$Configuration;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_appGuid);
				}
			}

			[Register ("setLogLevel", "(I)Lcom/kochava/base/Tracker$Configuration;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Configuration? SetLogLevel (int logLevel)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (logLevel);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setLogLevel.(I)Lcom/kochava/base/Tracker$Configuration;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setAttributionUpdateListener", "(Lcom/kochava/base/AttributionUpdateListener;)Lcom/kochava/base/Tracker$Configuration;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Configuration? SetAttributionUpdateListener (global::Com.Kochava.Base.IAttributionUpdateListener? listener)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle));
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAttributionUpdateListener.(Lcom/kochava/base/AttributionUpdateListener;)Lcom/kochava/base/Tracker$Configuration;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (listener);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.kochava.base']/class[@name='Tracker.Event']"
		[Register ("com/kochava/base/Tracker$Event", DoNotGenerateAcw=true)]
		public partial class Event : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/kochava/base/Tracker$Event", typeof (Event));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Event (string? eventName) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				IntPtr native_eventName = JNIEnv.NewString (eventName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_eventName);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_eventName);
				}
			}

			[Register (".ctor", "(I)V", "")]
			public unsafe Event (int eventType) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (eventType);
					var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
				} finally {
				}
			}

			[Register ("setQuantity", "(D)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetQuantity (double quantity)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (quantity);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setQuantity.(D)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("addCustom", "(Lorg/json/JSONObject;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? AddCustom (global::Org.Json.JSONObject? custom)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((custom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) custom).Handle));
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addCustom.(Lorg/json/JSONObject;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (custom);
				}
			}

			[Register ("addCustom", "(Ljava/lang/String;Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? AddCustom (string? key, string? value)
			{
				IntPtr native_key = JNIEnv.NewString (key);
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					__args [1] = new JniArgumentValue (native_value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addCustom.(Ljava/lang/String;Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			[Register ("setCurrency", "(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetCurrency (string? currency)
			{
				IntPtr native_currency = JNIEnv.NewString (currency);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_currency);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCurrency.(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_currency);
				}
			}

			[Register ("setName", "(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetName (string? name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setName.(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("setContentId", "(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetContentId (string? contentId)
			{
				IntPtr native_contentId = JNIEnv.NewString (contentId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_contentId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setContentId.(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_contentId);
				}
			}

			[Register ("setPrice", "(D)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetPrice (double price)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (price);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPrice.(D)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setUserId", "(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetUserId (string? userId)
			{
				IntPtr native_userId = JNIEnv.NewString (userId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_userId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setUserId.(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_userId);
				}
			}

			[Register ("setMaxRatingValue", "(D)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetMaxRatingValue (double maxRatingValue)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (maxRatingValue);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMaxRatingValue.(D)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setRatingValue", "(D)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetRatingValue (double ratingValue)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (ratingValue);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setRatingValue.(D)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setRegistrationMethod", "(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetRegistrationMethod (string? registrationMethod)
			{
				IntPtr native_registrationMethod = JNIEnv.NewString (registrationMethod);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_registrationMethod);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setRegistrationMethod.(Ljava/lang/String;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_registrationMethod);
				}
			}

			[Register ("setPayload", "(Landroid/os/Bundle;)Lcom/kochava/base/Tracker$Event;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.Event? SetPayload (global::Android.OS.Bundle? payload)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle));
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPayload.(Landroid/os/Bundle;)Lcom/kochava/base/Tracker$Event;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (payload);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.kochava.base']/class[@name='Tracker.IdentityLink']"
		[Register ("com/kochava/base/Tracker$IdentityLink", DoNotGenerateAcw=true)]
		public partial class IdentityLink : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/kochava/base/Tracker$IdentityLink", typeof (IdentityLink));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected IdentityLink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe IdentityLink () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != global::System.IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			[Register ("add", "(Ljava/lang/String;Ljava/lang/String;)Lcom/kochava/base/Tracker$IdentityLink;", "")]
			public virtual unsafe global::Com.Kochava.Base.Tracker.IdentityLink? Add (string? key, string? value)
			{
				IntPtr native_key = JNIEnv.NewString (key);
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					__args [1] = new JniArgumentValue (native_value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("add.(Ljava/lang/String;Ljava/lang/String;)Lcom/kochava/base/Tracker$IdentityLink;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kochava.Base.Tracker.IdentityLink> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("configure", "(Lcom/kochava/base/Tracker$Configuration;)V", "")]
		public static unsafe void Configure (global::Com.Kochava.Base.Tracker.Configuration? configuration)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle));
				_members.StaticMethods.InvokeVoidMethod ("configure.(Lcom/kochava/base/Tracker$Configuration;)V", __args);
			} finally {
				global::System.GC.KeepAlive (configuration);
			}
		}

		[Register ("sendEvent", "(Lcom/kochava/base/Tracker$Event;)V", "")]
		public static unsafe void SendEvent (global::Com.Kochava.Base.Tracker.Event? trackerEvent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((trackerEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackerEvent).Handle));
				_members.StaticMethods.InvokeVoidMethod ("sendEvent.(Lcom/kochava/base/Tracker$Event;)V", __args);
			} finally {
				global::System.GC.KeepAlive (trackerEvent);
			}
		}

		[Register ("setIdentityLink", "(Lcom/kochava/base/Tracker$IdentityLink;)V", "")]
		public static unsafe void SetIdentityLink (global::Com.Kochava.Base.Tracker.IdentityLink? identityLink)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((identityLink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) identityLink).Handle));
				_members.StaticMethods.InvokeVoidMethod ("setIdentityLink.(Lcom/kochava/base/Tracker$IdentityLink;)V", __args);
			} finally {
				global::System.GC.KeepAlive (identityLink);
			}
		}

		[Register ("addPushToken", "(Ljava/lang/String;)V", "")]
		public static unsafe void AddPushToken (string? token)
		{
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_token);
				_members.StaticMethods.InvokeVoidMethod ("addPushToken.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		public static unsafe string? Attribution {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/class[@name='Tracker']/method[@name='getAttribution' and count(parameter)=0]"
			[Register ("getAttribution", "()Ljava/lang/String;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getAttribution.()Ljava/lang/String;", null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string? DeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.kochava.base']/class[@name='Tracker']/method[@name='getDeviceId' and count(parameter)=0]"
			[Register ("getDeviceId", "()Ljava/lang/String;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDeviceId.()Ljava/lang/String;", null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
