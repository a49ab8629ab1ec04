/*
 * Binds a Java notification manager that turns download state into Android notifications. It
 * creates notification channels, supplies NotificationCompat builders, updates per-download and
 * group summary notifications, and decides whether a notification should be updated or cancelled.
 * It also provides pending intents for notification actions, together with a broadcast receiver
 * and action string for receiving them, which it can register and unregister. Android framework
 * types and the AndroidX NotificationCompat.Builder cross the boundary through their existing
 * bindings. Each member's Register attribute maps it to a Java method and names a handler getter
 * on IFetchNotificationManagerInvoker.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace Com.Ralbevex.Fetch2
{
    [global::Android.Runtime.Register("com/ralbevex/fetch2/FetchNotificationManager", "", "Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker")]
    public partial interface IFetchNotificationManager : global::Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// "(I)V" means it takes the int notification id and returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("cancelNotification", "(I)V", "GetCancelNotification_IHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void CancelNotification(int notificationId);
        [global::Android.Runtime.Register("cancelOngoingNotifications", "()V", "GetCancelOngoingNotificationsHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void CancelOngoingNotifications();
        /// <summary>
        /// Both arguments are Android framework types, android/content/Context and
        /// android/app/NotificationManager, passed as their managed bindings.
        /// </summary>
        [global::Android.Runtime.Register("createNotificationChannels", "(Landroid/content/Context;Landroid/app/NotificationManager;)V", "GetCreateNotificationChannels_Landroid_content_Context_Landroid_app_NotificationManager_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void CreateNotificationChannels(Context context, NotificationManager notificationManager);
        /// <summary>
        /// "DownloadNotification$ActionType" is JNI notation for a nested class, surfaced as
        /// DownloadNotification.ActionType. The return is an android.app.PendingIntent.
        /// </summary>
        [global::Android.Runtime.Register("getActionPendingIntent", "(Lcom/ralbevex/fetch2/DownloadNotification;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;", "GetGetActionPendingIntent_Lcom_ralbevex_fetch2_DownloadNotification_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public PendingIntent GetActionPendingIntent(Com.Ralbevex.Fetch2.DownloadNotification downloadNotification, Com.Ralbevex.Fetch2.DownloadNotification.ActionType actionType);
        /// <summary>
        /// "(ILandroid/content/Context;)Ljava/lang/String;" means an int id and a Context go in,
        /// and a Java String comes back as a C# string.
        /// </summary>
        [global::Android.Runtime.Register("getChannelId", "(ILandroid/content/Context;)Ljava/lang/String;", "GetGetChannelId_ILandroid_content_Context_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public string GetChannelId(int notificationId, Context context);
        [global::Android.Runtime.Register("getDownloadNotificationTitle", "(Lcom/ralbevex/fetch2/Download;)Ljava/lang/String;", "GetGetDownloadNotificationTitle_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public string GetDownloadNotificationTitle(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("getFetchInstanceForNamespace", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchInstanceForNamespace_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public Com.Ralbevex.Fetch2.IFetch GetFetchInstanceForNamespace(string @namespace);
        /// <summary>
        /// This takes the int group id, a java.util.List of DownloadNotification surfaced as IList,
        /// and the nested ActionType, and returns a PendingIntent for acting on the whole group.
        /// </summary>
        [global::Android.Runtime.Register("getGroupActionPendingIntent", "(ILjava/util/List;Lcom/ralbevex/fetch2/DownloadNotification$ActionType;)Landroid/app/PendingIntent;", "GetGetGroupActionPendingIntent_ILjava_util_List_Lcom_ralbevex_fetch2_DownloadNotification_ActionType_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public PendingIntent GetGroupActionPendingIntent(int groupId, System.Collections.Generic.IList<Com.Ralbevex.Fetch2.DownloadNotification> downloadNotifications, Com.Ralbevex.Fetch2.DownloadNotification.ActionType actionType);
        /// <summary>
        /// "(II)" is notification id then group id, both int. Passing them in the wrong order
        /// compiles silently, so callers must keep this order.
        /// </summary>
        [global::Android.Runtime.Register("getNotificationBuilder", "(II)Landroidx/core/app/NotificationCompat$Builder;", "GetGetNotificationBuilder_IIHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public NotificationCompat.Builder GetNotificationBuilder(int notificationId, int groupId);
        [global::Android.Runtime.Register("getSubtitleText", "(Landroid/content/Context;Lcom/ralbevex/fetch2/DownloadNotification;)Ljava/lang/String;", "GetGetSubtitleText_Landroid_content_Context_Lcom_ralbevex_fetch2_DownloadNotification_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public string GetSubtitleText(Context context, Com.Ralbevex.Fetch2.DownloadNotification downloadNotification);
        /// <summary>
        /// Only a getter is registered, mapped to Java getBroadcastReceiver, so the property is
        /// read-only from managed code.
        /// </summary>
        public global::Android.Content.BroadcastReceiver BroadcastReceiver
        {
            [global::Android.Runtime.Register("getBroadcastReceiver", "()Landroid/content/BroadcastReceiver;", "GetGetBroadcastReceiverHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
            get;
        }
        /// <summary>
        /// A read-only string mapped to Java getNotificationManagerAction, with a Java String
        /// return surfaced as C# string.
        /// </summary>
        public string NotificationManagerAction
        {
            [global::Android.Runtime.Register("getNotificationManagerAction", "()Ljava/lang/String;", "GetGetNotificationManagerActionHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
            get;
        }
        /// <summary>
        /// The J return of getNotificationTimeOutMillis maps to a C# long.
        /// </summary>
        public long NotificationTimeOutMillis
        {
            [global::Android.Runtime.Register("getNotificationTimeOutMillis", "()J", "GetGetNotificationTimeOutMillisHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
            get;
        }
        /// <summary>
        /// "(I)V" means it receives only the int group id.
        /// </summary>
        [global::Android.Runtime.Register("notify", "(I)V", "GetNotify_IHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void Notify(int groupId);
        /// <summary>
        /// The Z return maps to bool. The only argument is the download whose state is posted.
        /// </summary>
        [global::Android.Runtime.Register("postDownloadUpdate", "(Lcom/ralbevex/fetch2/Download;)Z", "GetPostDownloadUpdate_Lcom_ralbevex_fetch2_Download_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public bool PostDownloadUpdate(Com.Ralbevex.Fetch2.IDownload download);
        [global::Android.Runtime.Register("registerBroadcastReceiver", "()V", "GetRegisterBroadcastReceiverHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void RegisterBroadcastReceiver();
        /// <summary>
        /// Takes a DownloadNotification and returns a Z boolean, surfaced as bool, deciding whether
        /// that notification is cancelled.
        /// </summary>
        [global::Android.Runtime.Register("shouldCancelNotification", "(Lcom/ralbevex/fetch2/DownloadNotification;)Z", "GetShouldCancelNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public bool ShouldCancelNotification(Com.Ralbevex.Fetch2.DownloadNotification downloadNotification);
        [global::Android.Runtime.Register("shouldUpdateNotification", "(Lcom/ralbevex/fetch2/DownloadNotification;)Z", "GetShouldUpdateNotification_Lcom_ralbevex_fetch2_DownloadNotification_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public bool ShouldUpdateNotification(Com.Ralbevex.Fetch2.DownloadNotification downloadNotification);
        [global::Android.Runtime.Register("unregisterBroadcastReceiver", "()V", "GetUnregisterBroadcastReceiverHandler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void UnregisterBroadcastReceiver();
        /// <summary>
        /// The signature types the builder as androidx/core/app/NotificationCompat$Builder, and the
        /// connector string must match the invoker's getter exactly as written. The Z return
        /// surfaces as bool. Arguments are the int group id, the builder, a java.util.List of
        /// DownloadNotification, then the Context.
        /// </summary>
        [global::Android.Runtime.Register("updateGroupSummaryNotification", "(ILandroidx/core/app/NotificationCompat$Builder;Ljava/util/List;Landroid/content/Context;)Z", "GetUpdateGroupSummaryNotification_ILandroid_support_v4_app_NotificationCompat_Builder_Ljava_util_List_Landroid_content_Context_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public bool UpdateGroupSummaryNotification(int groupId, NotificationCompat.Builder notificationBuilder, System.Collections.Generic.IList<Com.Ralbevex.Fetch2.DownloadNotification> downloadNotifications, Context context);
        /// <summary>
        /// Arguments are a builder, a single DownloadNotification and a Context, and it returns
        /// void. The builder is the one the caller passes in, for example one obtained from
        /// GetNotificationBuilder.
        /// </summary>
        [global::Android.Runtime.Register("updateNotification", "(Landroidx/core/app/NotificationCompat$Builder;Lcom/ralbevex/fetch2/DownloadNotification;Landroid/content/Context;)V", "GetUpdateNotification_Landroid_support_v4_app_NotificationCompat_Builder_Lcom_ralbevex_fetch2_DownloadNotification_Landroid_content_Context_Handler:Com.Ralbevex.Fetch2.IFetchNotificationManagerInvoker, Fetch2Bindings.Droid")]
        public void UpdateNotification(NotificationCompat.Builder notificationBuilder, Com.Ralbevex.Fetch2.DownloadNotification downloadNotification, Context context);
    }
}
