/*
 * Binds the Java class com/ralbevex/fetch2/DefaultFetchNotificationManager to a managed peer, so
 * C# code can call its notification methods and C# subclasses can override them. Each Java method
 * has two matching parts. A public virtual member packs its arguments into JNI values and calls
 * the Java method through the shared _members table. A static n_ callback, reached through a
 * cached delegate named in the Register attribute, lets Java run the managed override. Both
 * directions convert between Java handles and managed wrappers, and the managed direction keeps
 * argument wrappers alive until the JNI call returns. The class is abstract with one abstract
 * member, GetFetchInstanceForNamespace, and a nested peer, WhenMappings, wraps the Java nested
 * class of that name.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/DefaultFetchNotificationManager", DoNotGenerateAcw=true)]
	public abstract class DefaultFetchNotificationManager : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetchNotificationManager {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getFetchInstanceForNamespace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFetchInstanceForNamespace", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchInstanceForNamespace_Ljava_lang_String_Handler")]
		public abstract global::Com.Ralbevex.Fetch2.IFetch? GetFetchInstanceForNamespace (global::System.String @namespace);

		/// <summary>
		/// JNI handle of this Java class, read from the shared _members table. The `new` modifier
		/// hides the inherited class_ref, so code in this class resolves to this Java type rather
		/// than to the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle belongs to _members and lives as long as that static table, so
				// callers must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own member table, so method IDs are looked up against
		/// DefaultFetchNotificationManager and not against Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every instance returns the same static table; nothing per object is stored here.
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that this peer reports to the runtime as its binding class. It is the
		/// same handle as class_ref, because both are read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reading it does not create a reference; it only returns the one already held by
			// _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, which is DefaultFetchNotificationManager itself,
		/// even when the instance is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Paired with ThresholdClass, so the Java class and the managed type always come from
			// the same table.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer states who owns javaReference
		/// afterwards: with TransferLocalRef the passed local reference is released once the peer
		/// holds its own, and with DoNotTransfer the caller keeps it.
		/// </summary>
		protected DefaultFetchNotificationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/constructor[@name='DefaultFetchNotificationManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DefaultFetchNotificationManager (global::Android.Content.Context? context)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle at this point means this object is already bound to a Java
			// instance, for example when the construction started on the Java side. Returning
			// early keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally only ensures the Context wrapper stays reachable; exceptions from
			// creation still propagate to the caller.
			try {
				// One stack slot for the single Context argument; the memory lasts only for this
				// constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the wrapper's existing handle is passed and no new reference is made.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Starts creating the Java object through the (Context) constructor signature. It
				// passes GetType(), which for this abstract class is always a concrete subclass
				// type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Binds this managed object to the new Java object between the two creation steps.
				// TransferLocalRef lets the peer release the local reference from the start step
				// once it holds its own.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs after SetHandle with the same signature and arguments, so when construction
				// completes the Java object and this managed object are already paired.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed Context wrapper reachable until the JNI calls above finish, so
				// its handle is not released while Java may still read it. This also runs when
				// creation throws.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getBroadcastReceiver callback. It stays null
		/// until GetGetBroadcastReceiverHandler first runs.
		/// </summary>
		static Delegate? cb_getBroadcastReceiver;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on BroadcastReceiver. The runtime looks it up
		/// by that string when it links a managed subclass's native methods, so renaming it breaks
		/// the link.
		/// </summary>
		static Delegate GetGetBroadcastReceiverHandler ()
		{
			// Builds the delegate around n_GetBroadcastReceiver on the first call only; later
			// calls return the same cached instance.
			if (cb_getBroadcastReceiver == null)
				cb_getBroadcastReceiver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBroadcastReceiver);
			// Returns the cached delegate, so repeated registrations share one wrapper.
			return cb_getBroadcastReceiver;
		}

		/// <summary>
		/// Runs when Java calls getBroadcastReceiver on an object backed by a managed subclass. It
		/// finds the managed peer for native__this without taking ownership of that reference, then
		/// reads the virtual property so the override supplies the value.
		/// </summary>
		static IntPtr n_GetBroadcastReceiver (IntPtr jnienv, IntPtr native__this)
		{
			// The `!` asserts that a managed peer exists for native__this. ToLocalJniHandle hands
			// Java a new local reference to the receiver the property returns.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BroadcastReceiver);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java's getBroadcastReceiver. A managed subclass may override this property, and
		/// Java's calls then reach the override through n_GetBroadcastReceiver.
		/// </summary>
		public virtual unsafe global::Android.Content.BroadcastReceiver? BroadcastReceiver {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getBroadcastReceiver' and count(parameter)=0]"
			[Register ("getBroadcastReceiver", "()Landroid/content/BroadcastReceiver;", "GetGetBroadcastReceiverHandler")]
			get {
				// Lookup key of the form name.signature that _members uses to find the Java method
				// ID. It must match the Java method exactly or the lookup fails.
				const string __id = "getBroadcastReceiver.()Landroid/content/BroadcastReceiver;";
				try {
					// Passes a null argument pointer because getBroadcastReceiver takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the returned wrapper take over and release the call's
					// local reference; a Java null becomes a null result.
					return global::Java.Lang.Object.GetObject<global::Android.Content.BroadcastReceiver> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getNotificationManagerAction callback, created on first use by
		/// the handler below.
		/// </summary>
		static Delegate? cb_getNotificationManagerAction;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on NotificationManagerAction; it returns the
		/// same delegate on every call after the first.
		/// </summary>
		static Delegate GetGetNotificationManagerActionHandler ()
		{
			// Lazily wraps n_GetNotificationManagerAction, so the delegate is only built if Java
			// actually links this callback.
			if (cb_getNotificationManagerAction == null)
				cb_getNotificationManagerAction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationManagerAction);
			return cb_getNotificationManagerAction;
		}

		/// <summary>
		/// Java-side entry for getNotificationManagerAction on a managed subclass. It reads the
		/// managed property and turns the C# string into a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetNotificationManagerAction (IntPtr jnienv, IntPtr native__this)
		{
			// JNIEnv.NewString creates a fresh Java string from the override's result, and Java
			// receives it as a local reference.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NotificationManagerAction);
		}
#pragma warning restore 0169

		/// <summary>
		/// Action string read from Java's getNotificationManagerAction. Overriding this property in
		/// C# changes what Java callers get through n_GetNotificationManagerAction.
		/// </summary>
		public virtual unsafe string? NotificationManagerAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getNotificationManagerAction' and count(parameter)=0]"
			[Register ("getNotificationManagerAction", "()Ljava/lang/String;", "GetGetNotificationManagerActionHandler")]
			get {
				// Key joining the method name and its JNI signature; the ()Ljava/lang/String; part
				// must match the Java declaration.
				const string __id = "getNotificationManagerAction.()Ljava/lang/String;";
				try {
					// The object-returning invoke gives back a local reference to the Java string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a C# string and releases the local reference; a
					// Java null yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getNotificationTimeOutMillis callback, which returns a primitive
		/// long.
		/// </summary>
		static Delegate? cb_getNotificationTimeOutMillis;
#pragma warning disable 0169
		/// <summary>
		/// Connector for NotificationTimeOutMillis; it builds the delegate once from
		/// n_GetNotificationTimeOutMillis and reuses it.
		/// </summary>
		static Delegate GetGetNotificationTimeOutMillisHandler ()
		{
			if (cb_getNotificationTimeOutMillis == null)
				cb_getNotificationTimeOutMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNotificationTimeOutMillis);
			return cb_getNotificationTimeOutMillis;
		}

		/// <summary>
		/// Returns the managed value straight to Java. C# long and Java long are both 64-bit
		/// signed, so there is no conversion and no reference to manage.
		/// </summary>
		static long n_GetNotificationTimeOutMillis (IntPtr jnienv, IntPtr native__this)
		{
			// Unlike the object getters, there is no ToLocalJniHandle or NewString here, because
			// the result is a value, not a handle.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.NotificationTimeOutMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Value returned by Java's getNotificationTimeOutMillis. It is a plain 64-bit number, so a
		/// subclass override can return any long without handle handling.
		/// </summary>
		public virtual unsafe long NotificationTimeOutMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getNotificationTimeOutMillis' and count(parameter)=0]"
			[Register ("getNotificationTimeOutMillis", "()J", "GetGetNotificationTimeOutMillisHandler")]
			get {
				// Key for the method; its signature ()J declares a long return with no parameters.
				const string __id = "getNotificationTimeOutMillis.()J";
				try {
					// The primitive-returning invoke yields the Java long directly, so there is no
					// wrapper to create or release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the cancelNotification(int) callback.
		/// </summary>
		static Delegate? cb_cancelNotification_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CancelNotification; it is built once and
		/// then reused.
		/// </summary>
		static Delegate GetCancelNotification_IHandler ()
		{
			if (cb_cancelNotification_I == null)
				cb_cancelNotification_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CancelNotification_I);
			return cb_cancelNotification_I;
		}

		/// <summary>
		/// Java entry point for cancelNotification on a managed subclass. The int arrives by value
		/// and is passed unchanged to the virtual method.
		/// </summary>
		static void n_CancelNotification_I (IntPtr jnienv, IntPtr native__this, int notificationId)
		{
			// Calling the virtual method rather than Java lets a managed override handle the
			// cancel.
			global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CancelNotification (notificationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='cancelNotification' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("cancelNotification", "(I)V", "GetCancelNotification_IHandler")]
		public virtual unsafe void CancelNotification (int notificationId)
		{
			// Key for cancelNotification; the signature (I)V means one int argument and no result.
			const string __id = "cancelNotification.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The id is copied by value into the slot, so there is no reference cleanup or
				// KeepAlive in the finally block.
				__args [0] = new JniArgumentValue (notificationId);
				// The void invoke returns nothing; any Java exception surfaces here as a managed
				// exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the parameterless cancelOngoingNotifications callback.
		/// </summary>
		static Delegate? cb_cancelOngoingNotifications;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CancelOngoingNotifications; it creates the delegate only on its first
		/// call.
		/// </summary>
		static Delegate GetCancelOngoingNotificationsHandler ()
		{
			if (cb_cancelOngoingNotifications == null)
				cb_cancelOngoingNotifications = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelOngoingNotifications);
			return cb_cancelOngoingNotifications;
		}

		/// <summary>
		/// Java entry for cancelOngoingNotifications. With no arguments, the only conversion is
		/// finding the managed peer.
		/// </summary>
		static void n_CancelOngoingNotifications (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CancelOngoingNotifications ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='cancelOngoingNotifications' and count(parameter)=0]"
		[Register ("cancelOngoingNotifications", "()V", "GetCancelOngoingNotificationsHandler")]
		public virtual unsafe void CancelOngoingNotifications ()
		{
			// Key with signature ()V: no parameters and no result.
			const string __id = "cancelOngoingNotifications.()V";
			try {
				// Passes a null argument pointer because the Java method takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the createNotificationChannels(Context, NotificationManager)
		/// callback.
		/// </summary>
		static Delegate? cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CreateNotificationChannels; it is built
		/// once.
		/// </summary>
		static Delegate GetCreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_Handler ()
		{
			if (cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ == null)
				cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_);
			return cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_;
		}

		/// <summary>
		/// Java calls this with two object handles besides native__this, and each is wrapped before
		/// the managed override runs.
		/// </summary>
		static void n_CreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_notificationManager)
		{
			// Finds the managed peer of the Java object; DoNotTransfer leaves ownership of
			// native__this with the JNI caller.
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null context arrives here as null, so an override must accept a null Context.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Wraps the NotificationManager the same way, again without taking ownership of the
			// caller's reference.
			global::Android.App.NotificationManager? notificationManager = global::Java.Lang.Object.GetObject<global::Android.App.NotificationManager> (native_notificationManager, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override runs instead of the Java
			// implementation.
			__this.CreateNotificationChannels (context, notificationManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='createNotificationChannels' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.app.NotificationManager']]"
		[Register ("createNotificationChannels", "(Landroid/content/Context;Landroid/app/NotificationManager;)V", "GetCreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_Handler")]
		public virtual unsafe void CreateNotificationChannels (global::Android.Content.Context? context, global::Android.App.NotificationManager? notificationManager)
		{
			// Key whose signature lists Context then NotificationManager; the argument slots below
			// follow that order.
			const string __id = "createNotificationChannels.(Landroid/content/Context;Landroid/app/NotificationManager;)V";
			try {
				// Two stack slots in signature order: index 0 is the Context and index 1 is the
				// NotificationManager.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent as IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The same null-to-IntPtr.Zero rule applies to the NotificationManager.
				__args [1] = new JniArgumentValue ((notificationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationManager).Handle);
				// Void invoke with both arguments. Exceptions pass through, and the finally block
				// still runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Context wrapper alive until the call returns, so its handle stays
				// valid during the JNI call.
				global::System.GC.KeepAlive (context);
				// Same for the NotificationManager wrapper; both are needed because either could
				// otherwise be collected mid-call.
				global::System.GC.KeepAlive (notificationManager);
			}
		}

		/// <summary>
		/// Cached delegate for the getActionPendingIntent callback, which takes two objects and
		/// returns one.
		/// </summary>
		static Delegate? cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on GetActionPendingIntent; it is built once.
		/// </summary>
		static Delegate GetGetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler ()
		{
			if (cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ == null)
				cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_);
			return cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
		}

		/// <summary>
		/// Java entry for getActionPendingIntent. It wraps the notification and its action type,
		/// then returns the PendingIntent produced by the managed override.
		/// </summary>
		static IntPtr n_GetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadNotification, IntPtr native_actionType)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The notification handle is wrapped without taking ownership; a Java null becomes
			// null.
			global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
			// ActionType is the Java nested class written DownloadNotification$ActionType in the
			// signature, and appears here as a nested C# type.
			global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType? actionType = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType> (native_actionType, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the PendingIntent returned by
			// the override.
			return JNIEnv.ToLocalJniHandle (__this.GetActionPendingIntent (downloadNotification, actionType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getActionPendingIntent' and count(parameter)=2 and parameter[1][@type='com.ralbevex.fetch2.DownloadNotification'] and parameter[2][@type='com.ralbevex.fetch2.DownloadNotification.ActionType']]"
		[Register ("getActionPendingIntent", "(Lcom/ralbevex/fetch2/DownloadNotification;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;", "GetGetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler")]
		public virtual unsafe global::Android.App.PendingIntent? GetActionPendingIntent (global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification, global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType? actionType)
		{
			// Key for getActionPendingIntent. The `$` marks ActionType as nested inside
			// DownloadNotification, matching the Java class name.
			const string __id = "getActionPendingIntent.(Lcom/ralbevex/fetch2/DownloadNotification;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null notifications are sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((downloadNotification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
				// The action type is likewise sent as its handle, or IntPtr.Zero when null.
				__args [1] = new JniArgumentValue ((actionType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
				// The object-returning invoke yields a local reference to a PendingIntent, or a
				// null reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The PendingIntent wrapper takes over the local reference through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the notification wrapper reachable until Java has finished with its
				// handle.
				global::System.GC.KeepAlive (downloadNotification);
				// Keeps the action-type wrapper reachable for the same reason.
				global::System.GC.KeepAlive (actionType);
			}
		}

		/// <summary>
		/// Cached delegate for the getChannelId(int, Context) callback.
		/// </summary>
		static Delegate? cb_getChannelId_ILandroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetChannelId; it creates the delegate on first use.
		/// </summary>
		static Delegate GetGetChannelId_ILandroid_content_Context_Handler ()
		{
			if (cb_getChannelId_ILandroid_content_Context_ == null)
				cb_getChannelId_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetChannelId_ILandroid_content_Context_);
			return cb_getChannelId_ILandroid_content_Context_;
		}

		/// <summary>
		/// Java entry with mixed arguments: the int arrives by value, while the Context arrives as
		/// a handle that must be wrapped.
		/// </summary>
		static IntPtr n_GetChannelId_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int notificationId, IntPtr native_context)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Context without taking ownership; a Java null becomes null.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The override's string becomes a new Java string returned to the caller.
			return JNIEnv.NewString (__this.GetChannelId (notificationId, context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getChannelId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
		[Register ("getChannelId", "(ILandroid/content/Context;)Ljava/lang/String;", "GetGetChannelId_ILandroid_content_Context_Handler")]
		public virtual unsafe global::System.String? GetChannelId (int notificationId, global::Android.Content.Context? context)
		{
			// Key with signature (ILandroid/content/Context;): an int first, then a Context.
			const string __id = "getChannelId.(ILandroid/content/Context;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int goes in slot 0, matching the first parameter in the signature.
				__args [0] = new JniArgumentValue (notificationId);
				// The Context goes in slot 1, as its handle or IntPtr.Zero when null.
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string and releases its local reference; a null
				// return yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the Context needs KeepAlive, because the int was copied by value.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the getDownloadNotificationTitle callback.
		/// </summary>
		static Delegate? cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetDownloadNotificationTitle; it is built once from its n_ method.
		/// </summary>
		static Delegate GetGetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ == null)
				cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_);
			return cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java entry for getDownloadNotificationTitle. The Java parameter type is
		/// com/ralbevex/fetch2/Download, received on the managed side as the IDownload interface.
		/// </summary>
		static IntPtr n_GetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject<IDownload> supplies a managed object implementing the interface for the
			// Java download handle.
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			// The managed title becomes a new Java string for the caller.
			return JNIEnv.NewString (__this.GetDownloadNotificationTitle (download));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getDownloadNotificationTitle' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
		[Register ("getDownloadNotificationTitle", "(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;", "GetGetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe global::System.String? GetDownloadNotificationTitle (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			// Key naming the concrete Java class com/ralbevex/fetch2/Download, although the C#
			// parameter is the IDownload interface.
			const string __id = "getDownloadNotificationTitle.(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Because download is an interface, it is cast to Java.Lang.Object to reach
				// Handle, and ?. with ?? sends IntPtr.Zero for null. An IDownload implementation
				// that is not a Java.Lang.Object makes this cast throw InvalidCastException.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) download)?.Handle ?? IntPtr.Zero);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the title as a C# string, or null when Java returns null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the download wrapper alive until the JNI call has returned.
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cached delegate for the callback behind the abstract GetFetchInstanceForNamespace.
		/// </summary>
		static Delegate? cb_getFetchInstanceForNamespace_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the abstract declaration; it links Java's
		/// getFetchInstanceForNamespace to the subclass implementation.
		/// </summary>
		static Delegate GetGetFetchInstanceForNamespace_Ljava_lang_String_Handler ()
		{
			if (cb_getFetchInstanceForNamespace_Ljava_lang_String_ == null)
				cb_getFetchInstanceForNamespace_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFetchInstanceForNamespace_Ljava_lang_String_);
			return cb_getFetchInstanceForNamespace_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's only way into a C# implementation of getFetchInstanceForNamespace: the managed
		/// method is abstract, so there is no managed call into Java for it, only this callback.
		/// </summary>
		static IntPtr n_GetFetchInstanceForNamespace_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__namespace)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string argument into C#. DoNotTransfer leaves the caller's reference
			// in place, and the value is passed on as the @namespace parameter.
			string? p0 = JNIEnv.GetString (native__namespace, JniHandleOwnership.DoNotTransfer);
			// The IFetch returned by the subclass goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetFetchInstanceForNamespace (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getGroupActionPendingIntent callback, which takes an int, a list
		/// and an action type.
		/// </summary>
		static Delegate? cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetGroupActionPendingIntent; it is built once and reused.
		/// </summary>
		static Delegate GetGetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler ()
		{
			if (cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ == null)
				cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_GetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_);
			return cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
		}

		/// <summary>
		/// Java entry for getGroupActionPendingIntent. The group id arrives by value, and the
		/// java.util.List and action type arrive as handles.
		/// </summary>
		static IntPtr n_GetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_downloadNotifications, IntPtr native_actionType)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.FromJniHandle gives the override an IList over the Java list; DoNotTransfer
			// leaves the list handle with the caller.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification>? downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.FromJniHandle (native_downloadNotifications, JniHandleOwnership.DoNotTransfer);
			// Wraps the action type without taking ownership of its reference.
			global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType? actionType = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType> (native_actionType, JniHandleOwnership.DoNotTransfer);
			// The PendingIntent from the override is returned as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetGroupActionPendingIntent (groupId, downloadNotifications, actionType));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getGroupActionPendingIntent' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.util.List&lt;com.ralbevex.fetch2.DownloadNotification&gt;'] and parameter[3][@type='com.ralbevex.fetch2.DownloadNotification.ActionType']]"
		[Register ("getGroupActionPendingIntent", "(ILjava/util/List;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;", "GetGetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler")]
		public virtual unsafe global::Android.App.PendingIntent? GetGroupActionPendingIntent (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification>? downloadNotifications, global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType? actionType)
		{
			// Converts the managed list into a local JNI reference before the call. This method
			// owns that reference and deletes it in the finally block.
			IntPtr native_downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.ToLocalJniHandle (downloadNotifications);
			// Key whose signature takes an int, a java.util.List and an action type, in that
			// order.
			const string __id = "getGroupActionPendingIntent.(ILjava/util/List;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Group id by value in slot 0.
				__args [0] = new JniArgumentValue (groupId);
				// The list reference made above goes in slot 1.
				__args [1] = new JniArgumentValue (native_downloadNotifications);
				// The action type goes in slot 2, as its handle or IntPtr.Zero when null.
				__args [2] = new JniArgumentValue ((actionType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The PendingIntent wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the local list reference on both success and exception. Without it,
				// each call would leave one local reference behind until the JNI frame ends.
				JNIEnv.DeleteLocalRef (native_downloadNotifications);
				// Keeps the managed list reachable until the call has completed.
				global::System.GC.KeepAlive (downloadNotifications);
				// Keeps the action-type wrapper reachable as well.
				global::System.GC.KeepAlive (actionType);
			}
		}

		/// <summary>
		/// Cached delegate for the getNotificationBuilder(int, int) callback.
		/// </summary>
		static Delegate? cb_getNotificationBuilder_II;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetNotificationBuilder; it creates the delegate once.
		/// </summary>
		static Delegate GetGetNotificationBuilder_IIHandler ()
		{
			if (cb_getNotificationBuilder_II == null)
				cb_getNotificationBuilder_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetNotificationBuilder_II);
			return cb_getNotificationBuilder_II;
		}

		/// <summary>
		/// Java entry for getNotificationBuilder. Both ints arrive by value, and the builder
		/// returned by the override goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetNotificationBuilder_II (IntPtr jnienv, IntPtr native__this, int notificationId, int groupId)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetNotificationBuilder (notificationId, groupId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getNotificationBuilder' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getNotificationBuilder", "(II)Landroidx/core/app/NotificationCompat$Builder;", "GetGetNotificationBuilder_IIHandler")]
		public virtual unsafe global::AndroidX.Core.App.NotificationCompat.Builder? GetNotificationBuilder (int notificationId, int groupId)
		{
			// Key whose return type is androidx.core's NotificationCompat$Builder, the Java nested
			// class behind AndroidX.Core.App.NotificationCompat.Builder.
			const string __id = "getNotificationBuilder.(II)Landroidx/core/app/NotificationCompat$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// notificationId goes in slot 0.
				__args [0] = new JniArgumentValue (notificationId);
				// groupId goes in slot 1, matching the (II) order; swapping the two would pass
				// each id as the other.
				__args [1] = new JniArgumentValue (groupId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder and lets the wrapper own the local reference.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getSubtitleText callback.
		/// </summary>
		static Delegate? cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetSubtitleText; it is built on first use.
		/// </summary>
		static Delegate GetGetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_Handler ()
		{
			if (cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ == null)
				cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_);
			return cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_;
		}

		/// <summary>
		/// Java entry for getSubtitleText. It wraps the Context and the notification, then turns
		/// the override's string into a Java string.
		/// </summary>
		static IntPtr n_GetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_downloadNotification)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Context without taking ownership of it.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Wraps the notification the same way; a Java null becomes null.
			global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetSubtitleText (context, downloadNotification));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getSubtitleText' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.ralbevex.fetch2.DownloadNotification']]"
		[Register ("getSubtitleText", "(Landroid/content/Context;Lcom/ralbevex/fetch2/DownloadNotification;)Ljava/lang/String;", "GetGetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_Handler")]
		public virtual unsafe global::System.String? GetSubtitleText (global::Android.Content.Context? context, global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification)
		{
			// Key with Context first and DownloadNotification second; the slots below follow this
			// order.
			const string __id = "getSubtitleText.(Landroid/content/Context;Lcom/ralbevex/fetch2/DownloadNotification;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Context in slot 0, or IntPtr.Zero when null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Notification in slot 1, or IntPtr.Zero when null.
				__args [1] = new JniArgumentValue ((downloadNotification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the subtitle as a C# string and releases the Java string's local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context wrapper alive during the call.
				global::System.GC.KeepAlive (context);
				// Keeps the notification wrapper alive during the call.
				global::System.GC.KeepAlive (downloadNotification);
			}
		}

		/// <summary>
		/// Cached delegate for the notify(int) callback.
		/// </summary>
		static Delegate? cb_notify_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Notify; it creates the delegate once.
		/// </summary>
		static Delegate GetNotify_IHandler ()
		{
			if (cb_notify_I == null)
				cb_notify_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Notify_I);
			return cb_notify_I;
		}

		/// <summary>
		/// Java entry for notify(int). The group id arrives by value and is passed straight to the
		/// virtual method.
		/// </summary>
		static void n_Notify_I (IntPtr jnienv, IntPtr native__this, int groupId)
		{
			global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Notify (groupId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='notify' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("notify", "(I)V", "GetNotify_IHandler")]
		public virtual unsafe void Notify (int groupId)
		{
			// The (I)V signature picks the one-int overload, which is distinct from Java's
			// parameterless Object.notify().
			const string __id = "notify.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The group id is copied by value, so no cleanup follows the call.
				__args [0] = new JniArgumentValue (groupId);
				// Void invoke; the finally block has nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the postDownloadUpdate callback, which returns a boolean.
		/// </summary>
		static Delegate? cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for PostDownloadUpdate; it is built once.
		/// </summary>
		static Delegate GetPostDownloadUpdate_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			if (cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_ == null)
				cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_PostDownloadUpdate_Lcom_ralbevex_fetch2_Download_);
			return cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java entry for postDownloadUpdate. It wraps the download and returns the override's bool
		/// to Java as a boolean.
		/// </summary>
		static bool n_PostDownloadUpdate_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The download arrives as the IDownload interface, wrapped without taking ownership.
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
			// Returns the bool directly; a boolean needs no reference handling.
			return __this.PostDownloadUpdate (download);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='postDownloadUpdate' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Download']]"
		[Register ("postDownloadUpdate", "(Lcom/ralbevex/fetch2/Download;)Z", "GetPostDownloadUpdate_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe bool PostDownloadUpdate (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			// Key with signature (Lcom/ralbevex/fetch2/Download;)Z: one Download argument and a
			// boolean result.
			const string __id = "postDownloadUpdate.(Lcom/ralbevex/fetch2/Download;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casts the interface to Java.Lang.Object to reach Handle, sending IntPtr.Zero for
				// null. A non-Java implementation of IDownload makes this cast throw.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) download)?.Handle ?? IntPtr.Zero);
				// The boolean-returning invoke gives the Java result as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the download wrapper alive until the call finishes.
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cached delegate for the registerBroadcastReceiver callback.
		/// </summary>
		static Delegate? cb_registerBroadcastReceiver;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RegisterBroadcastReceiver; it is built once.
		/// </summary>
		static Delegate GetRegisterBroadcastReceiverHandler ()
		{
			if (cb_registerBroadcastReceiver == null)
				cb_registerBroadcastReceiver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RegisterBroadcastReceiver);
			return cb_registerBroadcastReceiver;
		}

		/// <summary>
		/// Java entry for registerBroadcastReceiver; only the peer lookup is needed because there
		/// are no arguments.
		/// </summary>
		static void n_RegisterBroadcastReceiver (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RegisterBroadcastReceiver ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='registerBroadcastReceiver' and count(parameter)=0]"
		[Register ("registerBroadcastReceiver", "()V", "GetRegisterBroadcastReceiverHandler")]
		public virtual unsafe void RegisterBroadcastReceiver ()
		{
			// Key for registerBroadcastReceiver, with no parameters and no result.
			const string __id = "registerBroadcastReceiver.()V";
			try {
				// Calls Java with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the shouldCancelNotification callback.
		/// </summary>
		static Delegate? cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ShouldCancelNotification; it is created once.
		/// </summary>
		static Delegate GetShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler ()
		{
			if (cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ == null)
				cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_);
			return cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
		}

		/// <summary>
		/// Java entry for shouldCancelNotification. It wraps the notification and returns the
		/// override's decision as a Java boolean.
		/// </summary>
		static bool n_ShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadNotification)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null notification arrives as null, so overrides must handle it.
			global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
			// Returns the managed bool unchanged to Java.
			return __this.ShouldCancelNotification (downloadNotification);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='shouldCancelNotification' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.DownloadNotification']]"
		[Register ("shouldCancelNotification", "(Lcom/ralbevex/fetch2/DownloadNotification;)Z", "GetShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler")]
		public virtual unsafe bool ShouldCancelNotification (global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification)
		{
			// Key with one DownloadNotification argument and a boolean result.
			const string __id = "shouldCancelNotification.(Lcom/ralbevex/fetch2/DownloadNotification;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Notification handle, or IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((downloadNotification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
				// The boolean-returning invoke; the result goes back to the caller unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the notification wrapper alive during the call.
				global::System.GC.KeepAlive (downloadNotification);
			}
		}

		/// <summary>
		/// Cached delegate for the shouldUpdateNotification callback.
		/// </summary>
		static Delegate? cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ShouldUpdateNotification; it is built once.
		/// </summary>
		static Delegate GetShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler ()
		{
			if (cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ == null)
				cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_);
			return cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
		}

		/// <summary>
		/// Java entry for shouldUpdateNotification. It has the same shape as
		/// shouldCancelNotification: one wrapped notification in, a boolean out.
		/// </summary>
		static bool n_ShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadNotification)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the notification without taking ownership of its reference.
			global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's bool directly to Java.
			return __this.ShouldUpdateNotification (downloadNotification);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='shouldUpdateNotification' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.DownloadNotification']]"
		[Register ("shouldUpdateNotification", "(Lcom/ralbevex/fetch2/DownloadNotification;)Z", "GetShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler")]
		public virtual unsafe bool ShouldUpdateNotification (global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification)
		{
			// Key for shouldUpdateNotification with its boolean-returning signature.
			const string __id = "shouldUpdateNotification.(Lcom/ralbevex/fetch2/DownloadNotification;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Notification handle, or IntPtr.Zero when null.
				__args [0] = new JniArgumentValue ((downloadNotification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
				// Invokes the Java method and takes its boolean result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the notification wrapper alive during the call.
				global::System.GC.KeepAlive (downloadNotification);
			}
		}

		/// <summary>
		/// Cached delegate for the unregisterBroadcastReceiver callback.
		/// </summary>
		static Delegate? cb_unregisterBroadcastReceiver;
#pragma warning disable 0169
		/// <summary>
		/// Connector for UnregisterBroadcastReceiver; it creates the delegate only once.
		/// </summary>
		static Delegate GetUnregisterBroadcastReceiverHandler ()
		{
			if (cb_unregisterBroadcastReceiver == null)
				cb_unregisterBroadcastReceiver = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnregisterBroadcastReceiver);
			return cb_unregisterBroadcastReceiver;
		}

		/// <summary>
		/// Java entry for unregisterBroadcastReceiver; it has no arguments to convert.
		/// </summary>
		static void n_UnregisterBroadcastReceiver (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnregisterBroadcastReceiver ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='unregisterBroadcastReceiver' and count(parameter)=0]"
		[Register ("unregisterBroadcastReceiver", "()V", "GetUnregisterBroadcastReceiverHandler")]
		public virtual unsafe void UnregisterBroadcastReceiver ()
		{
			// Key for unregisterBroadcastReceiver, with no parameters and no result.
			const string __id = "unregisterBroadcastReceiver.()V";
			try {
				// Calls Java with a null argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the updateGroupSummaryNotification callback. Its name keeps the
		/// android_support_v4 form, which matches the connector string in the Register attribute
		/// below.
		/// </summary>
		static Delegate? cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector whose exact name is the third argument of the Register attribute on
		/// UpdateGroupSummaryNotification, so renaming it breaks the link.
		/// </summary>
		static Delegate GetUpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_Handler ()
		{
			if (cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ == null)
				cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_Z) n_UpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_);
			return cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry with four arguments: an int group id, a builder, a list and a Context. Each
		/// is converted before calling the override, whose bool goes back to Java.
		/// </summary>
		static bool n_UpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_notificationBuilder, IntPtr native_downloadNotifications, IntPtr native_context)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the NotificationCompat builder without taking ownership of it.
			global::AndroidX.Core.App.NotificationCompat.Builder? notificationBuilder = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_notificationBuilder, JniHandleOwnership.DoNotTransfer);
			// Gives the override an IList over the Java list, leaving the list handle with the
			// caller.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification>? downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.FromJniHandle (native_downloadNotifications, JniHandleOwnership.DoNotTransfer);
			// Wraps the Context; a Java null becomes null.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Returns the override's bool directly to Java.
			return __this.UpdateGroupSummaryNotification (groupId, notificationBuilder, downloadNotifications, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='updateGroupSummaryNotification' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='androidx.core.app.NotificationCompat.Builder'] and parameter[3][@type='java.util.List&lt;com.ralbevex.fetch2.DownloadNotification&gt;'] and parameter[4][@type='android.content.Context']]"
		[Register ("updateGroupSummaryNotification", "(ILandroidx/core/app/NotificationCompat$Builder;Ljava/util/List;Landroid/content/Context;)Z", "GetUpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_Handler")]
		public virtual unsafe bool UpdateGroupSummaryNotification (int groupId, global::AndroidX.Core.App.NotificationCompat.Builder? notificationBuilder, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification>? downloadNotifications, global::Android.Content.Context? context)
		{
			// Creates a local JNI reference for the list before the try block; the finally block
			// deletes it on every path.
			IntPtr native_downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.ToLocalJniHandle (downloadNotifications);
			// Key whose parameter order is int, Builder, List, Context; the four slots follow it.
			const string __id = "updateGroupSummaryNotification.(ILandroidx/core/app/NotificationCompat$Builder;Ljava/util/List;Landroid/content/Context;)Z";
			try {
				// Four stack slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Group id by value.
				__args [0] = new JniArgumentValue (groupId);
				// Builder handle, or IntPtr.Zero when null.
				__args [1] = new JniArgumentValue ((notificationBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationBuilder).Handle);
				// The local list reference made before the try block.
				__args [2] = new JniArgumentValue (native_downloadNotifications);
				// Context handle, or IntPtr.Zero when null.
				__args [3] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The boolean-returning invoke carries the Java method's result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees the local list reference, so repeated calls do not pile up local
				// references.
				JNIEnv.DeleteLocalRef (native_downloadNotifications);
				// Keeps the builder wrapper alive during the call.
				global::System.GC.KeepAlive (notificationBuilder);
				// Keeps the managed list alive until the call has completed.
				global::System.GC.KeepAlive (downloadNotifications);
				// Keeps the Context wrapper alive as well.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the updateNotification callback, which takes three objects and
		/// returns nothing.
		/// </summary>
		static Delegate? cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector whose name must match the third argument of the Register attribute on
		/// UpdateNotification.
		/// </summary>
		static Delegate GetUpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_Handler ()
		{
			if (cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ == null)
				cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_UpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_);
			return cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry for updateNotification. It wraps the builder, the notification and the
		/// Context, then calls the managed override.
		/// </summary>
		static void n_UpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationBuilder, IntPtr native_downloadNotification, IntPtr native_context)
		{
			global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the builder without taking ownership of its reference.
			global::AndroidX.Core.App.NotificationCompat.Builder? notificationBuilder = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_notificationBuilder, JniHandleOwnership.DoNotTransfer);
			// Wraps the notification the same way.
			global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
			// Wraps the Context; a Java null becomes null.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override runs.
			__this.UpdateNotification (notificationBuilder, downloadNotification, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='updateNotification' and count(parameter)=3 and parameter[1][@type='androidx.core.app.NotificationCompat.Builder'] and parameter[2][@type='com.ralbevex.fetch2.DownloadNotification'] and parameter[3][@type='android.content.Context']]"
		[Register ("updateNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/ralbevex/fetch2/DownloadNotification;Landroid/content/Context;)V", "GetUpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_Handler")]
		public virtual unsafe void UpdateNotification (global::AndroidX.Core.App.NotificationCompat.Builder? notificationBuilder, global::Com.Ralbevex.Fetch2.DownloadNotification? downloadNotification, global::Android.Content.Context? context)
		{
			// Key with Builder, DownloadNotification and Context in that order, and a void result.
			const string __id = "updateNotification.(Landroidx/core/app/NotificationCompat$Builder;Lcom/ralbevex/fetch2/DownloadNotification;Landroid/content/Context;)V";
			try {
				// Three stack slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Builder handle, or IntPtr.Zero when null.
				__args [0] = new JniArgumentValue ((notificationBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationBuilder).Handle);
				// Notification handle, or IntPtr.Zero when null.
				__args [1] = new JniArgumentValue ((downloadNotification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
				// Context handle, or IntPtr.Zero when null.
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Void invoke with all three arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the builder wrapper alive until the call returns.
				global::System.GC.KeepAlive (notificationBuilder);
				// Keeps the notification wrapper alive until the call returns.
				global::System.GC.KeepAlive (downloadNotification);
				// Keeps the Context wrapper alive until the call returns.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Member table shared by all of this class's members; class_ref, the Threshold properties
		/// and every Invoke call go through it. It is static readonly, so it is set once when the
		/// type is initialized.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/DefaultFetchNotificationManager", typeof (DefaultFetchNotificationManager));

		/// <summary>
		/// Maps WhenMappings to the Java nested class DefaultFetchNotificationManager$WhenMappings.
		/// DoNotGenerateAcw marks that no Java wrapper class is produced for it, since the Java
		/// class already exists.
		/// </summary>
		[global::Android.Runtime.Register ("com/ralbevex/fetch2/DefaultFetchNotificationManager$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// Class handle of the nested Java class, read from WhenMappings' own _members and not
			/// from the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the nested type's member table, so lookups for it run against its own Java
			/// class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle reported to the runtime for WhenMappings; it is the same handle as its
			/// class_ref.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered for WhenMappings in its own table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The constructor is internal, so no code outside this assembly can call it; the
			/// runtime uses it to wrap existing Java objects of this class.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate member table for the nested Java class, whose JNI name joins the outer and
			/// inner names with `$`. It is distinct from the outer _members, so each type resolves
			/// against its own class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/DefaultFetchNotificationManager$WhenMappings", typeof (WhenMappings));
		}
	}
}
