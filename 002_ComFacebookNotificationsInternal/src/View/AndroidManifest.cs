/*
 * Wraps three Java view classes, one nested Java enum and one Java callback interface so that C#
 * code can create and call them through JNI. Each wrapper resolves its Java class reference and
 * its constructor and method IDs only when first needed, and keeps them in static fields. Calls
 * from C# are sent to Java, and any returned object comes back wrapped by
 * Java.Lang.Object.GetObject. Calls from Java reach C# through handler delegates that are named in
 * the Register attributes. An IDelegate passed to the ActionsView constructor receives
 * actionButtonClicked with an ActionButton.Type and a Uri, and its invoker lets C# call a Java
 * implementation of that interface.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Com.Facebook.Notifications.Internal.View
{
	/// <summary>
	/// DoNotGenerateAcw means the Java class named here is used as it is, and no Java callable
	/// wrapper is built for this C# type. The class is also the C# face of the Java onClick
	/// listener.
	/// </summary>
	[global::Android.Runtime.Register("com/facebook/notifications/internal/view/ActionsView", DoNotGenerateAcw = true)]
	public class ActionsView : global::Android.Widget.RelativeLayout, global::Android.Views.View.IOnClickListener
	{
		/// <summary>
		/// Holds the Java class reference. It stays zero until class_ref first calls FindClass,
		/// which fills it through the ref argument so that later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Holds the constructor ID. It is filled only on the direct ActionsView path of the public
		/// constructor, so it stays zero if only subclasses are ever constructed.
		/// </summary>
		private static IntPtr id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_view_ActionsView_Delegate_Lcom_facebook_notifications_internal_configuration_CardConfiguration_;
		/// <summary>
		/// Holds the callback delegate. It is built once and reused, so every Java onClick callback
		/// shares one delegate instance.
		/// </summary>
		private static global::System.Delegate cb_onClick_Landroid_view_View_;
		/// <summary>
		/// Holds the onClick method ID. OnClick resolves it lazily, but only the direct virtual
		/// call uses it.
		/// </summary>
		private static IntPtr id_onClick_Landroid_view_View_;

		internal static IntPtr class_ref
		{
			get
			{
				return global::Android.Runtime.JNIEnv.FindClass("com/facebook/notifications/internal/view/ActionsView", ref java_class_handle);
			}
		}

		/// <summary>
		/// OnClick reads ThresholdClass and ThresholdType to choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(ActionsView);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. The
		/// transfer argument says whether this object takes over the given reference or leaves it
		/// to the caller.
		/// </summary>
		protected ActionsView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call passes IntPtr.Zero, so no Java object exists yet. The steps below create
		/// one and attach it, using the four arguments in the order of the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/view/ActionsView$Delegate;Lcom/facebook/notifications/internal/configuration/CardConfiguration;)V", "")]
		public unsafe ActionsView(global::Android.Content.Context p0, global::Com.Facebook.Notifications.Internal.Asset.AssetManager p1, IDelegate p2, global::Com.Facebook.Notifications.Internal.Configuration.CardConfiguration p3)
			: base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already attached to this object, so
			// creating a second one would leave two Java objects for one C# peer.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			// These four JValues live only for this call, and their order must match the
			// signature: context, asset manager, delegate, card configuration.
			JValue* __args = stackalloc JValue[4];
			__args[0] = new JValue(p0);
			__args[1] = new JValue(p1);
			__args[2] = new JValue(p2);
			__args[3] = new JValue(p3);
			// When the runtime type is a C# subclass, the Java object is created from that
			// subclass type and the signature string, so the subclass's Java side is built instead
			// of a plain ActionsView. The cached constructor ID is not used on this path.
			if (base.GetType() != typeof(ActionsView))
			{
				// StartCreateInstance returns a local reference that TransferLocalRef hands to
				// this object. The handle is set before FinishCreateInstance runs the Java
				// constructor.
				SetHandle(global::Android.Runtime.JNIEnv.StartCreateInstance(base.GetType(), "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/view/ActionsView$Delegate;Lcom/facebook/notifications/internal/configuration/CardConfiguration;)V", __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/view/ActionsView$Delegate;Lcom/facebook/notifications/internal/configuration/CardConfiguration;)V", __args);
				return;
			}
			// The "<init>" ID is looked up once and kept for every later direct construction.
			if (id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_view_ActionsView_Delegate_Lcom_facebook_notifications_internal_configuration_CardConfiguration_ == IntPtr.Zero)
			{
				id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_view_ActionsView_Delegate_Lcom_facebook_notifications_internal_configuration_CardConfiguration_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/view/ActionsView$Delegate;Lcom/facebook/notifications/internal/configuration/CardConfiguration;)V");
			}
			SetHandle(global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_view_ActionsView_Delegate_Lcom_facebook_notifications_internal_configuration_CardConfiguration_, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_view_ActionsView_Delegate_Lcom_facebook_notifications_internal_configuration_CardConfiguration_, __args);
		}

		/// <summary>
		/// The Register attribute on OnClick names this method, so the runtime calls it when it
		/// needs the native callback for onClick. The delegate wraps n_OnClick for use across JNI.
		/// </summary>
		private static global::System.Delegate GetOnClick_Landroid_view_View_Handler()
		{
			if (cb_onClick_Landroid_view_View_ == null)
			{
				cb_onClick_Landroid_view_View_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<IntPtr, IntPtr, IntPtr>(n_OnClick_Landroid_view_View_));
			}
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Java calls this method. Both the peer and the view argument are looked up with
		/// DoNotTransfer, because those references still belong to the Java caller. Dispatch goes
		/// through the virtual OnClick, so a C# override runs.
		/// </summary>
		private static void n_OnClick_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ActionsView __this = global::Java.Lang.Object.GetObject<ActionsView>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnClick(p0);
		}

		/// <summary>
		/// If the runtime type is exactly ActionsView, a normal virtual call is made. Otherwise the
		/// Java ActionsView implementation is called nonvirtually. For example, a subclass that
		/// overrides OnClick and calls base.OnClick has a GetType that differs from ActionsView, so
		/// CallNonvirtualVoidMethod runs Java's own onClick. A virtual call there would go back
		/// through the subclass's Java side into the same C# override.
		/// </summary>
		[global::Android.Runtime.Register("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick(global::Android.Views.View p0)
		{
			if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
			{
				id_onClick_Landroid_view_View_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onClick", "(Landroid/view/View;)V");
			}
			JValue* p0_ = stackalloc JValue[1];
			p0_[0] = new JValue(p0);
			if (base.GetType() == ThresholdType)
			{
				global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onClick_Landroid_view_View_, p0_);
			}
			else
			{
				// This branch looks up the method ID on every call, because the cached id_onClick
				// is not used here.
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "onClick", "(Landroid/view/View;)V"), p0_);
			}
		}

		/// <summary>
		/// This class wraps a Java object that implements the Delegate interface. IDelegate's
		/// Register attribute names it, so the runtime uses it whenever a Java object must be seen
		/// as an IDelegate.
		/// </summary>
		[global::Android.Runtime.Register("com/facebook/notifications/internal/view/ActionsView$Delegate", DoNotGenerateAcw = true)]
		internal class IDelegateInvoker
			: global::Java.Lang.Object
			, IDelegate
		{
			/// <summary>
			/// Unlike the static class_ref of the outer class, this one is per instance. It holds a
			/// global reference to the concrete class of the wrapped object, and Dispose releases
			/// it.
			/// </summary>
			private IntPtr class_ref;
			/// <summary>
			/// Holds the handler delegate. It is created once and shared by all invokers.
			/// </summary>
			private static global::System.Delegate cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_;
			/// <summary>
			/// This method ID is an instance field, so each invoker resolves it once against its
			/// own concrete class.
			/// </summary>
			private IntPtr id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_;

			/// <summary>
			/// The interface class is looked up when the type is initialized, and Validate uses it.
			/// </summary>
			private static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass("com/facebook/notifications/internal/view/ActionsView$Delegate");

			protected override IntPtr ThresholdClass
			{
				get
				{
					return class_ref;
				}
			}

			protected override global::System.Type ThresholdType
			{
				get
				{
					return typeof(IDelegateInvoker);
				}
			}

			/// <summary>
			/// Returns the C# peer for the handle as an IDelegate. Transfer decides who owns the
			/// reference.
			/// </summary>
			public static IDelegate GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDelegate>(handle, transfer);
			}

			/// <summary>
			/// Validate runs as part of the base constructor call, so a handle to an object that
			/// does not implement the interface throws before any wrapper state exists. The message
			/// names the object's actual Java class.
			/// </summary>
			private static IntPtr Validate(IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
				{
					throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.facebook.notifications.internal.view.ActionsView.Delegate"));
				}
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted only if it is set, then zeroed, so a second
			/// Dispose does not delete it again.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (class_ref != IntPtr.Zero)
				{
					global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
				}
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is only valid for the current JNI
			/// frame. It is promoted to a global reference so it can last as long as this invoker,
			/// and then the local one is released.
			/// </summary>
			public IDelegateInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				IntPtr __ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
				class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(__ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef(__ref);
			}

			/// <summary>
			/// Returns the handler that IDelegate's Register attribute names, together with the
			/// assembly that contains it.
			/// </summary>
			private static global::System.Delegate GetActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_Handler()
			{
				if (cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ == null)
				{
					cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_ActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_));
				}
				return cb_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_;
			}

			/// <summary>
			/// Java calls this method. The enum value and the Uri are wrapped without taking
			/// ownership, and the call goes to whatever C# object implements IDelegate for this
			/// Java instance.
			/// </summary>
			private static void n_ActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				IDelegate __this = global::Java.Lang.Object.GetObject<IDelegate>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				ActionButton.Type p0 = global::Java.Lang.Object.GetObject<ActionButton.Type>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Net.Uri p1 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri>(native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.ActionButtonClicked(p0, p1);
			}

			/// <summary>
			/// The method ID comes from the wrapped object's concrete class. The call is always
			/// virtual, so the Java implementation's own actionButtonClicked runs.
			/// </summary>
			public unsafe void ActionButtonClicked(ActionButton.Type p0, global::Android.Net.Uri p1)
			{
				if (id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ == IntPtr.Zero)
				{
					id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "actionButtonClicked", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Landroid/net/Uri;)V");
				}
				// There are two arguments, in signature order: the button type and then the Uri.
				JValue* __args = stackalloc JValue[2];
				__args[0] = new JValue(p0);
				__args[1] = new JValue(p1);
				global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_actionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_, __args);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type that the runtime uses when a Java
		/// implementation must be seen from C#.
		/// </summary>
		[global::Android.Runtime.Register("com/facebook/notifications/internal/view/ActionsView$Delegate", "", "Com.Facebook.Notifications.Internal.View.ActionsView/IDelegateInvoker")]
		public interface IDelegate : global::Android.Runtime.IJavaObject, IDisposable
		{
			[global::Android.Runtime.Register("actionButtonClicked", "(Lcom/facebook/notifications/internal/view/ActionButton$Type;Landroid/net/Uri;)V", "GetActionButtonClicked_Lcom_facebook_notifications_internal_view_ActionButton_Type_Landroid_net_Uri_Handler:Com.Facebook.Notifications.Internal.View.ActionsView/IDelegateInvoker, FBNotificationsBindings.Droid")]
			void ActionButtonClicked(ActionButton.Type p0, global::Android.Net.Uri p1);
		}
	}

	/// <summary>
	/// Wraps the Java asset view as a FrameLayout. It follows the same pattern as ActionsView: a
	/// lazily found class, a lazily cached constructor ID, and a subclass path that creates the
	/// Java object by type and signature. It has no callbacks.
	/// </summary>
	[global::Android.Runtime.Register("com/facebook/notifications/internal/view/AssetView", DoNotGenerateAcw = true)]
	public class AssetView : global::Android.Widget.FrameLayout
	{
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Holds the constructor ID. It is filled only when AssetView itself, not a subclass, is
		/// constructed.
		/// </summary>
		private static IntPtr id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_asset_Asset_;

		internal static IntPtr class_ref
		{
			get
			{
				return global::Android.Runtime.JNIEnv.FindClass("com/facebook/notifications/internal/view/AssetView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get
			{
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(AssetView);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java instance.
		/// </summary>
		protected AssetView(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The constructor takes an IAsset, but the JNI signature passes it as the Asset type, so
		/// p2 must be a Java object of that type.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/asset/Asset;)V", "")]
		public unsafe AssetView(global::Android.Content.Context p0, global::Com.Facebook.Notifications.Internal.Asset.AssetManager p1, global::Com.Facebook.Notifications.Internal.Asset.IAsset p2)
			: base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already attached, so no new object is
			// created.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			// These three JValues are in signature order: context, asset manager, asset.
			JValue* __args = stackalloc JValue[3];
			__args[0] = new JValue(p0);
			__args[1] = new JValue(p1);
			__args[2] = new JValue(p2);
			// A C# subclass gets its Java object created from its own type and the signature
			// string, and the cached ID is skipped.
			if (base.GetType() != typeof(AssetView))
			{
				SetHandle(global::Android.Runtime.JNIEnv.StartCreateInstance(base.GetType(), "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/asset/Asset;)V", __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/asset/Asset;)V", __args);
				return;
			}
			if (id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_asset_Asset_ == IntPtr.Zero)
			{
				id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_asset_Asset_ = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/asset/Asset;)V");
			}
			// The local reference from StartCreateInstance is handed over to this object before
			// the Java constructor runs in FinishCreateInstance.
			SetHandle(global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_asset_Asset_, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_asset_Asset_, __args);
		}
	}

	/// <summary>
	/// Wraps the Java action button as a Button. It exposes the nested Type enum, the getType and
	/// getConfiguration calls that Java can also call back into, and a four-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register("com/facebook/notifications/internal/view/ActionButton", DoNotGenerateAcw = true)]
	public class ActionButton : global::Android.Widget.Button
	{
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_configuration_ActionConfiguration_Lcom_facebook_notifications_internal_view_ActionButton_Type_F;
		/// <summary>
		/// Holds the cached handler for getConfiguration callbacks from Java.
		/// </summary>
		private static global::System.Delegate cb_getConfiguration;
		private static IntPtr id_getConfiguration;
		/// <summary>
		/// Holds the cached handler for getType callbacks from Java.
		/// </summary>
		private static global::System.Delegate cb_getType;
		private static IntPtr id_getType;

		internal static IntPtr class_ref
		{
			get
			{
				return global::Android.Runtime.JNIEnv.FindClass("com/facebook/notifications/internal/view/ActionButton", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass
		{
			get
			{
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(ActionButton);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java button.
		/// </summary>
		protected ActionButton(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Wraps the Java enum. Each constant is read from a static field of the enum class rather
		/// than built in C#.
		/// </summary>
		[global::Android.Runtime.Register("com/facebook/notifications/internal/view/ActionButton$Type", DoNotGenerateAcw = true)]
		public sealed class Type : global::Java.Lang.Enum
		{
			/// <summary>
			/// These field IDs are resolved one constant at a time, on the first access to that
			/// constant's property.
			/// </summary>
			private static IntPtr Dismiss_jfieldId;
			private static IntPtr Primary_jfieldId;
			private static IntPtr Secondary_jfieldId;
			internal static IntPtr java_class_handle;
			private static IntPtr id_valueOf_Ljava_lang_String_;
			private static IntPtr id_values;

			[global::Android.Runtime.Register("Dismiss")]
			public static Type Dismiss
			{
				get
				{
					// The field ID is looked up once. Each read then fetches the static field
					// again and wraps the returned local reference with TransferLocalRef.
					if (Dismiss_jfieldId == IntPtr.Zero)
					{
						Dismiss_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "Dismiss", "Lcom/facebook/notifications/internal/view/ActionButton$Type;");
					}
					return global::Java.Lang.Object.GetObject<Type>(global::Android.Runtime.JNIEnv.GetStaticObjectField(class_ref, Dismiss_jfieldId), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register("Primary")]
			public static Type Primary
			{
				get
				{
					if (Primary_jfieldId == IntPtr.Zero)
					{
						Primary_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "Primary", "Lcom/facebook/notifications/internal/view/ActionButton$Type;");
					}
					return global::Java.Lang.Object.GetObject<Type>(global::Android.Runtime.JNIEnv.GetStaticObjectField(class_ref, Primary_jfieldId), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register("Secondary")]
			public static Type Secondary
			{
				get
				{
					if (Secondary_jfieldId == IntPtr.Zero)
					{
						Secondary_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID(class_ref, "Secondary", "Lcom/facebook/notifications/internal/view/ActionButton$Type;");
					}
					return global::Java.Lang.Object.GetObject<Type>(global::Android.Runtime.JNIEnv.GetStaticObjectField(class_ref, Secondary_jfieldId), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Inside Type, this class_ref hides the outer ActionButton.class_ref, so the
			/// constants, valueOf and values are all resolved against the enum class.
			/// </summary>
			internal static IntPtr class_ref
			{
				get
				{
					return global::Android.Runtime.JNIEnv.FindClass("com/facebook/notifications/internal/view/ActionButton$Type", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass
			{
				get
				{
					return class_ref;
				}
			}

			protected override global::System.Type ThresholdType
			{
				get
				{
					return typeof(Type);
				}
			}

			/// <summary>
			/// This constructor is internal, so C# code outside this assembly gets instances only
			/// through the constants, ValueOf or Values.
			/// </summary>
			internal Type(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// The C# string becomes a Java string local reference, which is deleted in finally
			/// even if the call throws. Java enum valueOf matches names exactly, so
			/// ValueOf("Primary") gives the same constant as the Primary property, while "primary"
			/// does not match and the Java call fails.
			/// </summary>
			[global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/facebook/notifications/internal/view/ActionButton$Type;", "")]
			public static unsafe Type ValueOf(string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				{
					id_valueOf_Ljava_lang_String_ = global::Android.Runtime.JNIEnv.GetStaticMethodID(class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/notifications/internal/view/ActionButton$Type;");
				}
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
				try
				{
					JValue* __args = stackalloc JValue[1];
					__args[0] = new JValue(native_p0);
					return global::Java.Lang.Object.GetObject<Type>(global::Android.Runtime.JNIEnv.CallStaticObjectMethod(class_ref, id_valueOf_Ljava_lang_String_, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
				}
			}

			/// <summary>
			/// Calls the static values() method and copies the returned Java array into a C# Type
			/// array. GetArray takes ownership of the array's local reference.
			/// </summary>
			[global::Android.Runtime.Register("values", "()[Lcom/facebook/notifications/internal/view/ActionButton$Type;", "")]
			public static Type[] Values()
			{
				if (id_values == IntPtr.Zero)
				{
					id_values = global::Android.Runtime.JNIEnv.GetStaticMethodID(class_ref, "values", "()[Lcom/facebook/notifications/internal/view/ActionButton$Type;");
				}
				return (Type[])global::Android.Runtime.JNIEnv.GetArray(global::Android.Runtime.JNIEnv.CallStaticObjectMethod(class_ref, id_values), global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(Type));
			}
		}

		/// <summary>
		/// This handler is named by getType's Register attribute. It wraps n_GetType once and
		/// reuses it.
		/// </summary>
		private static global::System.Delegate GetGetTypeHandler()
		{
			if (cb_getType == null)
			{
				cb_getType = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<IntPtr, IntPtr, IntPtr>(n_GetType));
			}
			return cb_getType;
		}

		/// <summary>
		/// Java calls this method. Because __this is typed as ActionButton, __this.GetType() binds
		/// to the enum-returning GetType below, not to System.Object.GetType, and ToLocalJniHandle
		/// hands the result back to Java as a local reference.
		/// </summary>
		private static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
		{
			ActionButton __this = global::Java.Lang.Object.GetObject<ActionButton>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.GetType());
		}

		/// <summary>
		/// The new modifier hides object.GetType, so code holding an ActionButton reference gets
		/// the button's enum type. Code inside this class uses base.GetType() wherever it needs the
		/// CLR runtime type.
		/// </summary>
		[global::Android.Runtime.Register("getType", "()Lcom/facebook/notifications/internal/view/ActionButton$Type;", "GetGetTypeHandler")]
		public new virtual Type GetType()
		{
			if (id_getType == IntPtr.Zero)
			{
				id_getType = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "getType", "()Lcom/facebook/notifications/internal/view/ActionButton$Type;");
			}
			// As in ActionsView.OnClick, an exact ActionButton makes a virtual call, while a C#
			// subclass makes a nonvirtual call to Java's own getType. In the subclass case,
			// base.GetType() differs from ActionButton.
			if (base.GetType() == ThresholdType)
			{
				return global::Java.Lang.Object.GetObject<Type>(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getType), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			return global::Java.Lang.Object.GetObject<Type>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getType", "()Lcom/facebook/notifications/internal/view/ActionButton$Type;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This handler is named by the getter's Register attribute. It wraps n_GetConfiguration
		/// once.
		/// </summary>
		private static global::System.Delegate GetGetConfigurationHandler()
		{
			if (cb_getConfiguration == null)
			{
				cb_getConfiguration = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<IntPtr, IntPtr, IntPtr>(n_GetConfiguration));
			}
			return cb_getConfiguration;
		}

		/// <summary>
		/// Java calls this method. It reads the virtual C# Configuration property, so an override's
		/// value is returned to Java as a new local reference.
		/// </summary>
		private static IntPtr n_GetConfiguration(IntPtr jnienv, IntPtr native__this)
		{
			ActionButton __this = global::Java.Lang.Object.GetObject<ActionButton>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Configuration);
		}

		/// <summary>
		/// The getter follows the same virtual or nonvirtual rule as GetType, and the returned
		/// local reference is owned by the wrapper.
		/// </summary>
		public virtual global::Com.Facebook.Notifications.Internal.Configuration.ActionConfiguration Configuration
		{
			[global::Android.Runtime.Register("getConfiguration", "()Lcom/facebook/notifications/internal/configuration/ActionConfiguration;", "GetGetConfigurationHandler")]
			get
			{
				if (id_getConfiguration == IntPtr.Zero)
				{
					id_getConfiguration = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "getConfiguration", "()Lcom/facebook/notifications/internal/configuration/ActionConfiguration;");
				}
				if (base.GetType() == ThresholdType)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.ActionConfiguration>(global::Android.Runtime.JNIEnv.CallObjectMethod(Handle, id_getConfiguration), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.ActionConfiguration>(global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, global::Android.Runtime.JNIEnv.GetMethodID(ThresholdClass, "getConfiguration", "()Lcom/facebook/notifications/internal/configuration/ActionConfiguration;")), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The float p3 is passed as a JValue float, which matches the trailing F in the signature.
		/// The arguments keep signature order: context, action configuration, button type, float.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Lcom/facebook/notifications/internal/configuration/ActionConfiguration;Lcom/facebook/notifications/internal/view/ActionButton$Type;F)V", "")]
		public unsafe ActionButton(global::Android.Content.Context p0, global::Com.Facebook.Notifications.Internal.Configuration.ActionConfiguration p1, Type p2, float p3)
			: base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java button is already attached, so no new one is created.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			JValue* __args = stackalloc JValue[4];
			__args[0] = new JValue(p0);
			__args[1] = new JValue(p1);
			__args[2] = new JValue(p2);
			__args[3] = new JValue(p3);
			// For a C# subclass, the Java object is created from the subclass type and the
			// signature string. The cached constructor ID is filled and used only on the direct
			// ActionButton path below.
			if (base.GetType() != typeof(ActionButton))
			{
				SetHandle(global::Android.Runtime.JNIEnv.StartCreateInstance(base.GetType(), "(Landroid/content/Context;Lcom/facebook/notifications/internal/configuration/ActionConfiguration;Lcom/facebook/notifications/internal/view/ActionButton$Type;F)V", __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Lcom/facebook/notifications/internal/configuration/ActionConfiguration;Lcom/facebook/notifications/internal/view/ActionButton$Type;F)V", __args);
				return;
			}
			if (id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_configuration_ActionConfiguration_Lcom_facebook_notifications_internal_view_ActionButton_Type_F == IntPtr.Zero)
			{
				id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_configuration_ActionConfiguration_Lcom_facebook_notifications_internal_view_ActionButton_Type_F = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Lcom/facebook/notifications/internal/configuration/ActionConfiguration;Lcom/facebook/notifications/internal/view/ActionButton$Type;F)V");
			}
			// The handle is set from the transferred local reference before FinishCreateInstance
			// runs the Java constructor.
			SetHandle(global::Android.Runtime.JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_configuration_ActionConfiguration_Lcom_facebook_notifications_internal_view_ActionButton_Type_F, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_facebook_notifications_internal_configuration_ActionConfiguration_Lcom_facebook_notifications_internal_view_ActionButton_Type_F, __args);
		}
	}
}
