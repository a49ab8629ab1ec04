/*
 * Bridges the Java delete, deleteAll, deleteAllInGroupWithStatus, deleteAllWithStatus, deleteGroup
 * and enableLogging methods of a Java Fetch implementation to managed code, in both directions.
 * Each public virtual method turns its managed arguments into JNI handles or primitives, calls the
 * Java method through the shared `_members` table using a "name.signature" key, and wraps the
 * returned Java object as an IFetch. Most methods also have a static cached delegate and a static
 * `n_` callback. When Java invokes the registered native method, the callback maps the raw handles
 * back to managed objects and calls the virtual method, so a C# override runs. Argument order and
 * count in each call must match the JNI signature in its Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Fetchns
{
    public partial class FetchImpl
    {
        /// <summary>
        /// The Register attribute ties this method to the Java method delete with signature (int,
        /// Func, Func) returning Fetch. The third string names the static method the runtime asks
        /// for the delegate when a managed subclass overrides this one.
        /// </summary>
        [Register("delete", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Delete(int id, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
        {
            // The lookup key is the Java method name, a dot, then the exact JNI signature.
            // `_members` resolves it to a Java method, so a single changed character here fails
            // only at call time, not at compile time.
            const string __id = "delete.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
            try {
                // The argument block is allocated on the stack, so the call makes no heap
                // allocation. Its length of 3 must equal the parameter count in the signature, and
                // slots are filled in Java parameter order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (id);
                // A null managed callback is sent as a zero handle, which Java receives as null.
                // Otherwise only the peer's raw handle is passed, not the managed object itself.
                __args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
                __args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
                // Dispatch is virtual on the Java side, so an override of delete in a Java
                // subclass of this instance's class is the one that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns it and releases it, so nothing here deletes `__rm`. The trailing ! only
                // silences the nullable warning and does not check for a null return.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Only handles were placed in `__args`, so without these calls the managed
                // callbacks could be collected, and their Java references released, while Java is
                // still running. Keeping them alive until the finally block closes that window.
                global::System.GC.KeepAlive (func);
                global::System.GC.KeepAlive (func2);
            }
        }
        /// <summary>
        /// This field caches the delegate for the delete(List) override callback. It stays null
        /// until the runtime first asks for it through the handler below.
        /// </summary>
        static Delegate? cb_delete_Ljava_util_List_;
        /// <summary>
        /// The runtime calls this handler, by the name given in the Register attribute, when it
        /// registers native methods for a managed subclass. It returns the same delegate on every
        /// later request.
        /// </summary>
        static Delegate GetDelete_Ljava_util_List_Handler() {
            // The marshal type name encodes the callback's shape: two pointers for the JNI
            // environment and `this`, one reference argument, then a reference return. This
            // matches `n_Delete_Ljava_util_List_`'s (IntPtr, IntPtr, IntPtr) returning IntPtr.
            if (cb_delete_Ljava_util_List_ == null)
                cb_delete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_Delete_Ljava_util_List_);
            return cb_delete_Ljava_util_List_;
        }

        /// <summary>
        /// Java enters managed code here when it calls delete(List) on an object whose class is
        /// overridden in C#. `native_ids` is a reference owned by the Java caller, valid only for
        /// the duration of this call.
        /// </summary>
        static IntPtr n_Delete_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
        {
            // DoNotTransfer is used because the caller still owns `native__this`. The existing
            // managed peer for that Java object is looked up, or a wrapper is made, without taking
            // over the reference.
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming java.util.List is exposed as a managed IList of Java Integer objects.
            // As with `this`, the reference stays owned by the Java caller.
            global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer)!;
            // The managed virtual Delete runs, so a C# override takes effect. Its IFetch result is
            // converted into a new local reference, which JNI returns to the Java caller as the
            // method's result.
            return JNIEnv.ToLocalJniHandle( __this.Delete (ids));
        }

        /// <summary>
        /// Managed entry point for Java delete(List). The list is passed as Java Integer objects
        /// rather than ints because the Java parameter is a List of boxed integers.
        /// </summary>
        [Register("delete", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_Ljava_util_List_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Delete(global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ids)
        {
            const string __id = "delete.(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;";
            // The managed list is turned into a local reference to a Java list before the call.
            // That local reference belongs to this method and must be released by it.
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
            try {
                // A single slot is needed, because the only argument is the list reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_ids);
                // If `ids` was null, the handle passed is expected to be zero, which Java sees as
                // a null list.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The wrapper takes ownership of the returned local reference, as in the other
                // overloads.
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // The local reference made for the list is deleted in finally, so it is released
                // even if the Java call throws. Otherwise repeated calls would fill the JNI local
                // reference table.
                JNIEnv.DeleteLocalRef (native_ids);
                // Keeps the managed list reachable until the Java call has returned and its
                // temporary reference is gone.
                global::System.GC.KeepAlive (ids);
            }
        }
        /// <summary>
        /// This field caches the delegate for the delete(List, Func, Func) override callback. It is
        /// created on first request and reused afterwards.
        /// </summary>
        static Delegate? cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate GetDelete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler() {
            if (cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L) n_Delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java calls this callback for the three-argument delete(List, Func, Func) when a C#
        /// override exists. All three incoming references stay owned by the Java caller.
        /// </summary>
        static IntPtr n_Delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The list wrapper and the two callback wrappers below are all made with
            // DoNotTransfer, because the Java caller still owns those references.
            global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
            // The result of the managed, possibly overridden, Delete becomes a new local reference
            // that is returned to Java.
            return JNIEnv.ToLocalJniHandle( __this.Delete (ids, func, func2));
        }

        /// <summary>
        /// Managed entry point for delete(List, Func, Func). It combines the list conversion of the
        /// single-list overload with the nullable callback handles of the int overload.
        /// </summary>
        [Register("delete", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Delete(global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ids, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
        {
            const string __id = "delete.(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
            // Must run before the try block, so the finally can always delete a valid handle for
            // the list.
            IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_ids);
                __args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
                // Slot order is list, first callback, second callback, matching the JNI signature
                // in `__id`.
                __args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Cleanup frees the temporary list reference and then keeps each managed argument
                // alive past the call. The callbacks need no DeleteLocalRef because their handles
                // belong to their peers, not to this method.
                JNIEnv.DeleteLocalRef (native_ids);
                global::System.GC.KeepAlive (ids);
                global::System.GC.KeepAlive (func);
                global::System.GC.KeepAlive (func2);
            }
        }
        /// <summary>
        /// This field caches the delegate for the no-argument deleteAll callback.
        /// </summary>
        static Delegate? cb_deleteAll;
        static Delegate GetDeleteAllHandler() {
            if (cb_deleteAll == null)
                cb_deleteAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_DeleteAll);
            return cb_deleteAll;
        }

        /// <summary>
        /// Java calls this for deleteAll() when a C# subclass overrides it. Only the receiver needs
        /// mapping, since there are no arguments.
        /// </summary>
        static IntPtr n_DeleteAll (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteAll ());
        }

        /// <summary>
        /// Managed entry point for Java deleteAll() with no arguments.
        /// </summary>
        [Register("deleteAll", "()Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAll()
        {
            const string __id = "deleteAll.()Lcom/ralbevex/fetch2/Fetch;";
            // Null is passed for the argument block because the Java method takes no parameters.
            // For the same reason there is nothing to keep alive, so no try/finally is needed.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        /// <summary>
        /// This field caches the delegate for the deleteAll(Func, Func) callback. The PPLL_L
        /// marshal type below means two pointers and two references in, with one reference
        /// returned.
        /// </summary>
        static Delegate? cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate GetDeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler() {
            if (cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L) n_DeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java calls this callback for deleteAll(Func, Func). Each callback handle may be zero
        /// when Java passed null.
        /// </summary>
        static IntPtr n_DeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteAll (func, func2));
        }

        /// <summary>
        /// Managed entry point for deleteAll(Func, Func). Either callback may be null.
        /// </summary>
        [Register("deleteAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAll(global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
        {
            const string __id = "deleteAll.(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
            try {
                // Two slots are needed, one for each callback handle, in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
                __args [1] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (func);
                global::System.GC.KeepAlive (func2);
            }
        }
        static Delegate? cb_deleteAllInGroupWithStatus_ILjava_util_List_;
        static Delegate GetDeleteAllInGroupWithStatus_ILjava_util_List_Handler() {
            if (cb_deleteAllInGroupWithStatus_ILjava_util_List_ == null)
                cb_deleteAllInGroupWithStatus_ILjava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L) n_DeleteAllInGroupWithStatus_ILjava_util_List_);
            return cb_deleteAllInGroupWithStatus_ILjava_util_List_;
        }

        /// <summary>
        /// The group id arrives as a plain int, so only `this` and the status list need mapping to
        /// managed objects.
        /// </summary>
        static IntPtr n_DeleteAllInGroupWithStatus_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming Java list is exposed as a managed IList of Status objects. The caller
            // keeps ownership of the list reference.
            global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteAllInGroupWithStatus (id, statuses));
        }

        /// <summary>
        /// Managed entry point for deleteAllInGroupWithStatus(int, List). The first argument is a
        /// primitive, and the second is a Java list that this method must create and free.
        /// </summary>
        [Register("deleteAllInGroupWithStatus", "(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllInGroupWithStatus_ILjava_util_List_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAllInGroupWithStatus(int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
        {
            const string __id = "deleteAllInGroupWithStatus.(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;";
            // A temporary Java list reference is created before the try block. The finally below
            // deletes it.
            IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (id);
                __args [1] = new JniArgumentValue (native_statuses);
                // The argument slots are the int id followed by the list handle, in the order of
                // signature (ILjava/util/List;).
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // This deletes only the temporary list reference this method created. The returned
                // Fetch reference is owned by its wrapper.
                JNIEnv.DeleteLocalRef (native_statuses);
                global::System.GC.KeepAlive (statuses);
            }
        }
        /// <summary>
        /// This field caches the delegate for the four-argument deleteAllInGroupWithStatus.
        /// PPILLL_L traces as env and `this` pointers, one int, three references, and a reference
        /// return.
        /// </summary>
        static Delegate? cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate GetDeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler() {
            if (cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILLL_L) n_DeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java calls this for the four-argument overload. The int id comes by value, and the three
        /// reference arguments are wrapped without taking ownership.
        /// </summary>
        static IntPtr n_DeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteAllInGroupWithStatus (id, statuses, func, func2));
        }

        /// <summary>
        /// Managed entry point for deleteAllInGroupWithStatus(int, List, Func, Func). It pairs the
        /// temporary list handling with the nullable callback handles.
        /// </summary>
        [Register("deleteAllInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAllInGroupWithStatus(int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
        {
            const string __id = "deleteAllInGroupWithStatus.(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
            IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
            try {
                // Four slots are filled, in order: id, status list, first callback, second
                // callback.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (id);
                __args [1] = new JniArgumentValue (native_statuses);
                __args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
                __args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // The temporary list reference is freed first, then all three managed reference
                // arguments are kept alive until after the call.
                JNIEnv.DeleteLocalRef (native_statuses);
                global::System.GC.KeepAlive (statuses);
                global::System.GC.KeepAlive (func);
                global::System.GC.KeepAlive (func2);
            }
        }
        /// <summary>
        /// This field caches the delegate for deleteAllWithStatus(Status). A single Status object
        /// is passed as a reference, not as a list.
        /// </summary>
        static Delegate? cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_;
        static Delegate GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler() {
            if (cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ == null)
                cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_);
            return cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_;
        }

        /// <summary>
        /// Java calls this for deleteAllWithStatus(Status) when a C# override exists.
        /// </summary>
        static IntPtr n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Status handle is wrapped as its managed peer. A zero handle gives no object,
            // even though the ! marks it as non-null.
            global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteAllWithStatus (status));
        }

        /// <summary>
        /// Managed entry point for deleteAllWithStatus(Status). Here the Status is an existing Java
        /// peer, so no temporary reference has to be created or freed.
        /// </summary>
        [Register("deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAllWithStatus(global::Com.Ralbevex.Fetch2.Status? status)
        {
            const string __id = "deleteAllWithStatus.(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The Status peer's own handle is passed, or zero for null. Because the handle is
                // owned by the peer, the finally only keeps the peer alive and does not delete
                // anything.
                __args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (status);
            }
        }
        /// <summary>
        /// This field caches the delegate for deleteAllWithStatus(Status, Func, Func). It has the
        /// same PPLLL_L shape as the three-reference delete overload.
        /// </summary>
        static Delegate? cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler() {
            if (cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L) n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java calls this for the three-argument deleteAllWithStatus. All three handles are
        /// borrowed from the caller.
        /// </summary>
        static IntPtr n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteAllWithStatus (status, func, func2));
        }

        /// <summary>
        /// Managed entry point for deleteAllWithStatus(Status, Func, Func). Any of the three
        /// arguments may be null and is then sent as a zero handle.
        /// </summary>
        [Register("deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAllWithStatus(global::Com.Ralbevex.Fetch2.Status? status, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
        {
            const string __id = "deleteAllWithStatus.(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // Slot order is status, then the two callbacks, matching the signature.
                __args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
                __args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
                __args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (status);
                global::System.GC.KeepAlive (func);
                global::System.GC.KeepAlive (func2);
            }
        }
        /// <summary>
        /// This field caches the delegate for deleteGroup(int). PPI_L means the two pointers, one
        /// int argument, and a reference return.
        /// </summary>
        static Delegate? cb_deleteGroup_I;
        static Delegate GetDeleteGroup_IHandler() {
            if (cb_deleteGroup_I == null)
                cb_deleteGroup_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L) n_DeleteGroup_I);
            return cb_deleteGroup_I;
        }

        /// <summary>
        /// Java calls this for deleteGroup(int). The id needs no conversion, so only the receiver
        /// is mapped.
        /// </summary>
        static IntPtr n_DeleteGroup_I (IntPtr jnienv, IntPtr native__this, int id)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteGroup (id));
        }

        /// <summary>
        /// Managed entry point for deleteGroup(int).
        /// </summary>
        [Register("deleteGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteGroup_IHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteGroup(int id)
        {
            const string __id = "deleteGroup.(I)Lcom/ralbevex/fetch2/Fetch;";
            // With only a primitive argument, no managed object has to be kept alive, so this
            // overload has no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (id);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
        /// <summary>
        /// This field caches the delegate for deleteGroup(int, Func, Func), whose marshal shape is
        /// PPILL_L.
        /// </summary>
        static Delegate? cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        static Delegate GetDeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler() {
            if (cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L) n_DeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        }

        /// <summary>
        /// Java calls this for deleteGroup(int, Func, Func). The int is passed by value and the two
        /// callback handles are borrowed.
        /// </summary>
        static IntPtr n_DeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.DeleteGroup (id, func, func2));
        }

        /// <summary>
        /// Managed entry point for deleteGroup(int, Func, Func).
        /// </summary>
        [Register("deleteGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetDeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteGroup(int id, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
        {
            const string __id = "deleteGroup.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (id);
                __args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
                __args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (func);
                global::System.GC.KeepAlive (func2);
            }
        }
        /// <summary>
        /// This field caches the delegate for enableLogging(boolean). The Z in PPZ_L is the JNI
        /// code for a boolean argument.
        /// </summary>
        static Delegate? cb_enableLogging_Z;
        static Delegate GetEnableLogging_ZHandler() {
            if (cb_enableLogging_Z == null)
                cb_enableLogging_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_L) n_EnableLogging_Z);
            return cb_enableLogging_Z;
        }

        /// <summary>
        /// Java calls this for enableLogging(boolean) when a C# override exists. The JNI boolean
        /// arrives already converted to a C# bool.
        /// </summary>
        static IntPtr n_EnableLogging_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.EnableLogging (enabled));
        }

        /// <summary>
        /// Managed entry point for Java enableLogging(boolean). Like the delete methods, it returns
        /// the Fetch that the Java method returns.
        /// </summary>
        [Register("enableLogging", "(Z)Lcom/ralbevex/fetch2/Fetch;", "GetEnableLogging_ZHandler")]
        public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch EnableLogging(bool enabled)
        {
            const string __id = "enableLogging.(Z)Lcom/ralbevex/fetch2/Fetch;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The bool is stored as a JNI boolean value, so, as with DeleteGroup(int), no handle
            // or keep-alive is involved.
            __args [0] = new JniArgumentValue (enabled);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }
}
