/*
 * Bridges a set of cancel, delete and close operations between managed code and a Java object
 * through JNI, in both directions. Outbound, each public method looks up its Java method ID on
 * first use and caches it, packs any arguments into a stack-allocated JValue array, and calls the
 * Java method on Handle. Every public method except Close wraps the returned Java reference as an
 * IFetch. Inbound, each static n_ method receives raw JNI handles, wraps them as managed objects
 * without taking ownership, calls the matching interface method and, where a value is returned,
 * hands it back as a new local reference. The Get...Handler methods build and cache the delegate
 * that exposes each n_ method, and every overload keeps its own ID field and delegate field
 * because a JNI method ID belongs to one exact signature.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Ralbevex.Fetch2core;

namespace Com.Ralbevex.Fetch2
{
    internal partial class IFetchInvoker
    {
        /// <summary>
        /// Holds the JNI method ID for cancelAll with two function arguments; IntPtr.Zero means it
        /// has not been looked up yet, and after the first lookup every later call reuses it.
        /// </summary>
        IntPtr id_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// Either function may be null, in which case Java receives a null reference in that
        /// position.
        /// </summary>
        public unsafe IFetch CancelAll(global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            // The signature string must match the Java method exactly, parameter and return types
            // included; a mismatch makes the lookup fail at the first call.
            if (id_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "cancelAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            // Two slots, one per Java parameter in declaration order; stackalloc puts the array on
            // the stack, which is why the method is marked unsafe.
            JValue* __args = stackalloc JValue[2];
            // A func is passed by its underlying Java handle; the cast to Java.Lang.Object
            // requires func to be a Java-backed object, or the cast throws.
            __args[0] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[1] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            // CallObjectMethod returns a fresh local reference, and TransferLocalRef hands it to
            // the wrapper, which becomes responsible for it, so no DeleteLocalRef follows here.
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for Java calls to cancelGroup(int); null until GetCancelGroup_IHandler
        /// first runs.
        /// </summary>
        static Delegate? cb_cancelGroup_I;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate once and returns the same instance afterwards; the static field
        /// keeps it reachable for as long as native code may call it.
        /// </summary>
        static Delegate GetCancelGroup_IHandler()
        {
            // The cast fixes a delegate type whose parameters (two pointers and an int) and
            // reference-typed return match n_CancelGroup_I.
            if (cb_cancelGroup_I == null)
                cb_cancelGroup_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_CancelGroup_I);
            return cb_cancelGroup_I!;
        }

        /// <summary>
        /// Entry point for Java calling cancelGroup(int) on a managed implementation; jnienv and
        /// native__this are the raw environment and receiver, and id arrives as a plain int.
        /// </summary>
        static IntPtr n_CancelGroup_I(IntPtr jnienv, IntPtr native__this, int id)
        {
            // DoNotTransfer because the receiver reference belongs to the Java caller for the
            // duration of the call; taking ownership would release a reference the caller still
            // holds.
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed result is turned into a new local reference, which is what a JNI method
            // returning an object must hand back.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.CancelGroup(id));
        }
#pragma warning restore 0169

        /// <summary>
        /// Kept apart from the ID of the three-argument cancelGroup overload, since each JNI
        /// signature has its own method ID.
        /// </summary>
        IntPtr id_cancelGroup_I;
        /// <summary>
        /// Only the int id is passed, so no handle conversion or cleanup is needed.
        /// </summary>
        public unsafe IFetch CancelGroup(int id)
        {
            if (id_cancelGroup_I == IntPtr.Zero)
                id_cancelGroup_I = JNIEnv.GetMethodID(class_ref, "cancelGroup", "(I)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(id);
            // Example: CancelGroup(7) looks up the ID once, sends 7, and returns the resulting
            // Java object wrapped as IFetch.
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_cancelGroup_I, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the cancelGroup overload that takes an id plus two function objects.
        /// </summary>
        static Delegate? cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
#pragma warning disable 0169
        /// <summary>
        /// The PPILL_L delegate type matches the two JNI pointers, the int and the two reference
        /// parameters of the n_ method, with a reference return.
        /// </summary>
        static Delegate GetCancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L)n_CancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_!;
        }

        /// <summary>
        /// native_func and native_func2 are JNI references; each is wrapped as IFunc before the
        /// managed overload is called.
        /// </summary>
        static IntPtr n_CancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wrapping without transfer leaves the Java caller's references untouched.
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            // Arguments keep their Java order: id first, then func, then func2.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.CancelGroup(id, func, func2));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for the (int, Func, Func) overload of cancelGroup.
        /// </summary>
        IntPtr id_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// Follows the same path as CancelAll, with the int id placed before the two handles.
        /// </summary>
        public unsafe IFetch CancelGroup(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "cancelGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            // Three slots matching (I, Func, Func) in that order; reordering them would send the
            // wrong values to the Java parameters.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(id);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate for Java calling close(), which takes no arguments and returns nothing.
        /// </summary>
        static Delegate? cb_close;
#pragma warning disable 0169
        /// <summary>
        /// The PP_V delegate type has only the environment and receiver pointers and a void return.
        /// </summary>
        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Close);
            return cb_close!;
        }

        /// <summary>
        /// Nothing is returned to Java, so no handle is created.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            // Receiver lookup and ownership are the same as in the other n_ methods.
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Close();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for close(), looked up with the "()V" signature on first use.
        /// </summary>
        IntPtr id_close;
        /// <summary>
        /// The only method here with no return value, so CallVoidMethod is used and no wrapper is
        /// produced; with no arguments, no JValue array is needed and the method is not unsafe.
        /// </summary>
        public void Close()
        {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID(class_ref, "close", "()V");
            JNIEnv.CallVoidMethod(Handle, id_close);
        }

        /// <summary>
        /// Delegate cache for delete(int).
        /// </summary>
        static Delegate? cb_delete_I;
#pragma warning disable 0169
        static Delegate GetDelete_IHandler()
        {
            if (cb_delete_I == null)
                cb_delete_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Delete_I);
            return cb_delete_I!;
        }

        /// <summary>
        /// Mirrors n_CancelGroup_I: wraps the receiver, calls Delete(id) on the managed object, and
        /// returns the result as a local reference.
        /// </summary>
        static IntPtr n_Delete_I(IntPtr jnienv, IntPtr native__this, int id)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Delete(id));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for delete(int); separate from the (int, Func, Func) and list-based delete
        /// overloads.
        /// </summary>
        IntPtr id_delete_I;
        /// <summary>
        /// Example: Delete(3) sends the single JValue 3 and wraps the returned reference.
        /// </summary>
        public unsafe IFetch Delete(int id)
        {
            if (id_delete_I == IntPtr.Zero)
                id_delete_I = JNIEnv.GetMethodID(class_ref, "delete", "(I)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(id);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_delete_I, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for delete with an id and two function objects.
        /// </summary>
        static Delegate? cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
#pragma warning disable 0169
        static Delegate GetDelete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_L)n_Delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_!;
        }

        /// <summary>
        /// Receives id as an int and both functions as references, wrapping each without ownership
        /// before forwarding.
        /// </summary>
        static IntPtr n_Delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Delete(id, func, func2));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for delete(int, Func, Func).
        /// </summary>
        IntPtr id_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// A null func or func2 reaches Java as a null reference; otherwise that object's Handle is
        /// sent.
        /// </summary>
        public unsafe IFetch Delete(int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "delete", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(id);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for delete(List).
        /// </summary>
        static Delegate? cb_delete_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetDelete_Ljava_util_List_Handler()
        {
            if (cb_delete_Ljava_util_List_ == null)
                cb_delete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Delete_Ljava_util_List_);
            return cb_delete_Ljava_util_List_!;
        }

        /// <summary>
        /// native_ids is a reference to a Java list of Integer objects, owned by the caller.
        /// </summary>
        static IntPtr n_Delete_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java list as an IList of Java.Lang.Integer without taking ownership of the
            // caller's reference.
            global::System.Collections.Generic.IList<Java.Lang.Integer>? ids = global::Android.Runtime.JavaList<Java.Lang.Integer>.FromJniHandle(native_ids, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Delete(ids));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for delete(List).
        /// </summary>
        IntPtr id_delete_Ljava_util_List_;
        /// <summary>
        /// Elements are Java.Lang.Integer rather than int because a Java List holds boxed objects.
        /// </summary>
        public unsafe IFetch Delete(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
        {
            if (id_delete_Ljava_util_List_ == IntPtr.Zero)
                id_delete_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "delete", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;");
            // Converts the managed list into a Java list and yields a local reference that this
            // method owns and must release; for example, ids holding 4 and 9 become a Java list of
            // two Integer objects.
            var native_ids = global::Android.Runtime.JavaList<Java.Lang.Integer>.ToLocalJniHandle(ids);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_ids);
            // The result is wrapped before the list reference is released, and TransferLocalRef
            // gives the returned reference to the wrapper.
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_delete_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
            // Releases the list reference created above, which is needed only during the call;
            // without this it would stay alive until the native frame ends, using up a slot in the
            // JNI local reference table.
            JNIEnv.DeleteLocalRef(native_ids);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for delete(List, Func, Func).
        /// </summary>
        static Delegate? cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
#pragma warning disable 0169
        static Delegate GetDelete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L)n_Delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_!;
        }

        /// <summary>
        /// Combines the list handling of the single-list overload with the two function wrappers.
        /// </summary>
        static IntPtr n_Delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_ids, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The list is wrapped without ownership, like the receiver and the functions below.
            global::System.Collections.Generic.IList<Java.Lang.Integer>? ids = global::Android.Runtime.JavaList<Java.Lang.Integer>.FromJniHandle(native_ids, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Delete(ids, func, func2));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for delete(List, Func, Func).
        /// </summary>
        IntPtr id_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// The list handle is created and released inside this call, while the two callbacks are
        /// passed by their existing handles.
        /// </summary>
        public unsafe IFetch Delete(global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "delete", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            // The list reference is created before the JValue array so its handle can fill slot 0.
            var native_ids = global::Android.Runtime.JavaList<Java.Lang.Integer>.ToLocalJniHandle(ids);
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(native_ids);
            __args[1] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[2] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_delete_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
            // Only the list is released here; the function handles belong to their managed
            // wrappers, not to this method.
            JNIEnv.DeleteLocalRef(native_ids);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for deleteAll().
        /// </summary>
        static Delegate? cb_deleteAll;
#pragma warning disable 0169
        static Delegate GetDeleteAllHandler()
        {
            if (cb_deleteAll == null)
                cb_deleteAll = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_DeleteAll);
            return cb_deleteAll!;
        }

        /// <summary>
        /// Takes only the environment and receiver, and returns the managed result as a local
        /// reference.
        /// </summary>
        static IntPtr n_DeleteAll(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle( __this.DeleteAll());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for deleteAll().
        /// </summary>
        IntPtr id_deleteAll;
        /// <summary>
        /// With no arguments, CallObjectMethod is called without a JValue array and the method
        /// needs no unsafe context.
        /// </summary>
        public IFetch DeleteAll()
        {
            if (id_deleteAll == IntPtr.Zero)
                id_deleteAll = JNIEnv.GetMethodID(class_ref, "deleteAll", "()Lcom/ralbevex/fetch2/Fetch;");
            // The null-forgiving operator only silences the compiler; a null reference from Java
            // still reaches the caller as null.
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_deleteAll), JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Delegate cache for deleteAll(Func, Func).
        /// </summary>
        static Delegate? cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
#pragma warning disable 0169
        static Delegate GetDeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_DeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_!;
        }

        /// <summary>
        /// Both function references are wrapped without ownership before DeleteAll(func, func2) is
        /// called.
        /// </summary>
        static IntPtr n_DeleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DeleteAll(func, func2));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for deleteAll(Func, Func).
        /// </summary>
        IntPtr id_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// Packs its arguments like CancelAll: two slots, each holding a handle or a null
        /// reference.
        /// </summary>
        public unsafe IFetch DeleteAll(global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "deleteAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[1] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_deleteAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for deleteAllInGroupWithStatus(int, List).
        /// </summary>
        static Delegate? cb_deleteAllInGroupWithStatus_ILjava_util_List_;
#pragma warning disable 0169
        static Delegate GetDeleteAllInGroupWithStatus_ILjava_util_List_Handler()
        {
            if (cb_deleteAllInGroupWithStatus_ILjava_util_List_ == null)
                cb_deleteAllInGroupWithStatus_ILjava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_L)n_DeleteAllInGroupWithStatus_ILjava_util_List_);
            return cb_deleteAllInGroupWithStatus_ILjava_util_List_!;
        }

        /// <summary>
        /// id comes in as an int and native_statuses as a reference to a Java list of Status
        /// objects.
        /// </summary>
        static IntPtr n_DeleteAllInGroupWithStatus_ILjava_util_List_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Each element is read as a Status wrapper, and the list is wrapped without taking the
            // caller's reference.
            global::System.Collections.Generic.IList<Status>? statuses = global::Android.Runtime.JavaList<Status>.FromJniHandle(native_statuses, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DeleteAllInGroupWithStatus(id, statuses));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for deleteAllInGroupWithStatus(int, List).
        /// </summary>
        IntPtr id_deleteAllInGroupWithStatus_ILjava_util_List_;
        /// <summary>
        /// Example: id 5 with statuses a and b sends JValue 5 and a fresh Java list of two Status
        /// references, then releases that list after wrapping the result.
        /// </summary>
        public unsafe IFetch DeleteAllInGroupWithStatus(int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses)
        {
            if (id_deleteAllInGroupWithStatus_ILjava_util_List_ == IntPtr.Zero)
                id_deleteAllInGroupWithStatus_ILjava_util_List_ = JNIEnv.GetMethodID(class_ref, "deleteAllInGroupWithStatus", "(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;");
            // The list is converted first so its handle is ready for slot 1; the int id needs no
            // conversion.
            var native_statuses = global::Android.Runtime.JavaList<Status>.ToLocalJniHandle(statuses);
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(id);
            __args[1] = new JValue(native_statuses);
            // Wrapping the result before the release below keeps the returned reference separate
            // from the temporary list reference.
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_deleteAllInGroupWithStatus_ILjava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
            // Releases only the temporary list reference; the Status wrappers keep their own
            // handles.
            JNIEnv.DeleteLocalRef(native_statuses);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for the four-argument deleteAllInGroupWithStatus.
        /// </summary>
        static Delegate? cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
#pragma warning disable 0169
        static Delegate GetDeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILLL_L)n_DeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_!;
        }

        /// <summary>
        /// Parameters follow the Java order int, List, Func, Func, matching the PPILLL_L delegate
        /// type.
        /// </summary>
        static IntPtr n_DeleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<Status>? statuses = global::Android.Runtime.JavaList<Status>.FromJniHandle(native_statuses, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DeleteAllInGroupWithStatus(id, statuses, func, func2));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for deleteAllInGroupWithStatus(int, List, Func, Func).
        /// </summary>
        IntPtr id_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
        /// <summary>
        /// Has the largest argument set here: four slots and one created list reference, which is
        /// released after the call.
        /// </summary>
        public unsafe IFetch DeleteAllInGroupWithStatus(int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
        {
            if (id_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
                id_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID(class_ref, "deleteAllInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
            // Same ownership rule as the two-argument overload: the list reference is created here
            // and deleted here after the call.
            var native_statuses = global::Android.Runtime.JavaList<Status>.ToLocalJniHandle(statuses);
            // The slot order int, list, func, func2 must match the signature string above.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(id);
            __args[1] = new JValue(native_statuses);
            __args[2] = new JValue(func == null ? IntPtr.Zero : ((global::Java.Lang.Object)func).Handle);
            __args[3] = new JValue(func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)func2).Handle);
            var __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_deleteAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_statuses);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for deleteAllWithStatus(Status).
        /// </summary>
        static Delegate? cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
        static Delegate GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler()
        {
            if (cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ == null)
                cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_);
            return cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_!;
        }

        /// <summary>
        /// native_status is a single object reference, not a list, so it goes through GetObject
        /// rather than JavaList.
        /// </summary>
        static IntPtr n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_(IntPtr jnienv, IntPtr native__this, IntPtr native_status)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wrapped without ownership, so the Java caller keeps its reference.
            global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.Status>(native_status, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DeleteAllWithStatus(status));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for deleteAllWithStatus(Status).
        /// </summary>
        IntPtr id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_;
        /// <summary>
        /// Takes one Status rather than a list, so nothing is created and nothing needs releasing.
        /// </summary>
        public unsafe IFetch DeleteAllWithStatus(global::Com.Ralbevex.Fetch2.Status status)
        {
            if (id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ == IntPtr.Zero)
                id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_ = JNIEnv.GetMethodID(class_ref, "deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;");
            JValue* __args = stackalloc JValue[1];
            // Status is sent by its existing Handle after a cast to Java.Lang.Object; a null
            // status becomes a null Java reference.
            __args[0] = new JValue(status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch>(JNIEnv.CallObjectMethod(Handle, id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for deleteAllWithStatus(Status, Func, Func).
        /// </summary>
        static Delegate? cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
#pragma warning disable 0169
        static Delegate GetDeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler()
        {
            if (cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
                cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L)n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
            return cb_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_!;
        }

        /// <summary>
        /// Takes three references in Java order (status, func, func2), and each is wrapped before
        /// the call.
        /// </summary>
        static IntPtr n_DeleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_(IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_func, IntPtr native_func2)
        {
            global::Com.Ralbevex.Fetch2.IFetch? __this = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.IFetch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2.Status>(native_status, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<Com.Ralbevex.Fetch2core.IFunc>(native_func2, JniHandleOwnership.DoNotTransfer)!;
            // The managed overload's result goes back as a new local reference, the same return
            // path used by every n_ method here that returns an object.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.DeleteAllWithStatus(status, func, func2));
        }
#pragma warning restore 0169
    }
}
