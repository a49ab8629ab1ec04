/*
 * Lets managed code call a Java notification-manager object through JNI, and lets Java call a
 * managed implementation of the same interface. The constructor checks that the handle's Java
 * object implements the interface, then keeps a global reference to that object's runtime class.
 * Each outward call looks up its Java method ID the first time it runs, caches it in a
 * per-instance field, packs the arguments into JValue slots, invokes the method, and converts the
 * result back to a managed object or string. The n_ methods run the reverse path: they wrap the
 * incoming Java references without taking ownership, call the managed member, and hand a primitive
 * or a new reference back to Java.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Lang;
using System.Collections.Generic;
using System;

namespace Com.Ralbevex.Fetch2 {
    /// <summary>
    /// Managed proxy for a Java object that implements
    /// com.ralbevex.fetch2.FetchNotificationManager. Public members forward each call over JNI to
    /// that object. The n_ methods carry calls the other way, when Java invokes a managed
    /// implementation. DoNotGenerateAcw stops a Java wrapper class being emitted, because the Java
    /// type already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/ralbevex/fetch2/FetchNotificationManager", DoNotGenerateAcw=true)]
    internal class IFetchNotificationManagerInvoker : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetchNotificationManager {

        /// <summary>
        /// Describes the Java interface type. It is static, so every invoker shares it, and it
        /// feeds java_class_ref, JniPeerMembers and ThresholdType below.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchNotificationManager", typeof (IFetchNotificationManagerInvoker));

        /// <summary>
        /// Handle of the interface's Java class, not of any implementing class. Validate uses it
        /// for the instance-of test, so it decides which Java objects may be wrapped at all.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the shared interface descriptor rather than anything built per instance, so
            // the runtime sees every invoker as the same peer type.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Points the runtime at the wrapped object's own class through class_ref. That value
            // is set only between the constructor and Dispose; after Dispose it reads as
            // IntPtr.Zero.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // This is the type that was handed to the XAPeerMembers constructor above, which is
            // this invoker class itself.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the concrete Java class of the wrapped object, created in the
        /// constructor and deleted in Dispose. Every GetMethodID call below is made against it, so
        /// each ID resolves to the implementing class's method rather than the interface's
        /// declaration.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Hides the inherited GetObject so callers get the interface type back. The transfer value
        /// decides whether the returned wrapper takes over the reference behind the handle or
        /// leaves it with the caller.
        /// </summary>
        public static new IFetchNotificationManager GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IFetchNotificationManager> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so a handle whose object does not
        /// implement the interface is rejected before any wrapper is built around it. For example,
        /// a handle to a plain java.lang.Object fails the IsInstanceOf test and throws
        /// InvalidCastException.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // The class name in the message is read from the instance itself, so the error reports
            // the object's actual runtime class next to the expected interface name.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.ralbevex.fetch2.FetchNotificationManager"));
            // On success the same handle is passed through unchanged, and ownership is left
            // entirely to the transfer argument of the base constructor.
            return handle;
        }

        /// <summary>
        /// Releases the global class reference that this wrapper created in its constructor, then
        /// lets the base class dispose the instance.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The zero check lets Dispose run more than once. After the first pass class_ref is
            // zero, so DeleteGlobalRef is not called a second time on a reference already freed.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs inside the base-constructor argument list, so by the time the body runs,
        /// Handle is set and has already passed the instance-of check.
        /// </summary>
        public IFetchNotificationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which stops being valid once the current
            // native frame returns. It is promoted to a global reference so later calls, made in
            // other frames or on other threads, can still use it.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            // The local reference is deleted at once, because the global one now keeps the class
            // alive. Keeping it would occupy a slot in the JNI local-reference table for the rest
            // of the frame.
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of getBroadcastReceiver. Each cb_ field
        /// below follows the same lazy pattern for its own method.
        /// </summary>
        static Delegate cb_getBroadcastReceiver;
#pragma warning disable 169
        /// <summary>
        /// Builds the native-callable delegate on the first request and returns that same instance
        /// on every later request. No code in this class calls the handler or n_ methods, and
        /// warning 169 is disabled around each pair.
        /// </summary>
        static Delegate GetGetBroadcastReceiverHandler ()
        {
            if (cb_getBroadcastReceiver == null)
                cb_getBroadcastReceiver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBroadcastReceiver);
            return cb_getBroadcastReceiver;
        }

        /// <summary>
        /// Called from Java with the JNI environment and the Java this. The managed implementation
        /// is looked up with DoNotTransfer, leaving the reference with the Java caller, and the
        /// returned receiver is turned into a fresh local reference that Java takes as the result.
        /// </summary>
        static IntPtr n_GetBroadcastReceiver (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.BroadcastReceiver);
        }
#pragma warning restore 169

        /// <summary>
        /// Zero until BroadcastReceiver is first read, then it holds the cached method ID. Each id_
        /// field below follows this rule, one per Java method and per instance.
        /// </summary>
        IntPtr id_getBroadcastReceiver;
        public unsafe global::Android.Content.BroadcastReceiver BroadcastReceiver {
            get {
                // The descriptor ()Landroid/content/BroadcastReceiver; means the method takes no
                // parameters and returns a BroadcastReceiver.
                if (id_getBroadcastReceiver == IntPtr.Zero)
                    id_getBroadcastReceiver = JNIEnv.GetMethodID (class_ref, "getBroadcastReceiver", "()Landroid/content/BroadcastReceiver;");
                // TransferLocalRef hands the local reference from CallObjectMethod over to the
                // returned wrapper, which is why this getter never deletes it itself.
                return global::Java.Lang.Object.GetObject<global::Android.Content.BroadcastReceiver> (JNIEnv.CallObjectMethod (Handle, id_getBroadcastReceiver), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for getNotificationManagerAction called from Java; it is filled on first
        /// use by the handler below.
        /// </summary>
        static Delegate cb_getNotificationManagerAction;
#pragma warning disable 169
        static Delegate GetGetNotificationManagerActionHandler ()
        {
            if (cb_getNotificationManagerAction == null)
                cb_getNotificationManagerAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationManagerAction);
            return cb_getNotificationManagerAction;
        }

        /// <summary>
        /// The managed string is copied into a new Java string, and that reference is what Java
        /// receives as the method's String result.
        /// </summary>
        static IntPtr n_GetNotificationManagerAction (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.NotificationManagerAction);
        }
#pragma warning restore 169

        /// <summary>
        /// Cached ID for getNotificationManagerAction on this instance's class, looked up on the
        /// first read only.
        /// </summary>
        IntPtr id_getNotificationManagerAction;
        public unsafe string NotificationManagerAction {
            get {
                if (id_getNotificationManagerAction == IntPtr.Zero)
                    id_getNotificationManagerAction = JNIEnv.GetMethodID (class_ref, "getNotificationManagerAction", "()Ljava/lang/String;");
                // GetString turns the Java String into a managed string. With TransferLocalRef it
                // also takes over the local reference from the call, so no separate delete is
                // needed here.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNotificationManagerAction), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for getNotificationTimeOutMillis called from Java.
        /// </summary>
        static Delegate cb_getNotificationTimeOutMillis;
#pragma warning disable 169
        static Delegate GetGetNotificationTimeOutMillisHandler ()
        {
            if (cb_getNotificationTimeOutMillis == null)
                cb_getNotificationTimeOutMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNotificationTimeOutMillis);
            return cb_getNotificationTimeOutMillis;
        }

        /// <summary>
        /// A C# long and a Java long are both 64-bit, so the value is returned to Java with no
        /// conversion and no reference to manage.
        /// </summary>
        static long n_GetNotificationTimeOutMillis (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.NotificationTimeOutMillis;
        }
#pragma warning restore 169

        IntPtr id_getNotificationTimeOutMillis;
        public unsafe long NotificationTimeOutMillis {
            get {
                // The descriptor ()J marks a no-argument method that returns a Java long.
                if (id_getNotificationTimeOutMillis == IntPtr.Zero)
                    id_getNotificationTimeOutMillis = JNIEnv.GetMethodID (class_ref, "getNotificationTimeOutMillis", "()J");
                // CallLongMethod returns the primitive directly, so there is no local reference to
                // transfer or delete, unlike the object-returning getters.
                return JNIEnv.CallLongMethod (Handle, id_getNotificationTimeOutMillis);
            }
        }

        /// <summary>
        /// Delegate cache for cancelNotification(int) called from Java.
        /// </summary>
        static Delegate cb_cancelNotification_I;
#pragma warning disable 169
        static Delegate GetCancelNotification_IHandler ()
        {
            if (cb_cancelNotification_I == null)
                cb_cancelNotification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CancelNotification_I);
            return cb_cancelNotification_I;
        }

        /// <summary>
        /// notificationId arrives as a plain int, so only the Java this needs wrapping before the
        /// managed CancelNotification runs.
        /// </summary>
        static void n_CancelNotification_I (IntPtr jnienv, IntPtr native__this, int notificationId)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelNotification (notificationId);
        }
#pragma warning restore 169

        IntPtr id_cancelNotification_I;
        public unsafe void CancelNotification (int notificationId)
        {
            // The descriptor (I)V marks one int parameter and a void return.
            if (id_cancelNotification_I == IntPtr.Zero)
                id_cancelNotification_I = JNIEnv.GetMethodID (class_ref, "cancelNotification", "(I)V");
            // Passes the single int as one JValue argument, where the multi-argument methods below
            // build a stackalloc array instead.
            JNIEnv.CallVoidMethod (Handle, id_cancelNotification_I, new JValue (notificationId));
        }

        /// <summary>
        /// Delegate cache for cancelOngoingNotifications called from Java.
        /// </summary>
        static Delegate cb_cancelOngoingNotifications;
#pragma warning disable 169
        static Delegate GetCancelOngoingNotificationsHandler ()
        {
            if (cb_cancelOngoingNotifications == null)
                cb_cancelOngoingNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelOngoingNotifications);
            return cb_cancelOngoingNotifications;
        }

        /// <summary>
        /// No arguments beyond the Java this, so after wrapping the instance the call goes straight
        /// to the managed implementation.
        /// </summary>
        static void n_CancelOngoingNotifications (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelOngoingNotifications ();
        }
#pragma warning restore 169

        IntPtr id_cancelOngoingNotifications;
        public unsafe void CancelOngoingNotifications ()
        {
            if (id_cancelOngoingNotifications == IntPtr.Zero)
                id_cancelOngoingNotifications = JNIEnv.GetMethodID (class_ref, "cancelOngoingNotifications", "()V");
            // With no parameters the call needs only the instance handle and the cached method ID.
            JNIEnv.CallVoidMethod (Handle, id_cancelOngoingNotifications);
        }

        /// <summary>
        /// Delegate cache for createNotificationChannels(Context, NotificationManager) called from
        /// Java.
        /// </summary>
        static Delegate cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_;
#pragma warning disable 169
        static Delegate GetCreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_Handler ()
        {
            if (cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ == null)
                cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_);
            return cb_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_;
        }

        /// <summary>
        /// Both argument references are wrapped with DoNotTransfer, so they stay owned by the Java
        /// caller and are not deleted here.
        /// </summary>
        static void n_CreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_notificationManager)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Android.App.NotificationManager notificationManager = global::Java.Lang.Object.GetObject<global::Android.App.NotificationManager> (native_notificationManager, JniHandleOwnership.DoNotTransfer);
            __this.CreateNotificationChannels (context, notificationManager);
        }
#pragma warning restore 169

        IntPtr id_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_;
        public unsafe void CreateNotificationChannels (global::Android.Content.Context context, global::Android.App.NotificationManager notificationManager)
        {
            // The descriptor lists Context, then NotificationManager, and a void return; the
            // JValue slots below must follow that order.
            if (id_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ == IntPtr.Zero)
                id_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_ = JNIEnv.GetMethodID (class_ref, "createNotificationChannels", "(Landroid/content/Context;Landroid/app/NotificationManager;)V");
            // stackalloc puts the two JValue slots on the stack. They are freed when the method
            // returns, which is after CallVoidMethod has read them.
            JValue* __args = stackalloc JValue [2];
            // A null managed argument becomes IntPtr.Zero, which Java receives as null. Every
            // object argument in this class is mapped the same way.
            __args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JValue (notificationManager == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationManager).Handle);
            JNIEnv.CallVoidMethod (Handle, id_createNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_, __args);
        }

        /// <summary>
        /// Delegate cache for getActionPendingIntent(DownloadNotification, ActionType) called from
        /// Java.
        /// </summary>
        static Delegate cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
#pragma warning disable 169
        static Delegate GetGetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler ()
        {
            if (cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ == null)
                cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_);
            return cb_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
        }

        /// <summary>
        /// ActionType is wrapped like any other Java object, because on the Java side it is a
        /// reference type, the nested class DownloadNotification$ActionType.
        /// </summary>
        static IntPtr n_GetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadNotification, IntPtr native_actionType)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType actionType = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType> (native_actionType, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetActionPendingIntent (downloadNotification, actionType));
        }
#pragma warning restore 169

        IntPtr id_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
        public unsafe global::Android.App.PendingIntent GetActionPendingIntent (global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification, global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType actionType)
        {
            // In this descriptor the $ in DownloadNotification$ActionType is how JNI names
            // ActionType as a nested class of DownloadNotification.
            if (id_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ == IntPtr.Zero)
                id_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ = JNIEnv.GetMethodID (class_ref, "getActionPendingIntent", "(Lcom/ralbevex/fetch2/DownloadNotification;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (downloadNotification == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
            __args [1] = new JValue (actionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
            // The PendingIntent wrapper takes over the local reference returned by the call, so
            // nothing is deleted afterwards.
            return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (JNIEnv.CallObjectMethod (Handle, id_getActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for getChannelId(int, Context) called from Java.
        /// </summary>
        static Delegate cb_getChannelId_ILandroid_content_Context_;
#pragma warning disable 169
        static Delegate GetGetChannelId_ILandroid_content_Context_Handler ()
        {
            if (cb_getChannelId_ILandroid_content_Context_ == null)
                cb_getChannelId_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetChannelId_ILandroid_content_Context_);
            return cb_getChannelId_ILandroid_content_Context_;
        }

        /// <summary>
        /// The int notificationId is forwarded unchanged, and only the Context reference is wrapped
        /// before the managed call.
        /// </summary>
        static IntPtr n_GetChannelId_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int notificationId, IntPtr native_context)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetChannelId (notificationId, context));
        }
#pragma warning restore 169

        IntPtr id_getChannelId_ILandroid_content_Context_;
        public unsafe string GetChannelId (int notificationId, global::Android.Content.Context context)
        {
            if (id_getChannelId_ILandroid_content_Context_ == IntPtr.Zero)
                id_getChannelId_ILandroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getChannelId", "(ILandroid/content/Context;)Ljava/lang/String;");
            // Slot order must match the descriptor (ILandroid/content/Context;): the int goes in
            // slot 0 and the Context handle in slot 1. Swapping them would pass a handle where
            // Java expects an int.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (notificationId);
            __args [1] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getChannelId_ILandroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for getDownloadNotificationTitle(Download) called from Java.
        /// </summary>
        static Delegate cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 169
        static Delegate GetGetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_Handler ()
        {
            if (cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ == null)
                cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_);
            return cb_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_;
        }

        static IntPtr n_GetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java Download argument is wrapped as the managed IDownload interface, the type
            // the managed method takes.
            global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetDownloadNotificationTitle (download));
        }
#pragma warning restore 169

        IntPtr id_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_;
        public unsafe string GetDownloadNotificationTitle (global::Com.Ralbevex.Fetch2.IDownload download)
        {
            // The parameter type in the descriptor is the Java class com.ralbevex.fetch2.Download,
            // while the managed side uses IDownload.
            if (id_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
                id_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "getDownloadNotificationTitle", "(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;");
            JValue* __args = stackalloc JValue [1];
            // A null download is sent as a Java null, and the Java implementation decides how to
            // handle it.
            __args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for getFetchInstanceForNamespace(String) called from Java.
        /// </summary>
        static Delegate cb_getFetchInstanceForNamespace_Ljava_lang_String_;
#pragma warning disable 169
        static Delegate GetGetFetchInstanceForNamespace_Ljava_lang_String_Handler ()
        {
            if (cb_getFetchInstanceForNamespace_Ljava_lang_String_ == null)
                cb_getFetchInstanceForNamespace_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFetchInstanceForNamespace_Ljava_lang_String_);
            return cb_getFetchInstanceForNamespace_Ljava_lang_String_;
        }

        static IntPtr n_GetFetchInstanceForNamespace_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__namespace)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The namespace arrives as a Java string reference and is copied into a managed
            // string. DoNotTransfer leaves the caller's reference untouched.
            string p0 = JNIEnv.GetString (native__namespace, JniHandleOwnership.DoNotTransfer);
            // The IFetch result is returned to Java as a new local reference produced by
            // ToLocalJniHandle.
            return JNIEnv.ToLocalJniHandle (__this.GetFetchInstanceForNamespace (p0));
        }
#pragma warning restore 169

        IntPtr id_getFetchInstanceForNamespace_Ljava_lang_String_;
        public unsafe global::Com.Ralbevex.Fetch2.IFetch GetFetchInstanceForNamespace (string @namespace)
        {
            if (id_getFetchInstanceForNamespace_Ljava_lang_String_ == IntPtr.Zero)
                id_getFetchInstanceForNamespace_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFetchInstanceForNamespace", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/Fetch;");
            // NewString creates a local reference that this method owns. It has to stay alive
            // until CallObjectMethod returns, so it is deleted only after the call.
            IntPtr native__namespace = JNIEnv.NewString (@namespace);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native__namespace);
            // The result is held in __ret so the string reference can be deleted after the call
            // but before the method returns.
            global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getFetchInstanceForNamespace_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            // Without this delete, each call would leave one local reference in the table until
            // the native frame ends.
            JNIEnv.DeleteLocalRef (native__namespace);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for getGroupActionPendingIntent(int, List, ActionType) called from Java.
        /// </summary>
        static Delegate cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
#pragma warning disable 169
        static Delegate GetGetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler ()
        {
            if (cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ == null)
                cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_GetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_);
            return cb_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
        }

        static IntPtr n_GetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_downloadNotifications, IntPtr native_actionType)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle presents the Java list as a managed IList. DoNotTransfer leaves the
            // list reference with the Java caller.
            global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification> downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.FromJniHandle (native_downloadNotifications, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType actionType = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType> (native_actionType, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetGroupActionPendingIntent (groupId, downloadNotifications, actionType));
        }
#pragma warning restore 169

        IntPtr id_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_;
        public unsafe global::Android.App.PendingIntent GetGroupActionPendingIntent (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification> downloadNotifications, global::Com.Ralbevex.Fetch2.DownloadNotification.ActionType actionType)
        {
            if (id_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ == IntPtr.Zero)
                id_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_ = JNIEnv.GetMethodID (class_ref, "getGroupActionPendingIntent", "(ILjava/util/List;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;");
            // ToLocalJniHandle produces a Java list for the managed list and returns a local
            // reference that this method owns; it is deleted once the call has finished.
            IntPtr native_downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.ToLocalJniHandle (downloadNotifications);
            JValue* __args = stackalloc JValue [3];
            // Argument order follows the descriptor (ILjava/util/List;...ActionType;): groupId,
            // then the list, then the ActionType.
            __args [0] = new JValue (groupId);
            __args [1] = new JValue (native_downloadNotifications);
            __args [2] = new JValue (actionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionType).Handle);
            // The result is stored before the list reference is deleted, so Java has finished with
            // the list by the time it is released.
            global::Android.App.PendingIntent __ret = global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (JNIEnv.CallObjectMethod (Handle, id_getGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef (native_downloadNotifications);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for getNotificationBuilder(int, int) called from Java.
        /// </summary>
        static Delegate cb_getNotificationBuilder_II;
#pragma warning disable 169
        static Delegate GetGetNotificationBuilder_IIHandler ()
        {
            if (cb_getNotificationBuilder_II == null)
                cb_getNotificationBuilder_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetNotificationBuilder_II);
            return cb_getNotificationBuilder_II;
        }

        static IntPtr n_GetNotificationBuilder_II (IntPtr jnienv, IntPtr native__this, int notificationId, int groupId)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The two ints are forwarded in the order Java passed them, notificationId first and
            // groupId second. The builder is returned as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.GetNotificationBuilder (notificationId, groupId));
        }
#pragma warning restore 169

        IntPtr id_getNotificationBuilder_II;
        public unsafe global::AndroidX.Core.App.NotificationCompat.Builder GetNotificationBuilder (int notificationId, int groupId)
        {
            // The descriptor's return type is the androidx NotificationCompat$Builder, which
            // matches the managed AndroidX.Core.App.NotificationCompat.Builder that wraps the
            // result.
            if (id_getNotificationBuilder_II == IntPtr.Zero)
                id_getNotificationBuilder_II = JNIEnv.GetMethodID (class_ref, "getNotificationBuilder", "(II)Landroidx/core/app/NotificationCompat$Builder;");
            // Both values are ints, so the slots hold primitives and there is no reference to
            // create or delete.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (notificationId);
            __args [1] = new JValue (groupId);
            return global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (JNIEnv.CallObjectMethod (Handle, id_getNotificationBuilder_II, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for getSubtitleText(Context, DownloadNotification) called from Java.
        /// </summary>
        static Delegate cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_;
#pragma warning disable 169
        static Delegate GetGetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_Handler ()
        {
            if (cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ == null)
                cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_);
            return cb_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_;
        }

        static IntPtr n_GetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_downloadNotification)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
            // The managed subtitle is copied into a new Java string, which becomes Java's String
            // result.
            return JNIEnv.NewString (__this.GetSubtitleText (context, downloadNotification));
        }
#pragma warning restore 169

        IntPtr id_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_;
        public unsafe string GetSubtitleText (global::Android.Content.Context context, global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification)
        {
            // The descriptor takes Context first and DownloadNotification second, which fixes the
            // slot order below.
            if (id_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ == IntPtr.Zero)
                id_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_ = JNIEnv.GetMethodID (class_ref, "getSubtitleText", "(Landroid/content/Context;Lcom/ralbevex/fetch2/DownloadNotification;)Ljava/lang/String;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JValue (downloadNotification == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
            // As with the other String getters, GetString takes over the returned local reference
            // while converting it.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for notify(int) called from Java.
        /// </summary>
        static Delegate cb_notify_I;
#pragma warning disable 169
        static Delegate GetNotify_IHandler ()
        {
            if (cb_notify_I == null)
                cb_notify_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Notify_I);
            return cb_notify_I;
        }

        /// <summary>
        /// Receives groupId as an int and forwards it to the managed Notify.
        /// </summary>
        static void n_Notify_I (IntPtr jnienv, IntPtr native__this, int groupId)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Notify (groupId);
        }
#pragma warning restore 169

        IntPtr id_notify_I;
        public unsafe void Notify (int groupId)
        {
            // GetMethodID matches on name and descriptor together, so (I)V selects this one-int
            // notify and not java.lang.Object's no-argument notify().
            if (id_notify_I == IntPtr.Zero)
                id_notify_I = JNIEnv.GetMethodID (class_ref, "notify", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (groupId);
            JNIEnv.CallVoidMethod (Handle, id_notify_I, __args);
        }

        /// <summary>
        /// Delegate cache for postDownloadUpdate(Download) called from Java.
        /// </summary>
        static Delegate cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 169
        static Delegate GetPostDownloadUpdate_Lcom_ralbevex_fetch2_Download_Handler ()
        {
            if (cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_ == null)
                cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_PostDownloadUpdate_Lcom_ralbevex_fetch2_Download_);
            return cb_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_;
        }

        static bool n_PostDownloadUpdate_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.IDownload download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer);
            // The managed bool is returned to Java as the method's JNI boolean result.
            return __this.PostDownloadUpdate (download);
        }
#pragma warning restore 169

        IntPtr id_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_;
        public unsafe bool PostDownloadUpdate (global::Com.Ralbevex.Fetch2.IDownload download)
        {
            // The Z at the end of the descriptor means a Java boolean result, which is read with
            // CallBooleanMethod.
            if (id_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_ == IntPtr.Zero)
                id_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_ = JNIEnv.GetMethodID (class_ref, "postDownloadUpdate", "(Lcom/ralbevex/fetch2/Download;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (download == null ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
            // A primitive result leaves no local reference behind, so the call's value is returned
            // directly.
            return JNIEnv.CallBooleanMethod (Handle, id_postDownloadUpdate_Lcom_ralbevex_fetch2_Download_, __args);
        }

        /// <summary>
        /// Delegate cache for registerBroadcastReceiver called from Java.
        /// </summary>
        static Delegate cb_registerBroadcastReceiver;
#pragma warning disable 169
        static Delegate GetRegisterBroadcastReceiverHandler ()
        {
            if (cb_registerBroadcastReceiver == null)
                cb_registerBroadcastReceiver = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RegisterBroadcastReceiver);
            return cb_registerBroadcastReceiver;
        }

        static void n_RegisterBroadcastReceiver (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java this is the only input, so the call goes straight on to the managed
            // registration.
            __this.RegisterBroadcastReceiver ();
        }
#pragma warning restore 169

        IntPtr id_registerBroadcastReceiver;
        public unsafe void RegisterBroadcastReceiver ()
        {
            // The descriptor ()V marks a void method with no parameters.
            if (id_registerBroadcastReceiver == IntPtr.Zero)
                id_registerBroadcastReceiver = JNIEnv.GetMethodID (class_ref, "registerBroadcastReceiver", "()V");
            JNIEnv.CallVoidMethod (Handle, id_registerBroadcastReceiver);
        }

        /// <summary>
        /// Delegate cache for shouldCancelNotification(DownloadNotification) called from Java.
        /// </summary>
        static Delegate cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
#pragma warning disable 169
        static Delegate GetShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler ()
        {
            if (cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ == null)
                cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_);
            return cb_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
        }

        static bool n_ShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadNotification)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
            // The managed decision is passed back to Java as a boolean.
            return __this.ShouldCancelNotification (downloadNotification);
        }
#pragma warning restore 169

        IntPtr id_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
        public unsafe bool ShouldCancelNotification (global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification)
        {
            // The descriptor takes one DownloadNotification and returns a Java boolean.
            if (id_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ == IntPtr.Zero)
                id_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_ = JNIEnv.GetMethodID (class_ref, "shouldCancelNotification", "(Lcom/ralbevex/fetch2/DownloadNotification;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (downloadNotification == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
            return JNIEnv.CallBooleanMethod (Handle, id_shouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_, __args);
        }

        /// <summary>
        /// Delegate cache for shouldUpdateNotification(DownloadNotification) called from Java.
        /// </summary>
        static Delegate cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
#pragma warning disable 169
        static Delegate GetShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler ()
        {
            if (cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ == null)
                cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_);
            return cb_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
        }

        static bool n_ShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadNotification)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
            // The managed decision is passed back to Java as a boolean.
            return __this.ShouldUpdateNotification (downloadNotification);
        }
#pragma warning restore 169

        IntPtr id_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_;
        public unsafe bool ShouldUpdateNotification (global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification)
        {
            // Same shape as shouldCancelNotification: one DownloadNotification in, a boolean out,
            // with its own cached ID.
            if (id_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ == IntPtr.Zero)
                id_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_ = JNIEnv.GetMethodID (class_ref, "shouldUpdateNotification", "(Lcom/ralbevex/fetch2/DownloadNotification;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (downloadNotification == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
            return JNIEnv.CallBooleanMethod (Handle, id_shouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_, __args);
        }

        /// <summary>
        /// Delegate cache for unregisterBroadcastReceiver called from Java.
        /// </summary>
        static Delegate cb_unregisterBroadcastReceiver;
#pragma warning disable 169
        static Delegate GetUnregisterBroadcastReceiverHandler ()
        {
            if (cb_unregisterBroadcastReceiver == null)
                cb_unregisterBroadcastReceiver = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterBroadcastReceiver);
            return cb_unregisterBroadcastReceiver;
        }

        static void n_UnregisterBroadcastReceiver (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java this is the only input, so the call goes straight on to the managed
            // unregistration.
            __this.UnregisterBroadcastReceiver ();
        }
#pragma warning restore 169

        IntPtr id_unregisterBroadcastReceiver;
        public unsafe void UnregisterBroadcastReceiver ()
        {
            // The descriptor ()V marks a void method with no parameters.
            if (id_unregisterBroadcastReceiver == IntPtr.Zero)
                id_unregisterBroadcastReceiver = JNIEnv.GetMethodID (class_ref, "unregisterBroadcastReceiver", "()V");
            JNIEnv.CallVoidMethod (Handle, id_unregisterBroadcastReceiver);
        }

        /// <summary>
        /// Delegate cache for updateGroupSummaryNotification(int, Builder, List, Context) called
        /// from Java.
        /// </summary>
        static Delegate cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_;
#pragma warning disable 169
        static Delegate GetUpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_Handler ()
        {
            if (cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ == null)
                cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, bool>) n_UpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_);
            return cb_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_;
        }

        /// <summary>
        /// Four Java arguments arrive: the int groupId and three references. The builder, the list
        /// and the context are each wrapped without taking ownership before the managed call.
        /// </summary>
        static bool n_UpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_notificationBuilder, IntPtr native_downloadNotifications, IntPtr native_context)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Core.App.NotificationCompat.Builder notificationBuilder = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_notificationBuilder, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification> downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.FromJniHandle (native_downloadNotifications, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            return __this.UpdateGroupSummaryNotification (groupId, notificationBuilder, downloadNotifications, context);
        }
#pragma warning restore 169

        IntPtr id_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_;
        public unsafe bool UpdateGroupSummaryNotification (int groupId, global::AndroidX.Core.App.NotificationCompat.Builder notificationBuilder, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.DownloadNotification> downloadNotifications, global::Android.Content.Context context)
        {
            // The lookup uses the androidx Builder type in its descriptor. The descriptor must
            // match the Java method exactly, or the lookup fails.
            if (id_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ == IntPtr.Zero)
                id_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "updateGroupSummaryNotification", "(ILandroidx/core/app/NotificationCompat$Builder;Ljava/util/List;Landroid/content/Context;)Z");
            // The list is converted before the slots are filled, because slot 2 needs its local
            // reference.
            IntPtr native_downloadNotifications = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.DownloadNotification>.ToLocalJniHandle (downloadNotifications);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (groupId);
            __args [1] = new JValue (notificationBuilder == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationBuilder).Handle);
            __args [2] = new JValue (native_downloadNotifications);
            __args [3] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            // The boolean is saved before DeleteLocalRef, so the list reference is released only
            // after Java has finished with it.
            bool __ret = JNIEnv.CallBooleanMethod (Handle, id_updateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_, __args);
            JNIEnv.DeleteLocalRef (native_downloadNotifications);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for updateNotification(Builder, DownloadNotification, Context) called
        /// from Java.
        /// </summary>
        static Delegate cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_;
#pragma warning disable 169
        static Delegate GetUpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_Handler ()
        {
            if (cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ == null)
                cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_);
            return cb_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_;
        }

        static void n_UpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationBuilder, IntPtr native_downloadNotification, IntPtr native_context)
        {
            global::Com.Ralbevex.Fetch2.IFetchNotificationManager __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Core.App.NotificationCompat.Builder notificationBuilder = global::Java.Lang.Object.GetObject<global::AndroidX.Core.App.NotificationCompat.Builder> (native_notificationBuilder, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.DownloadNotification> (native_downloadNotification, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            // All three arguments are references wrapped with DoNotTransfer, and the managed
            // method returns nothing, so Java receives no value.
            __this.UpdateNotification (notificationBuilder, downloadNotification, context);
        }
#pragma warning restore 169

        IntPtr id_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_;
        public unsafe void UpdateNotification (global::AndroidX.Core.App.NotificationCompat.Builder notificationBuilder, global::Com.Ralbevex.Fetch2.DownloadNotification downloadNotification, global::Android.Content.Context context)
        {
            // The descriptor orders the parameters as Builder, DownloadNotification, Context with
            // a void return, and the three slots below follow that order.
            if (id_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ == IntPtr.Zero)
                id_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "updateNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/ralbevex/fetch2/DownloadNotification;Landroid/content/Context;)V");
            // Three stack slots, one per reference argument. Null arguments become IntPtr.Zero,
            // which Java receives as null.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (notificationBuilder == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationBuilder).Handle);
            __args [1] = new JValue (downloadNotification == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadNotification).Handle);
            __args [2] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            JNIEnv.CallVoidMethod (Handle, id_updateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_, __args);
        }

    }
}
