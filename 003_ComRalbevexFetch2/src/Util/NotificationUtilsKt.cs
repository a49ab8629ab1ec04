/*
 * Lets .NET call the single static Java method onDownloadNotificationActionTriggered of
 * com/ralbevex/fetch2/util/NotificationUtilsKt. The call passes the Java handles of a Context, an
 * Intent and an IFetchNotificationManager, in signature order, through the static-method table in
 * _members. It keeps all three wrappers alive until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Util
{
        // Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.util']/class[@name='NotificationUtilsKt']"
    [Register ("com/ralbevex/fetch2/util/NotificationUtilsKt", DoNotGenerateAcw=true)]
    public sealed class NotificationUtilsKt : global::Java.Lang.Object {

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Links the Java class name to this type; the method ID named by __id is resolved through
        /// it on first use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/util/NotificationUtilsKt", typeof (NotificationUtilsKt));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Lets the runtime wrap an existing Java reference to this class, taking or borrowing it
        /// according to transfer.
        /// </summary>
        internal NotificationUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register ("onDownloadNotificationActionTriggered", "(Landroid/content/Context;Landroid/content/Intent;Lcom/ralbevex/fetch2/FetchNotificationManager;)V", "")]
        public static unsafe void OnDownloadNotificationActionTriggered (global::Android.Content.Context? context, global::Android.Content.Intent? intent, global::Com.Ralbevex.Fetch2.IFetchNotificationManager? fetchNotificationManager)
        {
            const string __id = "onDownloadNotificationActionTriggered.(Landroid/content/Context;Landroid/content/Intent;Lcom/ralbevex/fetch2/FetchNotificationManager;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // Null arguments are sent as Java nulls. fetchNotificationManager is an interface,
                // so an implementation that does not derive from Java.Lang.Object makes its cast
                // throw InvalidCastException before Java is reached.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                __args [2] = new JniArgumentValue ((fetchNotificationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchNotificationManager).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                // All three wrappers stay reachable so that none of their Java references is
                // released while the raw handles in __args are in use.
                GC.KeepAlive (context);
                GC.KeepAlive (intent);
                GC.KeepAlive (fetchNotificationManager);
            }
        }
    }
}
