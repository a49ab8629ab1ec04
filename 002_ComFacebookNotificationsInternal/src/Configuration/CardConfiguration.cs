/*
 * Exposes a Java card-configuration class and its nested size enum to managed code over JNI. Each
 * member looks up its JNI field or method ID once, caches it in a static IntPtr, and then calls
 * into Java on the wrapper's Handle. The virtual members also have a connector method that builds,
 * once, a delegate to an n_ callback, so that Java can call back into a managed override. Calls
 * are routed either virtually or non-virtually by comparing the runtime type with ThresholdType,
 * so a managed subclass can call base without looping back into itself. The nested CardSize reads
 * the Java enum's constants and static helpers.
 */
using System;
using Android.Runtime;

namespace Com.Facebook.Notifications.Internal.Configuration {

	/// <summary>
	/// The Java class already exists, so DoNotGenerateAcw stops a second Java peer class from being
	/// emitted for this type.
	/// </summary>
	[Register ("com/facebook/notifications/internal/configuration/CardConfiguration", DoNotGenerateAcw = true)]
	public class CardConfiguration : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Holds the JNI field ID of the static CREATOR field; it stays IntPtr.Zero until the first
		/// read of Creator looks it up.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		/// <summary>
		/// Reads the Java static field again on every access, and only the field ID is cached;
		/// TransferLocalRef hands the local reference from GetStaticObjectField to the returned
		/// wrapper, which then owns and releases it.
		/// </summary>
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr value = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (value, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled in through the ref argument by JNIEnv.FindClass on the first use of class_ref;
		/// later reads reuse the handle instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method and field ID lookup in this class resolves against this class reference, so
		/// it must point at the Java class that declares those members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/facebook/notifications/internal/configuration/CardConfiguration", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType: when the runtime type differs from ThresholdType, members
		/// call the Java implementation on this class non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CardConfiguration); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer tells the base
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CardConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lorg_json_JSONObject_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_content_ContentManager_;

		/// <summary>
		/// Starts with no handle (IntPtr.Zero, DoNotTransfer) and creates the Java object itself,
		/// unless a handle was already attached while the base constructor ran.
		/// </summary>
		[Register (".ctor", "(Lorg/json/JSONObject;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/content/ContentManager;)V", "")]
		public unsafe CardConfiguration (global::Org.Json.JSONObject p0, global::Com.Facebook.Notifications.Internal.Asset.AssetManager p1, global::Com.Facebook.Notifications.Internal.Content.ContentManager p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, for example when the object is
			// being created from Java, so creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// The three arguments are packed as JValues on the stack; the array only lives for
			// this call, which is enough because both create calls run before the constructor
			// returns.
			JValue* args = stackalloc JValue [3];
			args [0] = new JValue (p0);
			args [1] = new JValue (p1);
			args [2] = new JValue (p2);
			// For a managed subclass the Java object must be an instance of the subclass's own
			// Java peer, so creation goes by the runtime type and the signature rather than by
			// this class's cached constructor ID.
			if (GetType () != typeof (CardConfiguration)) {
				// Creation is split in two: StartCreateInstance allocates the object and SetHandle
				// binds it to this wrapper before FinishCreateInstance runs the Java constructor.
				// Any callback from that constructor into an overridden member can then find this
				// managed instance.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONObject;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/content/ContentManager;)V", args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONObject;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/content/ContentManager;)V", args);
				return;
			}

			// The constructor method ID is cached only for this exact type; the subclass path
			// above never reads or writes it.
			if (id_ctor_Lorg_json_JSONObject_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_content_ContentManager_ == IntPtr.Zero)
				id_ctor_Lorg_json_JSONObject_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_content_ContentManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONObject;Lcom/facebook/notifications/internal/asset/AssetManager;Lcom/facebook/notifications/internal/content/ContentManager;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONObject_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_content_ContentManager_, args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONObject_Lcom_facebook_notifications_internal_asset_AssetManager_Lcom_facebook_notifications_internal_content_ContentManager_, args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it is built at most once per process,
		/// the first time the runtime asks for the connector.
		/// </summary>
		static Delegate cb_getActionsConfiguration;
		/// <summary>
		/// Named in the Register attribute on ActionsConfiguration; the runtime calls it to get the
		/// delegate it binds to the native Java method when a managed subclass overrides the
		/// property.
		/// </summary>
		static Delegate GetGetActionsConfigurationHandler ()
		{
			if (cb_getActionsConfiguration == null)
				cb_getActionsConfiguration = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetActionsConfiguration));
			return cb_getActionsConfiguration;
		}

