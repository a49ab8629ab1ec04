/*
 * Lets managed code drive a Java com.ralbevex.fetch2.Fetch object through the IFetch interface,
 * and lets Java calls reach a managed IFetch. Going out, each public member looks up its JNI
 * method ID the first time it is used, keeps that ID in an instance field, and calls the Java
 * method on the wrapped handle, turning the result into a managed object. Coming in, each static
 * n_ method takes a Java-side call, finds the managed IFetch behind the handle, calls the same
 * member and hands the result back as a JNI handle. Each Get...Handler method builds the delegate
 * for its n_ method once and keeps it in a static field. The constructor checks the handle and
 * holds a global reference to the object's runtime class; every method-ID lookup goes through that
 * reference, and Dispose releases it.
 */
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Text;
using Java.Lang;
using Java.Util;
using Java.Util.Concurrent;
using Android.Runtime;


namespace Com.Ralbevex.Fetch2
{
    internal partial class IFetchInvoker : global::Java.Lang.Object, IFetch
    {
        /// <summary>
        /// Global reference to the wrapped object's runtime class. The constructor creates it and
        /// Dispose deletes it and sets it back to zero. Every GetMethodID call in this class
        /// resolves names against it, so lookups find the concrete class's implementation.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// The cb_ fields are static, so one delegate per callback serves every instance; each one
        /// stays null until its Get...Handler method is first called. The id_ fields are per
        /// instance and stay IntPtr.Zero until the matching member first runs.
        /// </summary>
        static Delegate? cb_getFetchConfiguration;
        IntPtr id_getFetchConfiguration;
        static Delegate? cb_isClosed;
        IntPtr id_isClosed;
        static Delegate? cb_getListenerSet;
        IntPtr id_getListenerSet;
        static Delegate? cb_getNamespace;
        IntPtr id_getNamespace;
        /// <summary>
        /// The suffix spells out the Java parameter types, so overloads get separate slots. For
        /// example, Z marks a boolean and the type names mark object parameters.
        /// </summary>
        static Delegate? cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_;
        IntPtr id_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_;
        static Delegate? cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_addListener_Lcom_ralbevex_fetch2_FetchListener_;
        IntPtr id_addListener_Lcom_ralbevex_fetch2_FetchListener_;
        /// <summary>
        /// The three addListener slots differ only by trailing booleans: none, one (Z) or two (ZZ).
        /// Each keeps its own method ID because JNI looks overloads up by full signature.
        /// </summary>
        static Delegate? cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z;
        IntPtr id_addListener_Lcom_ralbevex_fetch2_FetchListener_Z;
        static Delegate? cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ;
        IntPtr id_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ;
        static Delegate? cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
        IntPtr id_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
        static Delegate? cb_awaitFinish;
        IntPtr id_awaitFinish;
        static Delegate? cb_awaitFinishOrTimeout_J;
        IntPtr id_awaitFinishOrTimeout_J;
        /// <summary>
        /// cancel(int) and cancel(List) are Java overloads, so they need distinct IDs. The _I and
        /// _Ljava_util_List_ suffixes keep them apart, and the same split repeats for pause,
        /// remove, resume and retry.
        /// </summary>
        static Delegate? cb_cancel_I;
        IntPtr id_cancel_I;
        static Delegate? cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_cancel_Ljava_util_List_;
        IntPtr id_cancel_Ljava_util_List_;
        static Delegate? cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_cancelAll;
        IntPtr id_cancelAll;
        static Delegate? cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_deleteGroup_I;
        IntPtr id_deleteGroup_I;
        static Delegate? cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_enableLogging_Z;
        IntPtr id_enableLogging_Z;
        static Delegate? cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_freeze;
        IntPtr id_freeze;
        static Delegate? cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// Func2 is a separate callback type from Func, and this getDownload overload takes it in
        /// place of Func.
        /// </summary>
        static Delegate? cb_getDownload_ILcom_ralbevex_fetch2core_Func2_;
        IntPtr id_getDownload_ILcom_ralbevex_fetch2core_Func2_;
        static Delegate? cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloads_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloads_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_;
        IntPtr id_getFetchGroup_ILcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_;
        IntPtr id_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_pause_I;
        IntPtr id_pause_I;
        static Delegate? cb_pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_pause_Ljava_util_List_;
        IntPtr id_pause_Ljava_util_List_;
        static Delegate? cb_pause_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_pause_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_pauseAll;
        IntPtr id_pauseAll;
        static Delegate? cb_pauseGroup_I;
        IntPtr id_pauseGroup_I;
        static Delegate? cb_pauseGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_pauseGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_remove_I;
        IntPtr id_remove_I;
        static Delegate? cb_remove_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_remove_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_remove_Ljava_util_List_;
        IntPtr id_remove_Ljava_util_List_;
        static Delegate? cb_remove_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_remove_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_removeActiveDownloadsObserver_Lcom_ralbevex_fetch2core_FetchObserver_;
        IntPtr id_removeActiveDownloadsObserver_Lcom_ralbevex_fetch2core_FetchObserver_;
        static Delegate? cb_removeAll;
        IntPtr id_removeAll;
        static Delegate? cb_removeAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_removeAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_removeAllInGroupWithStatus_ILjava_util_List_;
        IntPtr id_removeAllInGroupWithStatus_ILjava_util_List_;
        static Delegate? cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_;
        IntPtr id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_;
        static Delegate? cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
        IntPtr id_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
        static Delegate? cb_removeGroup_I;
        IntPtr id_removeGroup_I;
        static Delegate? cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_;
        IntPtr id_removeListener_Lcom_ralbevex_fetch2_FetchListener_;
        static Delegate? cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// In this overload the two callbacks are of different types: a Func2 comes first and then
        /// a Func, after the int and boolean arguments.
        /// </summary>
        static Delegate? cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_resume_I;
        IntPtr id_resume_I;
        static Delegate? cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_resume_Ljava_util_List_;
        IntPtr id_resume_Ljava_util_List_;
        static Delegate? cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_resumeAll;
        IntPtr id_resumeAll;
        static Delegate? cb_resumeGroup_I;
        IntPtr id_resumeGroup_I;
        static Delegate? cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_retry_I;
        IntPtr id_retry_I;
        static Delegate? cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_retry_Ljava_util_List_;
        IntPtr id_retry_Ljava_util_List_;
        static Delegate? cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate? cb_setDownloadConcurrentLimit_I;
        IntPtr id_setDownloadConcurrentLimit_I;
        static Delegate? cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_;
        IntPtr id_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_;
        static Delegate? cb_unfreeze;
        IntPtr id_unfreeze;
        static Delegate? cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// updateRequest takes an int, a Request and a boolean before the usual pair of Func
        /// callbacks.
        /// </summary>
        static Delegate? cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        IntPtr id_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;

