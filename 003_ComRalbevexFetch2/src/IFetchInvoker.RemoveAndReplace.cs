/*
 * Connects the managed IFetch interface to a Java Fetch object through JNI, for methods that
 * remove downloads, groups, listeners and observers, rename a completed file, or replace extras.
 * Each Java method has up to three parts. A public method calls into Java: it looks up and caches
 * a method ID, packs its arguments into a JValue array, calls the method and wraps the returned
 * Fetch reference as IFetch. A static n_ method handles calls from Java: it rebuilds managed
 * objects from raw handles, calls the managed implementation and hands back a new local reference.
 * A Get...Handler method builds the delegate for its n_ method once and caches it in a cb_ field.
 */
using System;
using Android.Runtime;

namespace Com.Ralbevex.Fetch2 {

	internal partial class IFetchInvoker : global::Java.Lang.Object, IFetch {

#pragma warning disable 0169
		/// <summary>
		/// Runs when Java calls into managed code. It turns native__this back into the managed
		/// IFetch peer, wraps the incoming list handle, calls the two-argument overload, and
		/// converts the IFetch it returns into a JNI handle.
		/// </summary>
		static IntPtr n_RemoveAllInGroupWithStatus_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses)
		{
			// DoNotTransfer is used because the JNI caller owns these incoming references. Taking
			// ownership here would free references that Java still controls.
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the java.util.List handle as an IList of Status. DoNotTransfer
			// leaves the reference with the caller.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference for Java to receive as the native
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.RemoveAllInGroupWithStatus (id, statuses));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeAllInGroupWithStatus(int, List) on the wrapped object and returns the
		/// resulting Fetch as IFetch.
		/// </summary>
		public unsafe IFetch RemoveAllInGroupWithStatus (int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			if (id_removeAllInGroupWithStatus_ILjava_util_List_ == IntPtr.Zero)
				id_removeAllInGroupWithStatus_ILjava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeAllInGroupWithStatus", "(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;");
			// Converts the managed list into a Java list local reference. That reference is freed
			// only after the call has returned.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			// The argument block lives on the stack for this call only. Its size must equal the
			// number of Java parameters, here two: the int and the list.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (id);
			__args [1] = new JValue (native_statuses);
			// TransferLocalRef hands the returned local reference to the wrapper, so this method
			// does not delete it separately.
			var __rm = global::Java.Lang.Object.GetObject<IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeAllInGroupWithStatus_ILjava_util_List_, __args), JniHandleOwnership.TransferLocalRef)!;
			// This deletion happens after CallObjectMethod because Java reads the list during the
			// call. Without it, each call would leave one local reference behind in the current
			// JNI frame.
			JNIEnv.DeleteLocalRef (native_statuses);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate for the four-argument removeAllInGroupWithStatus native callback.
		/// The delegate is built on the first request and the same cached instance is returned
		/// afterward.
		/// </summary>
		static Delegate GetRemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			// The cast picks the delegate type that matches n_'s shape: two pointers, an int,
			// three references, and an IntPtr return.
			if (cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_RemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java-to-managed path for the overload that also takes two Func callbacks. Each handle is
		/// wrapped without taking ownership before the managed overload is called.
		/// </summary>
		static IntPtr n_RemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer)!;
			// The two Func handles are wrapped as IFunc peers so the managed implementation can
			// hold them and invoke them.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RemoveAllInGroupWithStatus (id, statuses, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's four-parameter removeAllInGroupWithStatus. The IFunc arguments are passed
		/// by their existing Java handles, so only the list needs a temporary local reference.
		/// </summary>
		public unsafe IFetch RemoveAllInGroupWithStatus (int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "removeAllInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (id);
			__args [1] = new JValue (native_statuses);
			// A null callback is sent as IntPtr.Zero, which Java receives as null. The Java method
			// decides what a missing callback means.
			__args [2] = new JValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [3] = new JValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			// The result takes ownership of the returned local reference. The statuses reference
			// is released on the next line, after the call has completed.
			var __rm = global::Java.Lang.Object.GetObject<IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_statuses);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for the removeAllWithStatus(Status) native callback. The
		/// cast matches n_'s shape: two pointers and one reference in, a reference out.
		/// </summary>
		static Delegate GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler ()
		{
			if (cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_ == null)
				cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_);
			return cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_;
		}

		/// <summary>
		/// Java-to-managed path for removeAllWithStatus. The Status handle is wrapped as its
		/// managed peer class and the managed overload is called.
		/// </summary>
		static IntPtr n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Status status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RemoveAllWithStatus (status));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeAllWithStatus with a single Status. The status is passed by its own
		/// Handle, so no temporary reference is created and nothing needs deleting afterward.
		/// </summary>
		public unsafe IFetch RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status status)
		{
			if (id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_ == IntPtr.Zero)
				id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_ = JNIEnv.GetMethodID (class_ref, "removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [1];
			// Even though the parameter is not marked nullable, a null status becomes a Java null
			// instead of failing the cast.
			__args [0] = new JValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for the removeAllWithStatus native callback that also takes
		/// two Func callbacks.
		/// </summary>
		static Delegate GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Wraps the status and both Func handles with DoNotTransfer, then forwards them to the
		/// three-argument managed overload.
		/// </summary>
		static IntPtr n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Status status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RemoveAllWithStatus (status, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeAllWithStatus(Status, Func, Func). Every argument is an existing Java
		/// object handle or a null handle, so the result is returned directly with no cleanup.
		/// </summary>
		public unsafe IFetch RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status status, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// Three slots are needed, one for each Java parameter in signature order: status, then
			// func, then func2.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
			__args [1] = new JValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [2] = new JValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for the removeFetchObserversForDownload native callback.
		/// That callback takes an int plus one array reference.
		/// </summary>
		static Delegate GetRemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler ()
		{
			if (cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ == null)
				cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_RemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_);
			return cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
		}

		/// <summary>
		/// Java-to-managed path for removing observers from a download. The Java array is copied
		/// into a managed array, the managed method runs, and any changes to the array are written
		/// back.
		/// </summary>
		static IntPtr n_RemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ (IntPtr jnienv, IntPtr native__this, int downloadId, IntPtr native_fetchObservers)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray builds a managed IFetchObserver array from the Java array's elements.
			// DoNotTransfer leaves the Java array with the caller.
			global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers = (global::Com.Ralbevex.Fetch2core.IFetchObserver[]) JNIEnv.GetArray (native_fetchObservers, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Ralbevex.Fetch2core.IFetchObserver));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveFetchObserversForDownload (downloadId, fetchObservers));
			// Copies the managed array back into the Java array so Java sees any element the
			// managed implementation replaced. This is skipped when GetArray produced null.
			if (fetchObservers != null)
				JNIEnv.CopyArray (fetchObservers, native_fetchObservers);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeFetchObserversForDownload(int, FetchObserver[]). Because of params,
		/// callers can pass observers one by one, for example RemoveFetchObserversForDownload(7, a,
		/// b) sends a two-element Java array.
		/// </summary>
		public unsafe IFetch RemoveFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers)
		{
			if (id_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ == IntPtr.Zero)
				id_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ = JNIEnv.GetMethodID (class_ref, "removeFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;");
			// NewArray creates a Java array local reference holding the managed observers'
			// handles. It must outlive the call below.
			IntPtr native_fetchObservers = JNIEnv.NewArray (fetchObservers);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (downloadId);
			__args [1] = new JValue (native_fetchObservers);
			// The returned Fetch reference goes to the wrapper, while the observer array is
			// handled separately afterward.
			global::Com.Ralbevex.Fetch2.IFetch __rm = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_, __args), JniHandleOwnership.TransferLocalRef)!;
			if (fetchObservers != null) {
				// Copies back any elements Java changed during the call, then deletes the array's
				// local reference. Both steps run only when a managed array was supplied.
				JNIEnv.CopyArray (native_fetchObservers, fetchObservers);
				JNIEnv.DeleteLocalRef (native_fetchObservers);
			}
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for removeGroup(int). Its only argument is the primitive
		/// id.
		/// </summary>
		static Delegate GetRemoveGroup_IHandler ()
		{
			if (cb_removeGroup_I == null)
				cb_removeGroup_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_RemoveGroup_I);
			return cb_removeGroup_I;
		}

		/// <summary>
		/// Java-to-managed path for removeGroup(int). No argument conversion is needed beyond
		/// recovering the peer from native__this.
		/// </summary>
		static IntPtr n_RemoveGroup_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RemoveGroup (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeGroup(int). The id is passed as a primitive JValue, so no references
		/// are created and there is nothing to release.
		/// </summary>
		public unsafe IFetch RemoveGroup (int id)
		{
			if (id_removeGroup_I == IntPtr.Zero)
				id_removeGroup_I = JNIEnv.GetMethodID (class_ref, "removeGroup", "(I)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeGroup_I, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for the removeGroup native callback that also takes two
		/// Func callbacks.
		/// </summary>
		static Delegate GetRemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_RemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Wraps both Func handles without taking ownership and forwards them with the id to the
		/// managed three-argument RemoveGroup.
		/// </summary>
		static IntPtr n_RemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RemoveGroup (id, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeGroup(int, Func, Func). A null IFunc becomes a Java null handle, and
		/// the returned Fetch reference is owned by the resulting wrapper.
		/// </summary>
		public unsafe IFetch RemoveGroup (int id, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "removeGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (id);
			__args [1] = new JValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [2] = new JValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for the removeListener(FetchListener) native callback.
		/// </summary>
		static Delegate GetRemoveListener_Lcom_ralbevex_fetch2_FetchListener_Handler ()
		{
			if (cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_ == null)
				cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveListener_Lcom_ralbevex_fetch2_FetchListener_);
			return cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_;
		}

		/// <summary>
		/// Java-to-managed path for removing a listener. It wraps the listener handle as
		/// IFetchListener and calls the managed RemoveListener.
		/// </summary>
		static IntPtr n_RemoveListener_Lcom_ralbevex_fetch2_FetchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchListener listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RemoveListener (listener));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's removeListener with the listener's existing handle. A null listener is sent
		/// as a Java null, and Java decides how to handle it.
		/// </summary>
		public unsafe IFetch RemoveListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener)
		{
			if (id_removeListener_Lcom_ralbevex_fetch2_FetchListener_ == IntPtr.Zero)
				id_removeListener_Lcom_ralbevex_fetch2_FetchListener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_removeListener_Lcom_ralbevex_fetch2_FetchListener_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for renameCompletedDownloadFile. The shape of this native
		/// callback is an int followed by three references.
		/// </summary>
		static Delegate GetRenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_RenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java-to-managed path for renaming a completed download. The Java string is converted to
		/// a managed string and the two Func handles are wrapped before the managed call.
		/// </summary>
		static IntPtr n_RenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_newFileName, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString produces a managed string from the java.lang.String handle. DoNotTransfer
			// leaves the reference with the Java caller.
			string? newFileName = JNIEnv.GetString (native_newFileName, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RenameCompletedDownloadFile (id, newFileName, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's renameCompletedDownloadFile(int, String, Func, Func). The file name needs a
		/// temporary Java string, which is released after the call.
		/// </summary>
		public unsafe IFetch RenameCompletedDownloadFile (int id, string? newFileName, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "renameCompletedDownloadFile", "(ILjava/lang/String;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// NewString creates a java.lang.String local reference from newFileName. It is freed
			// only after the call has completed.
			IntPtr native_newFileName = JNIEnv.NewString (newFileName);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (id);
			__args [1] = new JValue (native_newFileName);
			__args [2] = new JValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [3] = new JValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The Java string is no longer needed once the call has returned, so its local
			// reference is deleted here. The result wrapper already owns the returned Fetch
			// reference.
			JNIEnv.DeleteLocalRef (native_newFileName);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for the replaceExtras native callback, which takes an int,
		/// an Extras object and two Func callbacks.
		/// </summary>
		static Delegate GetReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_ReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java-to-managed path for replaceExtras. It wraps the Extras handle as its managed class
		/// and both Func handles as IFunc, then calls the managed ReplaceExtras.
		/// </summary>
		static IntPtr n_ReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_extras, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.Extras extras = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Extras> (native_extras, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReplaceExtras (id, extras, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's replaceExtras(int, Extras, Func, Func). The extras object travels by its
		/// existing handle, so unlike the list and string methods no temporary reference needs
		/// deleting.
		/// </summary>
		public unsafe IFetch ReplaceExtras (int id, global::Com.Ralbevex.Fetch2core.Extras? extras, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "replaceExtras", "(ILcom/ralbevex/fetch2core/Extras;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (id);
			__args [1] = new JValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
			__args [2] = new JValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [3] = new JValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Supplies the cached delegate for resetAutoRetryAttempts. Its signature has a boolean (Z)
		/// slot after the int, followed by a Func2 and a Func reference, and the delegate type is
		/// chosen to match that shape.
		/// </summary>
		static Delegate GetResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZLL_L) n_ResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_);
			return cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_;
		}
#pragma warning restore 0169
	}
}
