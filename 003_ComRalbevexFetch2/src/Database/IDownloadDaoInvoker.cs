/*
 * Wraps a Java object that implements the DownloadDao interface so managed code can call it
 * through IDownloadDao, and also supplies the native callbacks that let Java call a managed
 * IDownloadDao. Calls from C# look up each Java method ID once against the object's concrete class
 * (class_ref, captured in the constructor), put arguments into a stack-allocated JValue array,
 * invoke through JNIEnv and wrap returned local references as managed objects. Calls from Java
 * enter the static n_ methods, which resolve the managed peer without taking ownership of the
 * incoming handles, forward to the same interface member and hand results back as new local
 * references. class_ref must stay valid from construction until Dispose, which releases it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

using Com.Ralbevex.Fetch2;
using Com.Ralbevex.Fetch2.Database;
using Java.Lang;
using Java.Util;

namespace Com.Ralbevex.Fetch2.Database
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2.database']/interface[@name='DownloadDao']"
    [Register("com/ralbevex/fetch2/database/DownloadDao", DoNotGenerateAcw=true)]
    internal class IDownloadDaoInvoker : Java.Lang.Object, IDownloadDao {

        /// <summary>
        /// Peer metadata shared by all instances, keyed by the Java interface name and this managed
        /// type; it supplies the interface class reference that Validate checks against and is what
        /// JniPeerMembers returns.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/DownloadDao", typeof (IDownloadDaoInvoker));

        /// <summary>
        /// Handle to the Java interface class itself, not to the wrapped object's class, so in
        /// Validate any Java class that implements the interface passes the instance check.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hidden from the debugger and editor listings; it returns the same shared _members for
        /// every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the per-instance class_ref, so it holds a usable value only between the
        /// constructor and Dispose, which resets the field to zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed peer type recorded in _members, which is IDownloadDaoInvoker.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the runtime class of the wrapped Java object, set in the
        /// constructor; every GetMethodID below resolves against this class rather than the
        /// interface, and Dispose deletes it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Wraps a raw handle as IDownloadDao through the runtime's peer lookup; transfer states
        /// whether the caller's reference is handed over or kept by the caller.
        /// </summary>
        public static IDownloadDao GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDownloadDao> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor argument, so a mismatched handle throws before the base
        /// class takes it over; an object whose class does not implement DownloadDao yields an
        /// InvalidCastException that names its actual Java class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.ralbevex.fetch2.database.DownloadDao'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Testing for zero and then resetting to zero makes a repeated Dispose harmless: the
            // global reference is deleted once, and later calls find zero and skip the delete.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            // The base class then releases the wrapped object itself, after this class's own
            // reference has been cleared.
            base.Dispose (disposing);
        }

        public IDownloadDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference valid only in the current JNI frame; it is
            // promoted to a global one so later calls from other frames can use it, and the local
            // copy is deleted at once so the local reference table does not grow.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for calls from Java to getAllGroupIds; it is static, so one delegate
        /// serves all instances, and holding it in a field keeps it reachable after it is handed to
        /// the native side.
        /// </summary>
        static Delegate? cb_getAllGroupIds;
#pragma warning disable 0169
        /// <summary>
        /// Builds the wrapper delegate on the first request only; the cast fixes its native shape
        /// (env and this pointers in, an object handle out), and later requests return the cached
        /// instance.
        /// </summary>
        static Delegate GetGetAllGroupIdsHandler()
        {
            if (cb_getAllGroupIds is null)
                cb_getAllGroupIds = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAllGroupIds);
            return cb_getAllGroupIds;
        }

        /// <summary>
        /// Entry point when Java invokes getAllGroupIds on a managed implementation: it finds the
        /// managed peer for native__this without taking ownership, reads AllGroupIds, and converts
        /// the resulting list to a new local reference that Java receives as its return value.
        /// </summary>
        static nint n_GetAllGroupIds(IntPtr jnienv, nint native__this)
        {
            return JavaList<Java.Lang.Integer>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AllGroupIds); // !NRT! isn't impossible to be null
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cached per instance, where zero means not yet looked up; the descriptor
        /// ()Ljava/util/List; reads as no arguments, returning a java.util.List.
        /// </summary>
        IntPtr id_getAllGroupIds;
        public System.Collections.Generic.IList<Java.Lang.Integer> AllGroupIds {
            get {
                if (id_getAllGroupIds == IntPtr.Zero)
                    id_getAllGroupIds = JNIEnv.GetMethodID (class_ref, "getAllGroupIds", "()Ljava/util/List;");
                // CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
                // JavaList wrapper, which takes ownership of it, so no DeleteLocalRef follows
                // here.
                return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllGroupIds), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            }
        }

        /// <summary>
        /// Cached callback delegate for the single-item delete, built on first use by the handler
        /// below.
        /// </summary>
        static Delegate? cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_;
#pragma warning disable 0169
        /// <summary>
        /// The marshal shape here takes env, this and one object handle and returns nothing,
        /// matching n_Delete_Lcom_ralbevex_fetch2_database_DownloadInfo_.
        /// </summary>
        static Delegate GetDelete_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler()
        {
            if (cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ is null)
                cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Delete_Lcom_ralbevex_fetch2_database_DownloadInfo_);
            return cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_;
        }

        /// <summary>
        /// Java's delete with one DownloadInfo lands here; both the receiver and the argument are
        /// looked up with DoNotTransfer because Java still owns those references for the length of
        /// the call.
        /// </summary>
        static void n_Delete_Lcom_ralbevex_fetch2_database_DownloadInfo_(IntPtr jnienv, nint native__this, nint native_downloadInfo)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var downloadInfo = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>(native_downloadInfo, JniHandleOwnership.DoNotTransfer)!;
            __this.Delete(downloadInfo);
        }
#pragma warning restore 0169

        IntPtr id_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_;
        public unsafe void Delete (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
        {
            // The descriptor names one DownloadInfo argument and a void return (V); the list
            // overload uses a different descriptor and its own cached ID field.
            if (id_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ == IntPtr.Zero)
                id_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNIEnv.GetMethodID (class_ref, "delete", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V");
            // One JValue slot per Java parameter; stackalloc keeps the array on the stack, so it
            // needs no freeing and lasts only until the method returns.
            JValue* __args = stackalloc JValue [1];
            // A Java-backed object is passed by its existing handle, so unlike the list overloads
            // no temporary reference is created here and none is deleted afterwards.
            __args [0] = new JValue (downloadInfo);
            JNIEnv.CallVoidMethod (Handle, id_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_, __args);
        }

        /// <summary>
        /// Cached callback delegate for the list form of delete.
        /// </summary>
        static Delegate? cb_delete_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetDelete_Ljava_util_List_Handler()
        {
            if (cb_delete_Ljava_util_List_ is null)
                cb_delete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Delete_Ljava_util_List_);
            return cb_delete_Ljava_util_List_;
        }

        /// <summary>
        /// Entry point for Java's delete with a java.util.List; the list is wrapped with
        /// DoNotTransfer so Java keeps owning the reference while the managed Delete overload reads
        /// it as IList&lt;DownloadInfo&gt;.
        /// </summary>
        static void n_Delete_Ljava_util_List_(IntPtr jnienv, nint native__this, nint native_downloadInfoList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var downloadInfoList = JavaList<DownloadInfo>.FromJniHandle(native_downloadInfoList, JniHandleOwnership.DoNotTransfer)!;
            __this.Delete(downloadInfoList);
        }
#pragma warning restore 0169

        IntPtr id_delete_Ljava_util_List_;
        /// <summary>
        /// Same Java method name as the single-item Delete, told apart only by the
        /// (Ljava/util/List;)V descriptor.
        /// </summary>
        public unsafe void Delete (System.Collections.Generic.IList<DownloadInfo> downloadInfoList)
        {
            if (id_delete_Ljava_util_List_ == IntPtr.Zero)
                id_delete_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "delete", "(Ljava/util/List;)V");
            // ToLocalJniHandle yields a Java list handle for the managed list as a local reference
            // that this method must release.
            IntPtr native_downloadInfoList = JavaList<DownloadInfo>.ToLocalJniHandle (downloadInfoList);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_downloadInfoList);
            JNIEnv.CallVoidMethod (Handle, id_delete_Ljava_util_List_, __args);
            // The temporary list reference is released only after CallVoidMethod returns, because
            // Java reads the list during the call.
            JNIEnv.DeleteLocalRef (native_downloadInfoList);
        }

        /// <summary>
        /// Cached callback delegate for deleteAll.
        /// </summary>
        static Delegate? cb_deleteAll;
#pragma warning disable 0169
        static Delegate GetDeleteAllHandler()
        {
            if (cb_deleteAll is null)
                cb_deleteAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_DeleteAll);
            return cb_deleteAll;
        }

        /// <summary>
        /// No-argument callback: only env and this cross the boundary before the managed DeleteAll
        /// runs.
        /// </summary>
        static void n_DeleteAll(IntPtr jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DeleteAll();
        }
#pragma warning restore 0169

        IntPtr id_deleteAll;
        /// <summary>
        /// With no arguments there is no JValue array, so the plain CallVoidMethod overload is used
        /// and the method needs no unsafe context.
        /// </summary>
        public void DeleteAll ()
        {
            if (id_deleteAll == IntPtr.Zero)
                id_deleteAll = JNIEnv.GetMethodID (class_ref, "deleteAll", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_deleteAll);
        }

        /// <summary>
        /// Cached callback delegate for the no-argument get.
        /// </summary>
        static Delegate? cb_get;
#pragma warning disable 0169
        static Delegate GetGetHandler()
        {
            if (cb_get is null)
                cb_get = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Get);
            return cb_get;
        }

        /// <summary>
        /// Java's get() on a managed implementation returns the managed Get() result converted to a
        /// new local list reference.
        /// </summary>
        static nint n_Get(IntPtr jnienv, nint native__this)
        {
            return JavaList<DownloadInfo>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Get()); // !NRT! isn't impossible to be null
        }
#pragma warning restore 0169

        IntPtr id_get;
        /// <summary>
        /// One of three get overloads, told apart by descriptor only: ()List here, (I)DownloadInfo
        /// and (List)List below, each with its own cached ID field.
        /// </summary>
        public System.Collections.Generic.IList<DownloadInfo> Get ()
        {
            if (id_get == IntPtr.Zero)
                id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/util/List;");
            return JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for get with an int id.
        /// </summary>
        static Delegate? cb_get_I;
#pragma warning disable 0169
        /// <summary>
        /// The marshal shape carries an int after env and this; Java passes the id as a plain jint,
        /// not as a handle, so no conversion step precedes the call.
        /// </summary>
        static Delegate GetGet_IHandler()
        {
            if (cb_get_I is null)
                cb_get_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Get_I);
            return cb_get_I;
        }

        /// <summary>
        /// The single DownloadInfo result becomes a local reference through
        /// JNIEnv.ToLocalJniHandle, the single-object counterpart of JavaList.ToLocalJniHandle used
        /// by the list-returning callbacks.
        /// </summary>
        static nint n_Get_I(IntPtr jnienv, nint native__this, int id)
        {
            return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Get(id)); // !NRT! isn't impossible to be null
        }
#pragma warning restore 0169

        IntPtr id_get_I;
        public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo Get (int id)
        {
            // The descriptor (I)L...DownloadInfo; means one int argument and a DownloadInfo
            // result; it must match the Java signature exactly or the lookup fails.
            if (id_get_I == IntPtr.Zero)
                id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Lcom/ralbevex/fetch2/database/DownloadInfo;");
            JValue* __args = stackalloc JValue [1];
            // An int in a JValue is passed by value as a jint: for id 42 the Java method receives
            // 42 directly, with no reference to release afterwards.
            __args [0] = new JValue (id);
            // The returned local reference is wrapped with TransferLocalRef, so the resulting peer
            // takes it over.
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>(JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for get with a list of ids.
        /// </summary>
        static Delegate? cb_get_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetGet_Ljava_util_List_Handler()
        {
            if (cb_get_Ljava_util_List_ is null)
                cb_get_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Get_Ljava_util_List_);
            return cb_get_Ljava_util_List_;
        }

        /// <summary>
        /// The incoming ids list holds boxed java.lang.Integer objects, wrapped with DoNotTransfer
        /// so Java keeps owning it; the managed result goes back as a new local list reference.
        /// </summary>
        static nint n_Get_Ljava_util_List_(IntPtr jnienv, nint native__this, nint native_ids)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var ids = JavaList<Java.Lang.Integer>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.Get(ids));
        }
#pragma warning restore 0169

        IntPtr id_get_Ljava_util_List_;
        /// <summary>
        /// The ids are java.lang.Integer values rather than C# ints because they travel inside a
        /// java.util.List.
        /// </summary>
        public unsafe System.Collections.Generic.IList<DownloadInfo> Get (System.Collections.Generic.IList<Java.Lang.Integer> ids)
        {
            if (id_get_Ljava_util_List_ == IntPtr.Zero)
                id_get_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/util/List;)Ljava/util/List;");
            // Local reference to the ids list; it must stay alive until the Java call has
            // returned.
            IntPtr native_ids = JavaList<Java.Lang.Integer>.ToLocalJniHandle (ids);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_ids);
            // The result is captured as an owned wrapper first, and only then is the argument
            // reference deleted, so the argument outlives the call and the returned list is not
            // affected by the cleanup.
            var __rm = JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_get_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            JNIEnv.DeleteLocalRef (native_ids);
            return __rm;
        }

        /// <summary>
        /// Cached callback delegate for getByFile.
        /// </summary>
        static Delegate? cb_getByFile_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetByFile_Ljava_lang_String_Handler()
        {
            if (cb_getByFile_Ljava_lang_String_ is null)
                cb_getByFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetByFile_Ljava_lang_String_);
            return cb_getByFile_Ljava_lang_String_;
        }

        static nint n_GetByFile_Ljava_lang_String_(IntPtr jnienv, nint native__this, nint native_file)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetString produces a managed string from the Java string, and DoNotTransfer leaves
            // the original reference with Java.
            var file = JNIEnv.GetString(native_file, JniHandleOwnership.DoNotTransfer)!;
            // A single DownloadInfo result, so the single-object JNIEnv.ToLocalJniHandle is used.
            return JNIEnv.ToLocalJniHandle(__this.GetByFile(file)); // !NRT! isn't impossible to be null
        }
#pragma warning restore 0169

        IntPtr id_getByFile_Ljava_lang_String_;
        /// <summary>
        /// Takes a file string and returns one DownloadInfo, per the (Ljava/lang/String;)
        /// descriptor.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo GetByFile (string file)
        {
            if (id_getByFile_Ljava_lang_String_ == IntPtr.Zero)
                id_getByFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getByFile", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;");
            // NewString creates a Java string from the managed one as a local reference; it is
            // deleted only after the result has been wrapped.
            IntPtr native_file = JNIEnv.NewString (file);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_file);
            var __rm = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>(JNIEnv.CallObjectMethod  (Handle, id_getByFile_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            JNIEnv.DeleteLocalRef (native_file);
            return __rm;
        }

        /// <summary>
        /// Cached callback delegate for getByGroup.
        /// </summary>
        static Delegate? cb_getByGroup_I;
#pragma warning disable 0169
        static Delegate GetGetByGroup_IHandler()
        {
            if (cb_getByGroup_I is null)
                cb_getByGroup_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_GetByGroup_I);
            return cb_getByGroup_I;
        }

        /// <summary>
        /// The group arrives as a plain jint and the managed list result is returned to Java as a
        /// new local reference.
        /// </summary>
        static nint n_GetByGroup_I(IntPtr jnienv, nint native__this, int group)
        {
            return JavaList<DownloadInfo>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetByGroup(group)); // !NRT! isn't impossible to be null
        }
#pragma warning restore 0169

        IntPtr id_getByGroup_I;
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetByGroup (int group)
        {
            if (id_getByGroup_I == IntPtr.Zero)
                id_getByGroup_I = JNIEnv.GetMethodID (class_ref, "getByGroup", "(I)Ljava/util/List;");
            JValue* __args = stackalloc JValue [1];
            // The group number is passed by value, so only the returned list reference needs
            // ownership handling.
            __args [0] = new JValue (group);
            return JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getByGroup_I, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for getByGroupWithStatus.
        /// </summary>
        static Delegate? cb_getByGroupWithStatus_ILjava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// The marshal shape carries an int and then an object handle, in the same order as the
        /// Java parameters.
        /// </summary>
        static Delegate GetGetByGroupWithStatus_ILjava_util_List_Handler()
        {
            if (cb_getByGroupWithStatus_ILjava_util_List_ is null)
                cb_getByGroupWithStatus_ILjava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_GetByGroupWithStatus_ILjava_util_List_);
            return cb_getByGroupWithStatus_ILjava_util_List_;
        }

        static nint n_GetByGroupWithStatus_ILjava_util_List_(IntPtr jnienv, nint native__this, int group, nint native_statuses)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The statuses list is wrapped with DoNotTransfer; its elements are Java-backed Status
            // objects.
            var statuses = JavaList<Status>.FromJniHandle(native_statuses, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.GetByGroupWithStatus(group, statuses));
        }
#pragma warning restore 0169

        IntPtr id_getByGroupWithStatus_ILjava_util_List_;
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetByGroupWithStatus (int group, System.Collections.Generic.IList<Status> statuses)
        {
            if (id_getByGroupWithStatus_ILjava_util_List_ == IntPtr.Zero)
                id_getByGroupWithStatus_ILjava_util_List_ = JNIEnv.GetMethodID (class_ref, "getByGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;");
            IntPtr native_statuses = JavaList<Status>.ToLocalJniHandle (statuses);
            // Two slots in the order of the descriptor (ILjava/util/List;): for group 7 and a
            // two-item status list, slot 0 holds the int 7 and slot 1 the Java handle of the list;
            // swapping them would break the call.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (group);
            __args [1] = new JValue (native_statuses);
            var __rm = JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getByGroupWithStatus_ILjava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            // Only the statuses reference is deleted; group was passed by value and the result
            // reference now belongs to __rm.
            JNIEnv.DeleteLocalRef (native_statuses);
            return __rm;
        }

        /// <summary>
        /// Cached callback delegate for getByStatus with a single Status.
        /// </summary>
        static Delegate? cb_getByStatus_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
        static Delegate GetGetByStatus_Lcom_ralbevex_fetch2_Status_Handler()
        {
            if (cb_getByStatus_Lcom_ralbevex_fetch2_Status_ is null)
                cb_getByStatus_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetByStatus_Lcom_ralbevex_fetch2_Status_);
            return cb_getByStatus_Lcom_ralbevex_fetch2_Status_;
        }

        static nint n_GetByStatus_Lcom_ralbevex_fetch2_Status_(IntPtr jnienv, nint native__this, nint native_status)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Status argument is resolved to its managed peer with DoNotTransfer, like
            // DownloadInfo in the delete and insert callbacks.
            var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status>(native_status, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.GetByStatus(status));
        }
#pragma warning restore 0169

        IntPtr id_getByStatus_Lcom_ralbevex_fetch2_Status_;
        /// <summary>
        /// Single-Status overload; the list overload below shares the Java name getByStatus and
        /// differs only in its descriptor.
        /// </summary>
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetByStatus (global::Com.Ralbevex.Fetch2.Status status)
        {
            if (id_getByStatus_Lcom_ralbevex_fetch2_Status_ == IntPtr.Zero)
                id_getByStatus_Lcom_ralbevex_fetch2_Status_ = JNIEnv.GetMethodID (class_ref, "getByStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;");
            JValue* __args = stackalloc JValue [1];
            // Status is a Java-backed object and goes in by its existing handle, so there is no
            // temporary reference to clean up.
            __args [0] = new JValue (status);
            return JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getByStatus_Lcom_ralbevex_fetch2_Status_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for getByStatus with a list of statuses.
        /// </summary>
        static Delegate? cb_getByStatus_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetGetByStatus_Ljava_util_List_Handler()
        {
            if (cb_getByStatus_Ljava_util_List_ is null)
                cb_getByStatus_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetByStatus_Ljava_util_List_);
            return cb_getByStatus_Ljava_util_List_;
        }

        static nint n_GetByStatus_Ljava_util_List_(IntPtr jnienv, nint native__this, nint native_statuses)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var statuses = JavaList<Status>.FromJniHandle(native_statuses, JniHandleOwnership.DoNotTransfer)!;
            // Overload resolution on the list type routes this call to the list form of
            // GetByStatus, not the single-Status form.
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.GetByStatus(statuses));
        }
#pragma warning restore 0169

        IntPtr id_getByStatus_Ljava_util_List_;
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetByStatus (System.Collections.Generic.IList<Status> statuses)
        {
            if (id_getByStatus_Ljava_util_List_ == IntPtr.Zero)
                id_getByStatus_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "getByStatus", "(Ljava/util/List;)Ljava/util/List;");
            // Temporary Java list for the statuses, released after the result has been wrapped.
            IntPtr native_statuses = JavaList<Status>.ToLocalJniHandle (statuses);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_statuses);
            var __rm = JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getByStatus_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            JNIEnv.DeleteLocalRef (native_statuses);
            return __rm;
        }

        /// <summary>
        /// Cached callback delegate for getDownloadsByRequestIdentifier.
        /// </summary>
        static Delegate? cb_getDownloadsByRequestIdentifier_J;
#pragma warning disable 0169
        /// <summary>
        /// The marshal shape carries a long after env and this, matching the J letter in the Java
        /// descriptor.
        /// </summary>
        static Delegate GetGetDownloadsByRequestIdentifier_JHandler()
        {
            if (cb_getDownloadsByRequestIdentifier_J is null)
                cb_getDownloadsByRequestIdentifier_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_GetDownloadsByRequestIdentifier_J);
            return cb_getDownloadsByRequestIdentifier_J;
        }

        /// <summary>
        /// The identifier arrives as a 64-bit jlong and is passed unchanged to the managed
        /// implementation.
        /// </summary>
        static nint n_GetDownloadsByRequestIdentifier_J(IntPtr jnienv, nint native__this, long identifier)
        {
            return JavaList<DownloadInfo>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetDownloadsByRequestIdentifier(identifier)); // !NRT! isn't impossible to be null
        }
#pragma warning restore 0169

        IntPtr id_getDownloadsByRequestIdentifier_J;
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetDownloadsByRequestIdentifier (long identifier)
        {
            if (id_getDownloadsByRequestIdentifier_J == IntPtr.Zero)
                id_getDownloadsByRequestIdentifier_J = JNIEnv.GetMethodID (class_ref, "getDownloadsByRequestIdentifier", "(J)Ljava/util/List;");
            JValue* __args = stackalloc JValue [1];
            // A long in a JValue is a jlong, so the full 64-bit identifier reaches Java without
            // narrowing.
            __args [0] = new JValue (identifier);
            return JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDownloadsByRequestIdentifier_J, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for getDownloadsByTag.
        /// </summary>
        static Delegate? cb_getDownloadsByTag_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetDownloadsByTag_Ljava_lang_String_Handler()
        {
            if (cb_getDownloadsByTag_Ljava_lang_String_ is null)
                cb_getDownloadsByTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetDownloadsByTag_Ljava_lang_String_);
            return cb_getDownloadsByTag_Ljava_lang_String_;
        }

        static nint n_GetDownloadsByTag_Ljava_lang_String_(IntPtr jnienv, nint native__this, nint native_tag)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The tag string is turned into a managed string with DoNotTransfer before the managed
            // call.
            var tag = JNIEnv.GetString(native_tag, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.GetDownloadsByTag(tag));
        }
#pragma warning restore 0169

        IntPtr id_getDownloadsByTag_Ljava_lang_String_;
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetDownloadsByTag (string tag)
        {
            if (id_getDownloadsByTag_Ljava_lang_String_ == IntPtr.Zero)
                id_getDownloadsByTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getDownloadsByTag", "(Ljava/lang/String;)Ljava/util/List;");
            // The Java copy of the tag is a local reference, released after the result list has
            // been wrapped.
            IntPtr native_tag = JNIEnv.NewString (tag);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_tag);
            var __rm = JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDownloadsByTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            JNIEnv.DeleteLocalRef (native_tag);
            return __rm;
        }

        /// <summary>
        /// Cached callback delegate for getPendingDownloadsSorted.
        /// </summary>
        static Delegate? cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
        static Delegate GetGetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_Handler()
        {
            if (cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ is null)
                cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_);
            return cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_;
        }

        /// <summary>
        /// Resolves the Status argument and returns the managed result as a new local list
        /// reference.
        /// </summary>
        static nint n_GetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_(IntPtr jnienv, nint native__this, nint native_status)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status>(native_status, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.GetPendingDownloadsSorted(status));
        }
#pragma warning restore 0169

        IntPtr id_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_;
        /// <summary>
        /// Java-side method getPendingDownloadsSorted; its Desc counterpart below has the same
        /// descriptor and differs only by method name.
        /// </summary>
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetPendingDownloadsSorted (global::Com.Ralbevex.Fetch2.Status status)
        {
            if (id_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ == IntPtr.Zero)
                id_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ = JNIEnv.GetMethodID (class_ref, "getPendingDownloadsSorted", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (status);
            return JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for getPendingDownloadsSortedDesc.
        /// </summary>
        static Delegate? cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
        static Delegate GetGetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_Handler()
        {
            if (cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ is null)
                cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_);
            return cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_;
        }

        /// <summary>
        /// Same flow as the non-Desc callback above, forwarding to GetPendingDownloadsSortedDesc.
        /// </summary>
        static nint n_GetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_(IntPtr jnienv, nint native__this, nint native_status)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status>(native_status, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<DownloadInfo>.ToLocalJniHandle(__this.GetPendingDownloadsSortedDesc(status));
        }
#pragma warning restore 0169

        IntPtr id_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_;
        /// <summary>
        /// The name alone selects the Java method here, so the cached ID field must not be shared
        /// with the non-Desc variant.
        /// </summary>
        public unsafe System.Collections.Generic.IList<DownloadInfo> GetPendingDownloadsSortedDesc (global::Com.Ralbevex.Fetch2.Status status)
        {
            if (id_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ == IntPtr.Zero)
                id_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ = JNIEnv.GetMethodID (class_ref, "getPendingDownloadsSortedDesc", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (status);
            return JavaList<DownloadInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
        }

        /// <summary>
        /// Cached callback delegate for single-item insert.
        /// </summary>
        static Delegate? cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_;
#pragma warning disable 0169
        /// <summary>
        /// The marshal shape returns a long rather than a handle, because the single-item insert
        /// yields a primitive.
        /// </summary>
        static Delegate GetInsert_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler()
        {
            if (cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ is null)
                cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_J)n_Insert_Lcom_ralbevex_fetch2_database_DownloadInfo_);
            return cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_;
        }

        /// <summary>
        /// The long from the managed Insert goes straight back to Java as a jlong; no reference is
        /// created for it.
        /// </summary>
        static long n_Insert_Lcom_ralbevex_fetch2_database_DownloadInfo_(IntPtr jnienv, nint native__this, nint native_downloadInfo)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var downloadInfo = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>(native_downloadInfo, JniHandleOwnership.DoNotTransfer)!;
            return __this.Insert(downloadInfo);
        }
#pragma warning restore 0169

        IntPtr id_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_;
        /// <summary>
        /// Descriptor (L...DownloadInfo;)J: one DownloadInfo argument and a long result.
        /// </summary>
        public unsafe long Insert (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
        {
            if (id_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ == IntPtr.Zero)
                id_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNIEnv.GetMethodID (class_ref, "insert", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)J");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (downloadInfo);
            // CallLongMethod returns the primitive directly, so there is nothing to wrap or
            // release, unlike the list overload.
            return JNIEnv.CallLongMethod  (Handle, id_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_, __args);
        }

        /// <summary>
        /// Cached callback delegate for the list form of insert.
        /// </summary>
        static Delegate? cb_insert_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// This callback returns a handle because the list form of insert yields a java.util.List
        /// of Long rather than a primitive.
        /// </summary>
        static Delegate GetInsert_Ljava_util_List_Handler()
        {
            if (cb_insert_Ljava_util_List_ is null)
                cb_insert_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Insert_Ljava_util_List_);
            return cb_insert_Ljava_util_List_;
        }

        static nint n_Insert_Ljava_util_List_(IntPtr jnienv, nint native__this, nint native_downloadInfoList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var downloadInfoList = JavaList<DownloadInfo>.FromJniHandle(native_downloadInfoList, JniHandleOwnership.DoNotTransfer)!;
            // The managed list of java.lang.Long results goes back to Java as a new local list
            // reference.
            return JavaList<Java.Lang.Long>.ToLocalJniHandle(__this.Insert(downloadInfoList));
        }
#pragma warning restore 0169

        IntPtr id_insert_Ljava_util_List_;
        /// <summary>
        /// Shares the Java name insert with the single-item overload; the
        /// (Ljava/util/List;)Ljava/util/List; descriptor selects the list form.
        /// </summary>
        public unsafe System.Collections.Generic.IList<Java.Lang.Long> Insert (System.Collections.Generic.IList<DownloadInfo> downloadInfoList)
        {
            if (id_insert_Ljava_util_List_ == IntPtr.Zero)
                id_insert_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "insert", "(Ljava/util/List;)Ljava/util/List;");
            IntPtr native_downloadInfoList = JavaList<DownloadInfo>.ToLocalJniHandle (downloadInfoList);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_downloadInfoList);
            // The returned list holds boxed java.lang.Long values and is owned by __rm once
            // wrapped with TransferLocalRef.
            var __rm = JavaList<Java.Lang.Long>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_insert_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!; // !NRT! interface marked as non-nullable
            // The argument list reference is released after the result has been taken over, so
            // Java could read it for the whole call.
            JNIEnv.DeleteLocalRef (native_downloadInfoList);
            return __rm;
        }

        /// <summary>
        /// Cached callback delegate for single-item update.
        /// </summary>
        static Delegate? cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_;
#pragma warning disable 0169
        static Delegate GetUpdate_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler()
        {
            if (cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_ is null)
                cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Update_Lcom_ralbevex_fetch2_database_DownloadInfo_);
            return cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_;
        }

        /// <summary>
        /// Java's update with one DownloadInfo resolves both references with DoNotTransfer and
        /// forwards to the managed Update.
        /// </summary>
        static void n_Update_Lcom_ralbevex_fetch2_database_DownloadInfo_(IntPtr jnienv, nint native__this, nint native_download)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>(native_download, JniHandleOwnership.DoNotTransfer)!;
            __this.Update(download);
        }
#pragma warning restore 0169

        IntPtr id_update_Lcom_ralbevex_fetch2_database_DownloadInfo_;
        /// <summary>
        /// One DownloadInfo argument, void return; the list overload below uses its own ID field.
        /// </summary>
        public unsafe void Update (global::Com.Ralbevex.Fetch2.Database.DownloadInfo download)
        {
            if (id_update_Lcom_ralbevex_fetch2_database_DownloadInfo_ == IntPtr.Zero)
                id_update_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V");
            JValue* __args = stackalloc JValue [1];
            // Passed by existing handle, so no reference cleanup follows the call.
            __args [0] = new JValue (download);
            JNIEnv.CallVoidMethod (Handle, id_update_Lcom_ralbevex_fetch2_database_DownloadInfo_, __args);
        }

        /// <summary>
        /// Cached callback delegate for the list form of update.
        /// </summary>
        static Delegate? cb_update_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetUpdate_Ljava_util_List_Handler()
        {
            if (cb_update_Ljava_util_List_ is null)
                cb_update_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Update_Ljava_util_List_);
            return cb_update_Ljava_util_List_;
        }

        static void n_Update_Ljava_util_List_(IntPtr jnienv, nint native__this, nint native_downloadInfoList)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming list is wrapped with DoNotTransfer; Java keeps ownership of it.
            var downloadInfoList = JavaList<DownloadInfo>.FromJniHandle(native_downloadInfoList, JniHandleOwnership.DoNotTransfer)!;
            __this.Update(downloadInfoList);
        }
#pragma warning restore 0169

        IntPtr id_update_Ljava_util_List_;
        /// <summary>
        /// List overload of update, selected by the (Ljava/util/List;)V descriptor.
        /// </summary>
        public unsafe void Update (System.Collections.Generic.IList<DownloadInfo> downloadInfoList)
        {
            if (id_update_Ljava_util_List_ == IntPtr.Zero)
                id_update_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/util/List;)V");
            // Temporary Java list for the call, owned by this method.
            IntPtr native_downloadInfoList = JavaList<DownloadInfo>.ToLocalJniHandle (downloadInfoList);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_downloadInfoList);
            JNIEnv.CallVoidMethod (Handle, id_update_Ljava_util_List_, __args);
            // Released after the void call returns, the same clean-up order used by the other
            // list-argument methods.
            JNIEnv.DeleteLocalRef (native_downloadInfoList);
        }
    }
}