        /// <summary>
        /// This is the handle of the Java type com/ralbevex/fetch2/Fetch itself, unlike class_ref,
        /// which is the object's runtime class. Validate uses it for the instance check.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returns the shared member table. The Java.Interop runtime reads it to learn which
            // Java type and managed peer type this wrapper stands for.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Hands the base class the object's actual runtime class rather than the interface
            // class, so base-class JNI calls resolve against the concrete type.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed peer registered for the handle, or creates one. The transfer value
        /// says whether the caller's reference is taken over. The nullable return covers a zero
        /// handle.
        /// </summary>
        public static IFetch? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IFetch> (handle, transfer);
        }

        /// <summary>
        /// This runs as the argument to the base constructor, so it runs before any wrapper state
        /// exists. A handle whose object is not a com.ralbevex.fetch2.Fetch throws
        /// InvalidCastException, and the message names the object's actual Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // IsInstanceOf also passes for any class that implements the interface, so subclasses
            // and other implementations are accepted.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.ralbevex.fetch2.Fetch'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check and the reset on the next line let Dispose run more than once without
            // deleting the same global reference twice. The class reference is released before
            // base.Dispose handles the object handle.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs inside the base-constructor argument, so a handle of the wrong type throws
        /// before the base constructor or this body runs.
        /// </summary>
        public IFetchInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only in the current JNI
            // frame. It is promoted to a global reference so later calls from any thread can use
            // it. The local reference is then deleted at once so it does not take up a slot in the
            // local reference table.
            IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// The delegate is created on the first request and reused after that. Two threads racing
        /// here can each create one, and whichever is assigned last is the one kept.
        /// </summary>
        private static Delegate GetGetFetchConfigurationHandler ()
        {
            if (cb_getFetchConfiguration == null)
                cb_getFetchConfiguration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFetchConfiguration);
            return cb_getFetchConfiguration;
        }

        private static IntPtr n_GetFetchConfiguration (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the caller still owns the this reference. The wrapper
            // only borrows it to find the managed IFetch behind it.
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed result is turned into a new local reference that the Java side receives
            // as the return value.
            return JNIEnv.ToLocalJniHandle (__this.FetchConfiguration);
        }

        public global::Com.Ralbevex.Fetch2.FetchConfiguration FetchConfiguration {
            get {
                // The ID is looked up once per instance against class_ref. The signature says the
                // method takes no arguments and returns a FetchConfiguration.
                if (id_getFetchConfiguration == IntPtr.Zero)
                    id_getFetchConfiguration = JNIEnv.GetMethodID (class_ref, "getFetchConfiguration", "()Lcom/ralbevex/fetch2/FetchConfiguration;");
                // TransferLocalRef hands ownership of the local reference returned by
                // CallObjectMethod to the wrapper, which releases it. Without that, each call
                // would leave a local reference behind.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchConfiguration> (JNIEnv.CallObjectMethod (base.Handle, id_getFetchConfiguration), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        private static Delegate GetIsClosedHandler ()
        {
            if (cb_isClosed == null)
                cb_isClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsClosed);
            return cb_isClosed;
        }

        private static bool n_IsClosed (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsClosed;
        }

        public bool IsClosed {
            get {
                if (id_isClosed == IntPtr.Zero)
                    id_isClosed = JNIEnv.GetMethodID (class_ref, "isClosed", "()Z");
                // A Java boolean comes back as a primitive, so there is no reference to take over
                // or release.
                return JNIEnv.CallBooleanMethod (base.Handle, id_isClosed);
            }
        }

        private static Delegate GetGetListenerSetHandler ()
        {
            if (cb_getListenerSet == null)
                cb_getListenerSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListenerSet);
            return cb_getListenerSet;
        }

        private static IntPtr n_GetListenerSet (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed collection to a Java Set handle through JavaSet, so the Java
            // caller gets a java.util.Set.
            return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2.IFetchListener>.ToLocalJniHandle (__this.ListenerSet);
        }

        public global::System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2.IFetchListener> ListenerSet {
            get {
                if (id_getListenerSet == IntPtr.Zero)
                    id_getListenerSet = JNIEnv.GetMethodID (class_ref, "getListenerSet", "()Ljava/util/Set;");
                // The Java method returns a java.util.Set. JavaSet wraps it, and the managed side
                // sees it as an ICollection of listeners.
                return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2.IFetchListener>.FromJniHandle (JNIEnv.CallObjectMethod (base.Handle, id_getListenerSet), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        private static Delegate GetGetNamespaceHandler ()
        {
            if (cb_getNamespace == null)
                cb_getNamespace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNamespace);
            return cb_getNamespace;
        }

        private static IntPtr n_GetNamespace (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString creates a Java string from the managed value and returns it as the handle
            // for the Java caller.
            return JNIEnv.NewString (__this.Namespace);
        }

        public string Namespace {
            get {
                if (id_getNamespace == IntPtr.Zero)
                    id_getNamespace = JNIEnv.GetMethodID (class_ref, "getNamespace", "()Ljava/lang/String;");
                // GetString copies the Java string into a managed string and, through
                // TransferLocalRef, releases the local reference.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getNamespace), JniHandleOwnership.TransferLocalRef)!;
            }
        }

        private static Delegate GetAddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_Handler ()
        {
            if (cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ == null)
                cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_AddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_);
            return cb_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_;
        }

        /// <summary>
        /// The boolean comes through JNI as a plain value. The observer arrives as a raw handle
        /// that still has to be turned into a managed object.
        /// </summary>
        private static IntPtr n_AddActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ (IntPtr jnienv, IntPtr native__this, bool includeAddedDownloads, IntPtr native_fetchObserver)
        {
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The observer is not asserted non-null here, unlike __this, so a null Java argument
            // reaches the managed method as null.
            global::Com.Ralbevex.Fetch2core.IFetchObserver? fetchObserver = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFetchObserver> (native_fetchObserver, JniHandleOwnership.DoNotTransfer);
            // The managed implementation returns an IFetch, and the next line turns it back into a
            // handle for the Java caller.
            var __rm = __this.AddActiveDownloadsObserver (includeAddedDownloads, fetchObserver);
            return JNIEnv.ToLocalJniHandle (__rm);
        }

        public unsafe IFetch AddActiveDownloadsObserver (bool includeAddedDownloads, IFetchObserver? fetchObserver)
        {
            // The signature
            // "(ZLcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;" takes a
            // boolean and an observer and returns a Fetch. It must match the argument buffer below
            // slot for slot.
            if (id_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ == IntPtr.Zero)
                id_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_ = JNIEnv.GetMethodID (class_ref, "addActiveDownloadsObserver", "(ZLcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;");
            // The buffer has one JValue per Java parameter, here the boolean and the observer.
            // stackalloc needs the method to be unsafe, and the memory is freed automatically when
            // the method returns.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (includeAddedDownloads);
            // A null observer is passed to Java as a null reference. Otherwise the observer is
            // cast to Java.Lang.Object to get its handle. If the IFetchObserver implementation is
            // not a Java.Lang.Object, that cast throws InvalidCastException.
            __args [1] = new JValue (fetchObserver == null ? IntPtr.Zero : ((global::Java.Lang.Object)fetchObserver).Handle);
            // The returned Fetch is wrapped and takes over the local reference. The trailing !
            // marks the result as non-null for the compiler but does not check it at run time.
            var __rm = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (base.Handle, id_addActiveDownloadsObserver_ZLcom_ralbevex_fetch2core_FetchObserver_, __args), JniHandleOwnership.TransferLocalRef)!;
            return __rm;
        }

        private static Delegate GetAddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
        {
            if (cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_L) n_AddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// The parameter order mirrors the Java signature: a CompletedDownload, a boolean, then two
        /// Func callbacks. PPLZLL_L gives the matching delegate shape.
        /// </summary>
        private static IntPtr n_AddCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completedDownload, bool alertListeners, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The completed download is looked up with DoNotTransfer, because the caller keeps
            // ownership of that reference.
            global::Com.Ralbevex.Fetch2.CompletedDownload? completedDownload = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.CompletedDownload> (native_completedDownload, JniHandleOwnership.DoNotTransfer)!;
            // Both callbacks may be null. They are passed through unchanged, so the managed
            // AddCompletedDownload decides what a missing callback means.
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
            // The boolean is handed to the managed method unchanged, together with the wrapped
            // download and both callbacks.
            var __rm = __this.AddCompletedDownload (completedDownload, alertListeners, func, func2);
            // The IFetch the managed method returns becomes a local reference for the Java caller,
            // in the same way as the other object-returning callbacks.
            return JNIEnv.ToLocalJniHandle (__rm);
        }
    }
}