		/// <summary>
		/// Java calls this with its own reference to the object, so GetObject uses DoNotTransfer
		/// and leaves that reference with the caller. The result goes back as a fresh local
		/// reference that Java then owns.
		/// </summary>
		static IntPtr n_GetActionsConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ActionsConfiguration);
		}

		static IntPtr id_getActionsConfiguration;
		/// <summary>
		/// Returns the Java object wrapped as a managed ActionsConfiguration; the returned local
		/// reference is handed to the wrapper by TransferLocalRef.
		/// </summary>
		public virtual global::Com.Facebook.Notifications.Internal.Configuration.ActionsConfiguration ActionsConfiguration {
			[Register ("getActionsConfiguration", "()Lcom/facebook/notifications/internal/configuration/ActionsConfiguration;", "GetGetActionsConfigurationHandler")]
			get {
				if (id_getActionsConfiguration == IntPtr.Zero)
					id_getActionsConfiguration = JNIEnv.GetMethodID (class_ref, "getActionsConfiguration", "()Lcom/facebook/notifications/internal/configuration/ActionsConfiguration;");
				// Example: a subclass MyCard overrides this property and calls
				// base.ActionsConfiguration. GetType() is MyCard, not CardConfiguration, so the
				// non-virtual branch runs the Java class's own getter. A virtual call would reach
				// the subclass peer's Java override, come back through n_GetActionsConfiguration
				// into MyCard, and recurse without end. The non-virtual branch looks up its method
				// ID on each call rather than using the cache.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.ActionsConfiguration> (JNIEnv.CallObjectMethod (Handle, id_getActionsConfiguration), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.ActionsConfiguration> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActionsConfiguration", "()Lcom/facebook/notifications/internal/configuration/ActionsConfiguration;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector state for the int-valued getter; the same build-once pattern as the other
		/// callbacks.
		/// </summary>
		static Delegate cb_getBackdropColor;
		static Delegate GetGetBackdropColorHandler ()
		{
			if (cb_getBackdropColor == null)
				cb_getBackdropColor = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetBackdropColor));
			return cb_getBackdropColor;
		}

		/// <summary>
		/// A primitive int needs no reference handling, so the managed property value is returned
		/// to Java unchanged.
		/// </summary>
		static int n_GetBackdropColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackdropColor;
		}

		static IntPtr id_getBackdropColor;
		/// <summary>
		/// The JNI signature "()I" makes this an int-returning call, read with CallIntMethod or
		/// CallNonvirtualIntMethod depending on the runtime type.
		/// </summary>
		public virtual int BackdropColor {
			[Register ("getBackdropColor", "()I", "GetGetBackdropColorHandler")]
			get {
				if (id_getBackdropColor == IntPtr.Zero)
					id_getBackdropColor = JNIEnv.GetMethodID (class_ref, "getBackdropColor", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getBackdropColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBackdropColor", "()I"));
			}
		}

		/// <summary>
		/// Connector state for the body-configuration callback, built on first request.
		/// </summary>
		static Delegate cb_getBodyConfiguration;
		static Delegate GetGetBodyConfigurationHandler ()
		{
			if (cb_getBodyConfiguration == null)
				cb_getBodyConfiguration = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetBodyConfiguration));
			return cb_getBodyConfiguration;
		}

		/// <summary>
		/// Returns a new local reference for Java to own, made from the managed property result;
		/// the incoming this-reference stays with the caller.
		/// </summary>
		static IntPtr n_GetBodyConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BodyConfiguration);
		}

		static IntPtr id_getBodyConfiguration;
		/// <summary>
		/// Same dispatch rule as ActionsConfiguration: virtual for an exact CardConfiguration,
		/// non-virtual against ThresholdClass for subclasses.
		/// </summary>
		public virtual global::Com.Facebook.Notifications.Internal.Configuration.BodyConfiguration BodyConfiguration {
			[Register ("getBodyConfiguration", "()Lcom/facebook/notifications/internal/configuration/BodyConfiguration;", "GetGetBodyConfigurationHandler")]
			get {
				if (id_getBodyConfiguration == IntPtr.Zero)
					id_getBodyConfiguration = JNIEnv.GetMethodID (class_ref, "getBodyConfiguration", "()Lcom/facebook/notifications/internal/configuration/BodyConfiguration;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.BodyConfiguration> (JNIEnv.CallObjectMethod (Handle, id_getBodyConfiguration), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.BodyConfiguration> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBodyConfiguration", "()Lcom/facebook/notifications/internal/configuration/BodyConfiguration;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector state for the float-valued inset callback.
		/// </summary>
		static Delegate cb_getContentInset;
		static Delegate GetGetContentInsetHandler ()
		{
			if (cb_getContentInset == null)
				cb_getContentInset = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, float> (n_GetContentInset));
			return cb_getContentInset;
		}

		/// <summary>
		/// Float values pass straight through JNI with no reference ownership to manage.
		/// </summary>
		static float n_GetContentInset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentInset;
		}

		static IntPtr id_getContentInset;
		/// <summary>
		/// The JNI signature "()F" selects the float call variants; the value is returned as Java
		/// computes it, with no conversion here.
		/// </summary>
		public virtual float ContentInset {
			[Register ("getContentInset", "()F", "GetGetContentInsetHandler")]
			get {
				if (id_getContentInset == IntPtr.Zero)
					id_getContentInset = JNIEnv.GetMethodID (class_ref, "getContentInset", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getContentInset);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentInset", "()F"));
			}
		}

		/// <summary>
		/// Connector state for the corner-radius callback.
		/// </summary>
		static Delegate cb_getCornerRadius;
		static Delegate GetGetCornerRadiusHandler ()
		{
			if (cb_getCornerRadius == null)
				cb_getCornerRadius = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, float> (n_GetCornerRadius));
			return cb_getCornerRadius;
		}

		/// <summary>
		/// Forwards a Java call to the managed CornerRadius, which may be a subclass override.
		/// </summary>
		static float n_GetCornerRadius (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CornerRadius;
		}

		static IntPtr id_getCornerRadius;
		/// <summary>
		/// Float getter read with the same threshold dispatch as ContentInset.
		/// </summary>
		public virtual float CornerRadius {
			[Register ("getCornerRadius", "()F", "GetGetCornerRadiusHandler")]
			get {
				if (id_getCornerRadius == IntPtr.Zero)
					id_getCornerRadius = JNIEnv.GetMethodID (class_ref, "getCornerRadius", "()F");
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getCornerRadius);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCornerRadius", "()F"));
			}
		}

		/// <summary>
		/// Connector state for the hero-configuration callback.
		/// </summary>
		static Delegate cb_getHeroConfiguration;
		static Delegate GetGetHeroConfigurationHandler ()
		{
			if (cb_getHeroConfiguration == null)
				cb_getHeroConfiguration = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetHeroConfiguration));
			return cb_getHeroConfiguration;
		}

		/// <summary>
		/// Converts the managed result back to a local JNI reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetHeroConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HeroConfiguration);
		}

		static IntPtr id_getHeroConfiguration;
		/// <summary>
		/// Wraps the returned Java object and takes over its local reference through
		/// TransferLocalRef.
		/// </summary>
		public virtual global::Com.Facebook.Notifications.Internal.Configuration.HeroConfiguration HeroConfiguration {
			[Register ("getHeroConfiguration", "()Lcom/facebook/notifications/internal/configuration/HeroConfiguration;", "GetGetHeroConfigurationHandler")]
			get {
				if (id_getHeroConfiguration == IntPtr.Zero)
					id_getHeroConfiguration = JNIEnv.GetMethodID (class_ref, "getHeroConfiguration", "()Lcom/facebook/notifications/internal/configuration/HeroConfiguration;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.HeroConfiguration> (JNIEnv.CallObjectMethod (Handle, id_getHeroConfiguration), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Notifications.Internal.Configuration.HeroConfiguration> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeroConfiguration", "()Lcom/facebook/notifications/internal/configuration/HeroConfiguration;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector state for describeContents from the IParcelable contract.
		/// </summary>
		static Delegate cb_describeContents;
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_DescribeContents));
			return cb_describeContents;
		}

		/// <summary>
		/// Lets Java's parceling code reach a managed override of DescribeContents.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		static IntPtr id_describeContents;
		/// <summary>
		/// Part of the IParcelable contract; the int comes from the Java implementation unless a
		/// subclass overrides this method.
		/// </summary>
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_describeContents);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
		}

		/// <summary>
		/// Connector state for the card-size callback.
		/// </summary>
		static Delegate cb_getCardSize;
		static Delegate GetGetCardSizeHandler ()
		{
			if (cb_getCardSize == null)
				cb_getCardSize = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetCardSize));
			return cb_getCardSize;
		}

		/// <summary>
		/// The CardSize wrapper returned by the managed method becomes a new local reference for
		/// Java.
		/// </summary>
		static IntPtr n_GetCardSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCardSize ());
		}

		static IntPtr id_getCardSize;
		/// <summary>
		/// Returns the Java enum constant as a CardSize wrapper; which constant is returned is
		/// decided by the Java implementation.
		/// </summary>
		[Register ("getCardSize", "()Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;", "GetGetCardSizeHandler")]
		public virtual CardConfiguration.CardSize GetCardSize ()
		{
			if (id_getCardSize == IntPtr.Zero)
				id_getCardSize = JNIEnv.GetMethodID (class_ref, "getCardSize", "()Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (JNIEnv.CallObjectMethod (Handle, id_getCardSize), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardSize", "()Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Connector state for the void validate callback, wrapped as an Action because nothing is
		/// returned.
		/// </summary>
		static Delegate cb_validate;
		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Validate));
			return cb_validate;
		}

		/// <summary>
		/// Forwards Java's validate call to the managed Validate, which may be a subclass override.
		/// </summary>
		static void n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Validate ();
		}

		static IntPtr id_validate;
		/// <summary>
		/// Returns nothing; any result of validation is left to the Java implementation and
		/// whatever it does.
		/// </summary>
		[Register ("validate", "()V", "GetValidateHandler")]
		public virtual void Validate ()
		{
			if (id_validate == IntPtr.Zero)
				id_validate = JNIEnv.GetMethodID (class_ref, "validate", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_validate);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "()V"));
		}

		/// <summary>
		/// Connector state for the writeToParcel callback, whose delegate takes the parcel
		/// reference and the int flags.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, int> (n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java passes the flags as a plain int, so the callback casts them back to
		/// ParcelableWriteFlags. The parcel reference is wrapped without taking ownership, because
		/// it belongs to the Java caller.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<CardConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			var flags = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (parcel, flags);
		}

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		/// <summary>
		/// The flags enum is cast to int for the JNI argument, the reverse of the conversion in the
		/// callback above.
		/// </summary>
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (p0);
			args [1] = new JValue ((int) p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_writeToParcel_Landroid_os_Parcel_I, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), args);
		}

		/// <summary>
		/// Sealed, so no managed subclass can exist, and its members call Java directly without the
		/// ThresholdType check the outer class needs.
		/// </summary>
		[Register ("com/facebook/notifications/internal/configuration/CardConfiguration$CardSize", DoNotGenerateAcw = true)]
		public sealed class CardSize : global::Java.Lang.Enum, global::Android.OS.IParcelable {

			/// <summary>
			/// Shadows the outer CREATOR_jfieldId; inside this class, class_ref and this field
			/// refer to the nested enum class.
			/// </summary>
			static IntPtr CREATOR_jfieldId;

			[Register ("CREATOR")]
			public static global::Android.OS.IParcelableCreator Creator {
				get {
					if (CREATOR_jfieldId == IntPtr.Zero)
						CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
					IntPtr value = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (value, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each constant keeps its own cached field ID, while the getter reads the static field
			/// again and wraps the result on every access.
			/// </summary>
			static IntPtr Invalid_jfieldId;

			[Register ("Invalid")]
			public static CardConfiguration.CardSize Invalid {
				get {
					// Looks the field up on the nested class_ref, which names the enum's own Java
					// class rather than the outer class.
					if (Invalid_jfieldId == IntPtr.Zero)
						Invalid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Invalid", "Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
					IntPtr value = JNIEnv.GetStaticObjectField (class_ref, Invalid_jfieldId);
					return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (value, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Large_jfieldId;

			[Register ("Large")]
			public static CardConfiguration.CardSize Large {
				get {
					if (Large_jfieldId == IntPtr.Zero)
						Large_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Large", "Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
					IntPtr value = JNIEnv.GetStaticObjectField (class_ref, Large_jfieldId);
					return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (value, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Medium_jfieldId;

			[Register ("Medium")]
			public static CardConfiguration.CardSize Medium {
				get {
					if (Medium_jfieldId == IntPtr.Zero)
						Medium_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Medium", "Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
					IntPtr value = JNIEnv.GetStaticObjectField (class_ref, Medium_jfieldId);
					return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (value, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr Small_jfieldId;

			[Register ("Small")]
			public static CardConfiguration.CardSize Small {
				get {
					if (Small_jfieldId == IntPtr.Zero)
						Small_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Small", "Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
					IntPtr value = JNIEnv.GetStaticObjectField (class_ref, Small_jfieldId);
					return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (value, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Separate handle cache for the nested Java class, independent of the outer class's
			/// java_class_handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/facebook/notifications/internal/configuration/CardConfiguration$CardSize", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CardConfiguration.CardSize); }
			}

			/// <summary>
			/// Internal, because instances only wrap enum constants that already exist in Java;
			/// managed code cannot create new ones.
			/// </summary>
			internal CardSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_describeContents;
			[Register ("describeContents", "()I", "")]
			public int DescribeContents ()
			{
				if (id_describeContents == IntPtr.Zero)
					id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
				// A plain virtual JNI call is enough here, since the sealed type has no managed
				// overrides to avoid.
				return JNIEnv.CallIntMethod (Handle, id_describeContents);
			}

			static IntPtr id_parse_Ljava_lang_String_;
			[Register ("parse", "(Ljava/lang/String;)Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;", "")]
			public static unsafe CardConfiguration.CardSize Parse (string p0)
			{
				// Static method IDs use GetStaticMethodID and are invoked on the class reference
				// rather than on an instance handle.
				if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
					id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
				// The managed string is copied into a Java string whose local reference must be
				// freed explicitly.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* args = stackalloc JValue [1];
					args [0] = new JValue (native_p0);
					return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (JNIEnv.CallStaticObjectMethod (class_ref, id_parse_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when the Java call throws, so the temporary string reference is
					// released on every path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;", "")]
			public static unsafe CardConfiguration.CardSize ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
				// Same string-handling pattern as Parse; Java's enum valueOf matches the constant
				// name exactly and rejects unknown names with an IllegalArgumentException.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The single Java string is passed as a JValue and lives on the stack only for
					// this call.
					JValue* args = stackalloc JValue [1];
					args [0] = new JValue (native_p0);
					return global::Java.Lang.Object.GetObject<CardConfiguration.CardSize> (JNIEnv.CallStaticObjectMethod (class_ref, id_valueOf_Ljava_lang_String_, args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			[Register ("values", "()[Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;", "")]
			public static CardConfiguration.CardSize[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/facebook/notifications/internal/configuration/CardConfiguration$CardSize;");
				// GetArray copies the Java array into a new managed array of CardSize wrappers, in
				// the order Java's values() returns, which is declaration order. It takes over the
				// array's local reference through TransferLocalRef.
				return (CardConfiguration.CardSize[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (CardConfiguration.CardSize));
			}

			static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (global::Android.OS.Parcel p0, [GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
			{
				if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
					id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
				// Same argument packing as the outer WriteToParcel, with the flags widened to int
				// for JNI.
				JValue* args = stackalloc JValue [2];
				args [0] = new JValue (p0);
				args [1] = new JValue ((int) p1);
				JNIEnv.CallVoidMethod (Handle, id_writeToParcel_Landroid_os_Parcel_I, args);
			}
		}
	}
}
