/*
 * Bridges a Java download-manager interface and its managed counterpart in both directions over
 * JNI. Each public method forwards a managed call to the Java object behind this wrapper. It looks
 * up and caches the Java method ID once, packs any arguments into a stack-allocated JValue array,
 * calls through JNIEnv and wraps the returned Java reference as a managed IFetch. Each static n_
 * method is the reverse path, entered from Java: it turns raw handles into managed objects without
 * taking ownership, calls the managed method and hands the result back as a new local reference.
 * The Get...Handler methods build the delegates that wrap those n_ methods and cache them in
 * static fields shared by all instances.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Ralbevex.Fetch2
{
    internal partial class IFetchInvoker
    {
#pragma warning disable 0169
        /// <summary>
        /// Entered from Java with the raw JNIEnv pointer, the Java receiver and two callback
        /// handles; the int and boolean arrive already converted to C# types. Every handle is read
        /// with DoNotTransfer because those references belong to the calling Java frame, so the
        /// managed wrappers must not release them.
        /// </summary>
        private static IntPtr n_ResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int downloadId, bool retryDownload, IntPtr native_func, IntPtr native_func2)
        {
            // GetObject finds or creates the managed peer for the Java receiver; the ! only
            // silences nullable warnings and performs no null check.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The first callback is typed IFunc2 and the second IFunc, in the same order as Func2
            // and Func in the Java descriptor used below.
            var func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc2>(native_func, JniHandleOwnership.DoNotTransfer)!;
            var func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle creates a new local reference for the managed result so that Java
            // receives a reference it can use after this method returns.
            var __ret = JNIEnv.ToLocalJniHandle(__this.ResetAutoRetryAttempts(downloadId, retryDownload, func, func2));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java resetAutoRetryAttempts overload taking int, boolean, Func2 and Func, and
        /// wraps the Fetch that Java returns as a managed IFetch.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch ResetAutoRetryAttempts(int downloadId, bool retryDownload, global::Com.Ralbevex.Fetch2core.IFunc2 func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "resetAutoRetryAttempts", "(IZLcom/ralbevex/fetch2core/Func2;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            // stackalloc holds the four arguments on the stack only for this call. Their order
            // must match the descriptor exactly, because JNI reads them by position and does not
            // check their types.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(downloadId);
            // JValue stores the bool as a Java boolean, matching the Z in the descriptor.
            __args[1] = new JValue(retryDownload);
            // A null callback is sent as a zero handle, which Java sees as null; otherwise the
            // Java handle behind the managed wrapper is passed.
            __args[2] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[3] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            // CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
            // managed wrapper, which then owns and releases it. That is why no DeleteLocalRef
            // follows here, unlike the list overloads below.
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate for n_Resume_I on first request and keeps it in a static field, so
        /// the same delegate object stays reachable for as long as native code may call through it.
        /// The cast selects the delegate type whose parameters match n_Resume_I: environment,
        /// receiver and one int.
        /// </summary>
        private static Delegate GetResume_IHandler()
        {
            if (cb_resume_I is null)
                cb_resume_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Resume_I);
            return cb_resume_I;
        }

        /// <summary>
        /// Reverse path for resume(int): the Java int arrives as a C# int, so only the receiver
        /// handle needs converting.
        /// </summary>
        private static IntPtr n_Resume_I(IntPtr jnienv, IntPtr native__this, int id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Resume(id));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java resume(int). JNI resolves overloads only by descriptor, so
        /// (I)Lcom/ralbevex/fetch2/Fetch; is what selects this overload among the resume methods.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(int id)
        {
            if (id_resume_I == IntPtr.Zero)
                id_resume_I = JNIEnv.GetMethodID(class_ref, "resume", "(I)Lcom/ralbevex/fetch2/Fetch;");
            // A single JValue slot carries the id.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(id);
            // Casting this to Java.Lang.Object exposes the handle of the Java object this wrapper
            // stands for, which becomes the receiver of the call.
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resume_I, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Uses the same lazy caching as the other handlers, here for the resume overload taking an
        /// int and two callbacks; its delegate type has one int followed by two handle parameters.
        /// </summary>
        private static Delegate GetResume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ is null)
                cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L)n_Resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Both callbacks are wrapped as IFunc here, unlike n_ResetAutoRetryAttempts, whose first
        /// callback is IFunc2.
        /// </summary>
        private static IntPtr n_Resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            var func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Resume(id, func, func2));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// The descriptor reads as int, Func, Func, and the JValue slots must follow that order.
        /// For example, swapping id and func would put an object handle where Java expects an int.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "resume", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            // Three slots: the id, then the two callback handles in descriptor order.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(id);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the resume overload whose only argument is a java.util.List, so its delegate
        /// type takes one object handle after the receiver.
        /// </summary>
        private static Delegate GetResume_Ljava_util_List_Handler()
        {
            if (cb_resume_Ljava_util_List_ is null)
                cb_resume_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Resume_Ljava_util_List_);
            return cb_resume_Ljava_util_List_;
        }

        /// <summary>
        /// The incoming list handle is wrapped by JavaList with DoNotTransfer, so the Java caller
        /// keeps ownership of that reference while the managed Resume sees it as an IList of Java
        /// Integer objects.
        /// </summary>
        private static IntPtr n_Resume_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Resume(ids));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Resume for a list of ids. A java.util.List holds objects, so the ids travel as
        /// Java.Lang.Integer rather than int.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
        {
            if (id_resume_Ljava_util_List_ == IntPtr.Zero)
                id_resume_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "resume", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;");
            // ToLocalJniHandle yields a local reference to a Java list holding ids, and this
            // method is responsible for deleting it.
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.ToLocalJniHandle(ids);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_ids);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resume_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!;
            // The list reference is deleted only after the call, because Java reads the list
            // during CallObjectMethod. Without this step, each call would leave one more local
            // reference in the current JNI frame, whose local reference table has limited room.
            JNIEnv.DeleteLocalRef(native_ids);
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the list-plus-two-callbacks overload of resume; its delegate type has three
        /// handle parameters after the receiver.
        /// </summary>
        private static Delegate GetResume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ is null)
                cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L)n_Resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Converts all three incoming handles without taking ownership. The list becomes a
        /// JavaList view and the callbacks become IFunc wrappers, then all three are forwarded in
        /// the same order.
        /// </summary>
        private static IntPtr n_Resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_ids, IntPtr native_func, IntPtr native_func2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer)!;
            var func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            var func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Resume(ids, func, func2));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Combines the list marshalling with the two callback slots. native_ids goes first to
        /// match the List in the descriptor and is released once Java returns.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "resume", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.ToLocalJniHandle(ids);
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(native_ids);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
            // Released after the call, for the same reason as in the single-list overload.
            JNIEnv.DeleteLocalRef(native_ids);
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// resumeAll takes no arguments, so its delegate type has only the environment and receiver
        /// parameters.
        /// </summary>
        private static Delegate GetResumeAllHandler()
        {
            if (cb_resumeAll is null)
                cb_resumeAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ResumeAll);
            return cb_resumeAll;
        }

        /// <summary>
        /// Reverse path for resumeAll(): only the receiver needs converting before the managed
        /// call.
        /// </summary>
        private static IntPtr n_ResumeAll(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.ResumeAll());
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// With no arguments, the call uses the CallObjectMethod overload that takes no JValue
        /// array, so nothing is stack-allocated here.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch ResumeAll()
        {
            if (id_resumeAll == IntPtr.Zero)
                id_resumeAll = JNIEnv.GetMethodID(class_ref, "resumeAll", "()Lcom/ralbevex/fetch2/Fetch;");
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resumeAll), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Uses the same one-int delegate type as the resume(int) handler, because the cast depends
        /// only on the parameter shape; the cached delegate is still kept in its own field.
        /// </summary>
        private static Delegate GetResumeGroup_IHandler()
        {
            if (cb_resumeGroup_I is null)
                cb_resumeGroup_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_ResumeGroup_I);
            return cb_resumeGroup_I;
        }

        /// <summary>
        /// Same handle shape as n_Resume_I, but the int is forwarded to ResumeGroup.
        /// </summary>
        private static IntPtr n_ResumeGroup_I(IntPtr jnienv, IntPtr native__this, int id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.ResumeGroup(id));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java resumeGroup(int). Its descriptor is identical to that of resume(int), so only
        /// the method name given to GetMethodID tells the two apart.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch ResumeGroup(int id)
        {
            if (id_resumeGroup_I == IntPtr.Zero)
                id_resumeGroup_I = JNIEnv.GetMethodID(class_ref, "resumeGroup", "(I)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(id);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resumeGroup_I, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the resumeGroup overload with an int and two callbacks, sharing its delegate
        /// type with the matching resume and retry overloads.
        /// </summary>
        private static Delegate GetResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ is null)
                cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L)n_ResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Wraps both callback handles as IFunc without taking ownership and forwards them after
        /// the id.
        /// </summary>
        private static IntPtr n_ResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            var func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.ResumeGroup(id, func, func2));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Group variant of the callback overload: the id fills slot 0 and the two callbacks follow
        /// in slots 1 and 2.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch ResumeGroup(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "resumeGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(id);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate for n_Retry_I in its own static field.
        /// </summary>
        private static Delegate GetRetry_IHandler()
        {
            if (cb_retry_I is null)
                cb_retry_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Retry_I);
            return cb_retry_I;
        }

        /// <summary>
        /// Reverse path for retry(int); only the receiver handle is converted.
        /// </summary>
        private static IntPtr n_Retry_I(IntPtr jnienv, IntPtr native__this, int id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Retry(id));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// retry(int) has the same descriptor as resume(int) and resumeGroup(int). Each keeps its
        /// own cached ID field, because a method ID is tied to one method name.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(int id)
        {
            if (id_retry_I == IntPtr.Zero)
                id_retry_I = JNIEnv.GetMethodID(class_ref, "retry", "(I)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(id);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_retry_I, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the retry overload taking an int and two callbacks.
        /// </summary>
        private static Delegate GetRetry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ is null)
                cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L)n_Retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Converts the receiver and both callbacks with DoNotTransfer, then hands the managed
        /// result back to Java as a fresh local reference.
        /// </summary>
        private static IntPtr n_Retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            var func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Retry(id, func, func2));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java retry with an id and two callbacks, packed in descriptor order. A null
        /// callback becomes a zero handle.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "retry", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(id);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the retry overload that takes only a java.util.List.
        /// </summary>
        private static Delegate GetRetry_Ljava_util_List_Handler()
        {
            if (cb_retry_Ljava_util_List_ is null)
                cb_retry_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Retry_Ljava_util_List_);
            return cb_retry_Ljava_util_List_;
        }

        /// <summary>
        /// The list is viewed through JavaList without taking ownership of the caller's reference.
        /// </summary>
        private static IntPtr n_Retry_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Retry(ids));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Retries a list of ids given as Java Integer objects and wraps the returned Fetch.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
        {
            if (id_retry_Ljava_util_List_ == IntPtr.Zero)
                id_retry_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "retry", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;");
            // Creates a local list reference that must be deleted after the call.
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.ToLocalJniHandle(ids);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_ids);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_retry_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!;
            // Deleted only after CallObjectMethod returns, because Java uses the list during the
            // call.
            JNIEnv.DeleteLocalRef(native_ids);
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for the retry overload with a list and two callbacks; it uses the same
        /// three-handle delegate type as the list-plus-callbacks resume overload.
        /// </summary>
        private static Delegate GetRetry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ is null)
                cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L)n_Retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Converts the list, then each callback, in the same order the Java caller passed them.
        /// </summary>
        private static IntPtr n_Retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_ids, IntPtr native_func, IntPtr native_func2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer)!;
            var func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            var func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.Retry(ids, func, func2));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// For example, retrying ids 3 and 7 with two callbacks sends a Java list of two Integers
        /// in slot 0 and the callback handles in slots 1 and 2, then deletes the list reference
        /// once Java returns.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "retry", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.ToLocalJniHandle(ids);
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(native_ids);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
            JNIEnv.DeleteLocalRef(native_ids);
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Handler for setDownloadConcurrentLimit, using the one-int delegate type shared with the
        /// resume, resumeGroup and retry handlers.
        /// </summary>
        private static Delegate GetSetDownloadConcurrentLimit_IHandler()
        {
            if (cb_setDownloadConcurrentLimit_I is null)
                cb_setDownloadConcurrentLimit_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_SetDownloadConcurrentLimit_I);
            return cb_setDownloadConcurrentLimit_I;
        }

        /// <summary>
        /// The limit arrives as a plain int and is forwarded unchanged to the managed
        /// implementation.
        /// </summary>
        private static IntPtr n_SetDownloadConcurrentLimit_I(IntPtr jnienv, IntPtr native__this, int downloadConcurrentLimit)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var __ret = JNIEnv.ToLocalJniHandle(__this.SetDownloadConcurrentLimit(downloadConcurrentLimit));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the limit unchanged to Java setDownloadConcurrentLimit(int). No range check is
        /// made on this side, so zero or negative values reach Java as given.
        /// </summary>
        public unsafe global::Com.Ralbevex.Fetch2.IFetch SetDownloadConcurrentLimit(int downloadConcurrentLimit)
        {
            if (id_setDownloadConcurrentLimit_I == IntPtr.Zero)
                id_setDownloadConcurrentLimit_I = JNIEnv.GetMethodID(class_ref, "setDownloadConcurrentLimit", "(I)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(downloadConcurrentLimit);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_setDownloadConcurrentLimit_I, __args), JniHandleOwnership.TransferLocalRef)!;
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// NetworkType is passed as an object handle, so this handler uses the one-object delegate
        /// type also used by the single-list overloads.
        /// </summary>
        private static Delegate GetSetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_Handler()
        {
            if (cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_ is null)
                cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_);
            return cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_;
        }

        /// <summary>
        /// NetworkType is resolved with GetObject, which requires a Java-bound class, so the
        /// managed value is a wrapper around the Java instance, not a C# enum.
        /// </summary>
        private static IntPtr n_SetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_(IntPtr jnienv, IntPtr native__this, IntPtr native_networkType)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var networkType = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType>(native_networkType, JniHandleOwnership.DoNotTransfer)!;
            // The result goes back to Java as a new local reference, as in the other reverse-path
            // methods.
            var __ret = JNIEnv.ToLocalJniHandle(__this.SetGlobalNetworkType(networkType));
            return __ret;
        }
#pragma warning restore 0169
    }
}
