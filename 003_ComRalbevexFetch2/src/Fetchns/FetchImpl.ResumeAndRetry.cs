/*
 * Lets C# code resume, retry and reset retry attempts for downloads, resume groups, and set the
 * concurrent download limit, by forwarding each call to the Java method with the same name and JNI
 * descriptor on the wrapped Java Fetch object. A call from C# packs its arguments into a
 * stack-allocated JNI argument array, invokes the Java method through the shared _members table,
 * and wraps the returned Java reference as IFetch. A call from Java into a C# subclass that
 * overrides one of these methods arrives through a static n_ method. That method's delegate is
 * created on first request by the matching Get…Handler, cached in a static cb_ field, and named by
 * the third string of a Register attribute. Object arguments are kept reachable until the Java
 * call returns, and Java lists built from ids are released as local references afterward.
 */
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Ralbevex.Fetch2.Fetchns
{
    public partial class FetchImpl
    {
        /// <summary>
        /// Maps this method to the Java resetAutoRetryAttempts with descriptor int (I), boolean
        /// (Z), a Func2 object, a Func object, returning Fetch. The third string names the static
        /// method the runtime asks for the callback delegate when Java calls an override.
        /// </summary>
        [Register("resetAutoRetryAttempts",
            "(IZLcom/ralbevex/fetch2core/Func2;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
            "GetResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch ResetAutoRetryAttempts(int downloadId, bool retryDownload,
            global::Com.Ralbevex.Fetch2core.IFunc2 func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // The try/finally makes sure the KeepAlive calls run even if the Java call throws, so
            // the wrappers whose handles were passed stay reachable for the whole call.
            try
            {
                // One JNI argument slot per Java parameter, filled in descriptor order. The array
                // lives on the stack and is gone when the method returns, so nothing is allocated
                // on the managed heap.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(downloadId);
                __args[1] = new JniArgumentValue(retryDownload);
                // A null argument becomes IntPtr.Zero, so Java receives null. Otherwise the
                // interface is cast to Java.Lang.Object to read its JNI handle, so an
                // implementation not derived from Java.Lang.Object throws InvalidCastException
                // here.
                __args[2] = new JniArgumentValue(func == null ? System.IntPtr.Zero : ((Object) func).Handle);
                __args[3] = new JniArgumentValue(func2 == null ? System.IntPtr.Zero : ((Object) func2).Handle);

                // The method is looked up by "name.descriptor", which must match the Register
                // attribute exactly. A mismatch fails at run time, not at compile time.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "resetAutoRetryAttempts.(IZLcom/ralbevex/fetch2core/Func2;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                // TransferLocalRef gives the returned local reference to the wrapper, so this
                // method does not delete it itself.
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the raw handles were passed to Java. Without these calls the GC could
                // collect func or func2 after their Handle was read and before Java finished using
                // them.
                System.GC.KeepAlive(func);
                System.GC.KeepAlive(func2);
            }
        }

        /// <summary>
        /// Creates the callback delegate for Resume(int) on first request and returns the cached
        /// one afterward. The delegate type has the same shape as n_Resume_I: two pointers and an
        /// int in, a pointer out.
        /// </summary>
        private static System.Delegate GetResume_IHandler()
        {
            if (cb_resume_I == null)
                cb_resume_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_Resume_I));
            return cb_resume_I;
        }

        /// <summary>
        /// Entry point when Java calls resume(int) on an object backed by a C# subclass.
        /// DoNotTransfer leaves ownership of native__this with the calling JNI frame.
        /// </summary>
        private static System.IntPtr n_Resume_I(System.IntPtr jnienv, System.IntPtr native__this, int id)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calling the virtual Resume runs the subclass override. The resulting IFetch is
            // turned into a new local reference that Java takes as the return value.
            return JNIEnv.ToLocalJniHandle(__this.Resume(id));
        }

        /// <summary>
        /// Resumes one download by its int id, passing it to the Java resume(int).
        /// </summary>
        [Register("resume", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetResume_IHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(int id)
        {
            // A single slot, because the Java method takes only the id.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(id);

            // The descriptor (I) selects the int overload of resume, not the list overload.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                "resume.(I)Lcom/ralbevex/fetch2/Fetch;",
                this,
                __args);
            // As in the other calls, the wrapper owns the returned local reference.
            return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached the same way as GetResume_IHandler, but the delegate takes an int and two object
        /// pointers to match
        /// n_Resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_.
        /// </summary>
        private static System.Delegate GetResume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILL_L(n_Resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_));
            return cb_resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java-to-C# entry for resume(int, Func, Func). It unwraps both function arguments before
        /// calling the three-argument C# override.
        /// </summary>
        private static System.IntPtr n_Resume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(System.IntPtr jnienv,
            System.IntPtr native__this, int id, System.IntPtr native_func, System.IntPtr native_func2)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both arguments are wrapped as IFunc with DoNotTransfer because their references
            // belong to the caller. A null Java argument arrives as a zero pointer.
            var func = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer);
            var func2 = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Resume(id, func, func2));
        }

        /// <summary>
        /// Descriptor reads int, Func, Func, returns Fetch. Both object parameters use the same
        /// Func type here, unlike ResetAutoRetryAttempts.
        /// </summary>
        [Register("resume",
            "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
            "GetResume_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(int id,
            global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // Same structure as ResetAutoRetryAttempts: the finally keeps func and func2 reachable
            // until the Java call is over.
            try
            {
                // Three slots, for id, func and func2, in descriptor order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(id);
                // Null maps to IntPtr.Zero. A non-null value must derive from Java.Lang.Object for
                // the cast to succeed.
                __args[1] = new JniArgumentValue(func == null ? System.IntPtr.Zero : ((Object) func).Handle);
                __args[2] = new JniArgumentValue(func2 == null ? System.IntPtr.Zero : ((Object) func2).Handle);

                // The descriptor picks the int-plus-two-Func overload of resume.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "resume.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                // Ownership of the returned local reference moves to the IFetch wrapper.
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                System.GC.KeepAlive(func);
                System.GC.KeepAlive(func2);
            }
        }

        /// <summary>
        /// Lazily creates and caches the delegate for the list overload of resume. It takes one
        /// object pointer for the list.
        /// </summary>
        private static System.Delegate GetResume_Ljava_util_List_Handler()
        {
            if (cb_resume_Ljava_util_List_ == null)
                cb_resume_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Resume_Ljava_util_List_));
            return cb_resume_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-C# entry for resume(List). The Java list is exposed to the override as an
        /// IList&lt;Integer&gt;.
        /// </summary>
        private static System.IntPtr n_Resume_Ljava_util_List_(System.IntPtr jnienv, System.IntPtr native__this,
            System.IntPtr native_ids)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle wraps the Java list with DoNotTransfer, because the caller still owns
            // that reference.
            var ids = Android.Runtime.JavaList<Integer>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Resume(ids));
        }

        /// <summary>
        /// Resumes several downloads at once. The ids are Java Integer objects, since a
        /// java.util.List cannot hold primitive ints.
        /// </summary>
        [Register("resume", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetResume_Ljava_util_List_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(IList<Integer> ids)
        {
            // Converts the C# list into a Java list local reference before the call. For example,
            // ids holding 3 and 7 become a java.util.List of two Integer values whose handle fills
            // the single argument slot.
            System.IntPtr native_ids = Android.Runtime.JavaList<Integer>.ToLocalJniHandle(ids);
            // The finally releases the list reference even if the Java call throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_ids);

                // The descriptor (Ljava/util/List;) selects the list overload rather than
                // resume(int).
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "resume.(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the local reference after the call keeps JNI's local reference table
                // from growing when this is called repeatedly in one native frame. It must come
                // after the invocation, which still uses the handle.
                JNIEnv.DeleteLocalRef(native_ids);
                // Keeps the C# list reachable until its Java copy or wrapper is no longer in use.
                System.GC.KeepAlive(ids);
            }
        }

        /// <summary>
        /// Cached delegate for the list-plus-two-Func resume. It takes three object pointers after
        /// the environment and instance pointers.
        /// </summary>
        private static System.Delegate GetResume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_L(n_Resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_));
            return cb_resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java-to-C# entry that unwraps the list and both functions, then calls the matching C#
        /// overload.
        /// </summary>
        private static System.IntPtr n_Resume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(
            System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_ids, System.IntPtr native_func,
            System.IntPtr native_func2)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The list and the two IFunc values are all wrapped without taking ownership of their
            // references.
            var ids = Android.Runtime.JavaList<Integer>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer);
            var func = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer);
            var func2 = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Resume(ids, func, func2));
        }

        /// <summary>
        /// Descriptor reads List, Func, Func, returns Fetch. It combines the list form with the two
        /// function arguments.
        /// </summary>
        [Register("resume",
            "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
            "GetResume_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Resume(IList<Integer> ids,
            global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // The Java list is created before the try, so the finally only runs once there is a
            // handle to delete.
            System.IntPtr native_ids = Android.Runtime.JavaList<Integer>.ToLocalJniHandle(ids);
            try
            {
                // Slot order follows the descriptor: the list handle first, then func, then func2.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_ids);
                __args[1] = new JniArgumentValue(func == null ? System.IntPtr.Zero : ((Object) func).Handle);
                __args[2] = new JniArgumentValue(func2 == null ? System.IntPtr.Zero : ((Object) func2).Handle);

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "resume.(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the list's local reference, then keeps ids, func and func2 reachable up
                // to this point, after the Java call has finished.
                JNIEnv.DeleteLocalRef(native_ids);
                System.GC.KeepAlive(ids);
                System.GC.KeepAlive(func);
                System.GC.KeepAlive(func2);
            }
        }

        /// <summary>
        /// Cached delegate for resumeAll. It takes only the environment and instance pointers
        /// because the Java method has no parameters.
        /// </summary>
        private static System.Delegate GetResumeAllHandler()
        {
            if (cb_resumeAll == null)
                cb_resumeAll = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ResumeAll));
            return cb_resumeAll;
        }

        /// <summary>
        /// Java-to-C# entry for resumeAll. It only needs to recover the C# instance before calling
        /// the override.
        /// </summary>
        private static System.IntPtr n_ResumeAll(System.IntPtr jnienv, System.IntPtr native__this)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ResumeAll());
        }

        /// <summary>
        /// Resumes everything through the Java resumeAll. No argument array is built.
        /// </summary>
        [Register("resumeAll", "()Lcom/ralbevex/fetch2/Fetch;", "GetResumeAllHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch ResumeAll()
        {
            // Passing null as the argument pointer is valid here because the descriptor ()
            // declares no parameters.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                "resumeAll.()Lcom/ralbevex/fetch2/Fetch;",
                this,
                null);
            return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for resumeGroup(int). It has the same int shape as the Resume(int)
        /// callback.
        /// </summary>
        private static System.Delegate GetResumeGroup_IHandler()
        {
            if (cb_resumeGroup_I == null)
                cb_resumeGroup_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_ResumeGroup_I));
            return cb_resumeGroup_I;
        }

        /// <summary>
        /// Java-to-C# entry for resumeGroup(int). It forwards the int unchanged to the virtual
        /// ResumeGroup.
        /// </summary>
        private static System.IntPtr n_ResumeGroup_I(System.IntPtr jnienv, System.IntPtr native__this, int id)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ResumeGroup(id));
        }

        /// <summary>
        /// Resumes a group by its int id through the Java resumeGroup(int).
        /// </summary>
        [Register("resumeGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetResumeGroup_IHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch ResumeGroup(int id)
        {
            // One slot holding the group id.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(id);

            // The descriptor picks the int-only resumeGroup overload.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                "resumeGroup.(I)Lcom/ralbevex/fetch2/Fetch;",
                this,
                __args);
            return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for resumeGroup with two Func arguments. It reuses the
        /// int-plus-two-pointers delegate shape from the Resume overload.
        /// </summary>
        private static System.Delegate GetResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILL_L(n_ResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_));
            return cb_resumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java-to-C# entry for resumeGroup(int, Func, Func). Both functions are unwrapped before
        /// the override is called.
        /// </summary>
        private static System.IntPtr n_ResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(
            System.IntPtr jnienv, System.IntPtr native__this, int id, System.IntPtr native_func, System.IntPtr native_func2)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var func = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer);
            var func2 = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ResumeGroup(id, func, func2));
        }

        /// <summary>
        /// Descriptor reads int, Func, Func, returns Fetch, mirroring the three-argument Resume but
        /// targeting resumeGroup.
        /// </summary>
        [Register("resumeGroup",
            "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
            "GetResumeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch ResumeGroup(int id,
            global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // The finally guards func and func2 exactly as in Resume(int, IFunc, IFunc).
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(func == null ? System.IntPtr.Zero : ((Object) func).Handle);
                __args[2] = new JniArgumentValue(func2 == null ? System.IntPtr.Zero : ((Object) func2).Handle);

                // Only the method name differs from the matching resume call, so the name in this
                // string is what routes the call to resumeGroup.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "resumeGroup.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                System.GC.KeepAlive(func);
                System.GC.KeepAlive(func2);
            }
        }

        /// <summary>
        /// Cached delegate for retry(int). It has the same shape as the Resume(int) and
        /// ResumeGroup(int) callbacks.
        /// </summary>
        private static System.Delegate GetRetry_IHandler()
        {
            if (cb_retry_I == null)
                cb_retry_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_Retry_I));
            return cb_retry_I;
        }

        /// <summary>
        /// Java-to-C# entry for retry(int). It calls the virtual Retry so a C# override runs.
        /// </summary>
        private static System.IntPtr n_Retry_I(System.IntPtr jnienv, System.IntPtr native__this, int id)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Retry(id));
        }

        /// <summary>
        /// Retries one download by its int id through the Java retry(int).
        /// </summary>
        [Register("retry", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetRetry_IHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(int id)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(id);

            // The descriptor (I) selects the int overload of retry.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                "retry.(I)Lcom/ralbevex/fetch2/Fetch;",
                this,
                __args);
            return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for retry with an int and two Func arguments.
        /// </summary>
        private static System.Delegate GetRetry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILL_L(n_Retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_));
            return cb_retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Unwraps both functions with DoNotTransfer and forwards them with the id to the C# Retry
        /// override.
        /// </summary>
        private static System.IntPtr n_Retry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(
            System.IntPtr jnienv, System.IntPtr native__this, int id, System.IntPtr native_func, System.IntPtr native_func2)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var func = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer);
            var func2 = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Retry(id, func, func2));
        }

        /// <summary>
        /// Descriptor reads int, Func, Func, returns Fetch.
        /// </summary>
        [Register("retry",
            "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
            "GetRetry_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(int id,
            global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // Keeps func and func2 alive across the Java call, whether it returns or throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(func == null ? System.IntPtr.Zero : ((Object) func).Handle);
                __args[2] = new JniArgumentValue(func2 == null ? System.IntPtr.Zero : ((Object) func2).Handle);

                // The descriptor picks retry(int, Func, Func) over the other three retry
                // overloads.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "retry.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                System.GC.KeepAlive(func);
                System.GC.KeepAlive(func2);
            }
        }

        /// <summary>
        /// Cached delegate for the list overload of retry.
        /// </summary>
        private static System.Delegate GetRetry_Ljava_util_List_Handler()
        {
            if (cb_retry_Ljava_util_List_ == null)
                cb_retry_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Retry_Ljava_util_List_));
            return cb_retry_Ljava_util_List_;
        }

        /// <summary>
        /// Java-to-C# entry for retry(List). It exposes the Java list as IList&lt;Integer&gt; to
        /// the override.
        /// </summary>
        private static System.IntPtr n_Retry_Ljava_util_List_(System.IntPtr jnienv, System.IntPtr native__this,
            System.IntPtr native_ids)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var ids = Android.Runtime.JavaList<Integer>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Retry(ids));
        }

        /// <summary>
        /// Retries several downloads. The ids are Java Integer objects, as in
        /// Resume(IList&lt;Integer&gt;).
        /// </summary>
        [Register("retry", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetRetry_Ljava_util_List_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(IList<Integer> ids)
        {
            // Builds the Java list local reference. It is deleted in the finally below.
            System.IntPtr native_ids = Android.Runtime.JavaList<Integer>.ToLocalJniHandle(ids);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_ids);

                // The descriptor (Ljava/util/List;) selects the list overload of retry.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "retry.(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the Java list reference after the call so repeated calls do not pile up
                // local references.
                JNIEnv.DeleteLocalRef(native_ids);
                System.GC.KeepAlive(ids);
            }
        }

        /// <summary>
        /// Cached delegate for retry with a list and two Func arguments. It takes three object
        /// pointers.
        /// </summary>
        private static System.Delegate GetRetry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_L(n_Retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_));
            return cb_retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Unwraps the list and both functions, then calls the four-way overload's C# counterpart
        /// with the same argument order.
        /// </summary>
        private static System.IntPtr n_Retry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(
            System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_ids, System.IntPtr native_func,
            System.IntPtr native_func2)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var ids = Android.Runtime.JavaList<Integer>.FromJniHandle(native_ids, JniHandleOwnership.DoNotTransfer);
            var func = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer);
            var func2 = Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Retry(ids, func, func2));
        }

        /// <summary>
        /// Descriptor reads List, Func, Func, returns Fetch.
        /// </summary>
        [Register("retry",
            "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
            "GetRetry_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Retry(IList<Integer> ids,
            global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // The list handle is created outside the try, so the finally never deletes a handle
            // that was not obtained.
            System.IntPtr native_ids = Android.Runtime.JavaList<Integer>.ToLocalJniHandle(ids);
            try
            {
                // Slot order: list handle, func, func2, matching the descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_ids);
                __args[1] = new JniArgumentValue(func == null ? System.IntPtr.Zero : ((Object) func).Handle);
                __args[2] = new JniArgumentValue(func2 == null ? System.IntPtr.Zero : ((Object) func2).Handle);

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                    "retry.(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;",
                    this,
                    __args);
                return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the list's local reference first, then keeps every managed argument
                // reachable until here.
                JNIEnv.DeleteLocalRef(native_ids);
                System.GC.KeepAlive(ids);
                System.GC.KeepAlive(func);
                System.GC.KeepAlive(func2);
            }
        }

        /// <summary>
        /// Cached delegate for setDownloadConcurrentLimit(int).
        /// </summary>
        private static System.Delegate GetSetDownloadConcurrentLimit_IHandler()
        {
            if (cb_setDownloadConcurrentLimit_I == null)
                cb_setDownloadConcurrentLimit_I =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetDownloadConcurrentLimit_I));
            return cb_setDownloadConcurrentLimit_I;
        }

        /// <summary>
        /// Java-to-C# entry that passes the int limit unchanged to the virtual
        /// SetDownloadConcurrentLimit.
        /// </summary>
        private static System.IntPtr n_SetDownloadConcurrentLimit_I(System.IntPtr jnienv, System.IntPtr native__this,
            int downloadConcurrentLimit)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetDownloadConcurrentLimit(downloadConcurrentLimit));
        }

        /// <summary>
        /// Sends the limit to the Java setDownloadConcurrentLimit. This wrapper does no range
        /// check, so any int, including zero or a negative value, reaches Java as given.
        /// </summary>
        [Register("setDownloadConcurrentLimit", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetSetDownloadConcurrentLimit_IHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch SetDownloadConcurrentLimit(int downloadConcurrentLimit)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(downloadConcurrentLimit);

            // The result is a Fetch, so calls can be chained on the returned IFetch.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(
                "setDownloadConcurrentLimit.(I)Lcom/ralbevex/fetch2/Fetch;",
                this,
                __args);
            return Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(__rm.Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for setGlobalNetworkType. It takes one object pointer for the
        /// NetworkType argument.
        /// </summary>
        private static System.Delegate GetSetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_Handler()
        {
            if (cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_ == null)
                cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_ =
                    JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_));
            return cb_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_;
        }

        /// <summary>
        /// Java-to-C# entry for setGlobalNetworkType. It wraps the Java NetworkType object before
        /// calling the C# method.
        /// </summary>
        private static System.IntPtr n_SetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_(System.IntPtr jnienv,
            System.IntPtr native__this, System.IntPtr native_networkType)
        {
            var __this = Object.GetObject<FetchImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The NetworkType is wrapped with DoNotTransfer because the calling frame keeps
            // ownership of that reference.
            var networkType = Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType>(native_networkType,
                JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetGlobalNetworkType(networkType));
        }
    }
}
