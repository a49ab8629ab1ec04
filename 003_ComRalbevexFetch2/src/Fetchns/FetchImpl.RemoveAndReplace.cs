/*
 * Bridges FetchImpl's remove, rename, replace and retry-reset operations between .NET and the Java
 * object it wraps, over JNI. Most operations come as a pair. A public virtual method packs its
 * arguments into a JniArgumentValue array, calls the Java method through _members by its exact
 * name and signature, and wraps the Fetch reference it gets back. A static n_ callback, reached
 * through a lazily built delegate, lets Java run a managed override after turning raw handles into
 * managed objects. Handles made for a call are freed in finally blocks, and GC.KeepAlive holds
 * managed arguments until Java returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Fetchns {

	public partial class FetchImpl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetch {
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the Java side binds to removeAllInGroupWithStatus with two
		/// Func arguments. It builds the delegate on the first call and caches it in a static
		/// field, so every later lookup reuses the same instance.
		/// </summary>
		static Delegate GetRemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			// The null check makes creation lazy. The cast to _JniMarshal_PPILLL_L fixes the
			// native shape: two pointers, an int and three references, returning a reference,
			// which matches n_RemoveAllInGroupWithStatus below.
			if (cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_RemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_removeAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Entry point when Java calls this method on an object that has a managed override. It
		/// converts each handle to its managed form, dispatches through the virtual method, and
		/// hands a local reference to the result back to Java.
		/// </summary>
		static IntPtr n_RemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_statuses, IntPtr native_func, IntPtr native_func2)
		{
			// DoNotTransfer leaves ownership of the incoming handles with the Java caller, so this
			// method must not delete them.
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList wraps the Java list so the override sees an IList<Status> over the caller's
			// list.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a subclass override runs instead of the base method that
			// would call Java again.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveAllInGroupWithStatus (id, statuses, func, func2);
			// ToLocalJniHandle gives Java a fresh local reference to the returned IFetch, and Java
			// owns that reference from here on.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The empty third Register argument means no connector is named. Java calls to this
		/// two-argument form are not routed to a managed override; only the four-argument overload
		/// below has a handler.
		/// </summary>
		[Register ("removeAllInGroupWithStatus", "(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveAllInGroupWithStatus (int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			// Creates a Java list holding the statuses as a local reference. For example, id 5
			// with two statuses sends 5 and a handle to a two-element Java list. The reference is
			// deleted in the finally block.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				// The array length and slot order must match the JNI signature exactly: int first,
				// then the list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_statuses);
				// The lookup key is the Java method name, a dot, then its JNI descriptor. If the
				// key differs from the Java declaration by one character, the method is not found.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeAllInGroupWithStatus.(ILjava/util/List;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which takes
				// ownership of it so nothing is leaked here.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even if the Java call throws, so the local list reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_statuses);
				// Keeps the managed list reachable until the Java call has finished with it.
				global::System.GC.KeepAlive (statuses);
			}
		}

		[Register ("removeAllInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveAllInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveAllInGroupWithStatus (int id, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			// Converts the statuses to a Java list exactly as in the two-argument overload. The
			// same cleanup follows in the finally block.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_statuses);
				// A null func is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// object's existing handle is passed without creating a new reference.
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeAllInGroupWithStatus.(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_statuses);
				// These KeepAlive calls stop the collector from finalizing the wrappers whose
				// handles sit in __args while Java still uses them.
				GC.KeepAlive (statuses);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the one-argument removeAllWithStatus, using
		/// the same pattern as the handlers above.
		/// </summary>
		static Delegate GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler ()
		{
			if (cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_ == null)
				cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_);
			return cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_;
		}

		/// <summary>
		/// Java callback for removeAllWithStatus(Status).
		/// </summary>
		static IntPtr n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other arguments, the status result is kept nullable. It is passed on with
			// a null-forgiving operator, so a null Java status reaches the override as null.
			global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveAllWithStatus (status!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object to remove every download whose status equals the one given. Only
		/// the wrapper's handle is passed, so there is no local reference to delete afterwards.
		/// </summary>
		[Register ("removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status? status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null status becomes a Java null reference through IntPtr.Zero.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeAllWithStatus.(Lcom/ralbevex/fetch2/Status;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (status);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the three-argument removeAllWithStatus. The cast to
		/// _JniMarshal_PPLLL_L matches the callback's two pointers plus three object handles.
		/// </summary>
		static Delegate GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_removeAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Converts status, func and func2 from borrowed handles, then runs the managed
		/// RemoveAllWithStatus override.
		/// </summary>
		static IntPtr n_RemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveAllWithStatus (status!, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same Java call as the one-argument form, with func and func2 passed along. Every
		/// argument is an existing wrapper handle, so the finally block only keeps the objects
		/// alive.
		/// </summary>
		[Register ("removeAllWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveAllWithStatus (global::Com.Ralbevex.Fetch2.Status? status, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Argument order is status, func, func2, matching the descriptor string on the
				// call below.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeAllWithStatus.(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (status);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for removeFetchObserversForDownload. Its
		/// int-plus-reference shape matches the callback.
		/// </summary>
		static Delegate GetRemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler ()
		{
			if (cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ == null)
				cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_RemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_);
			return cb_removeFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
		}

		/// <summary>
		/// Java callback that receives the observers as a Java array. The array is copied into a
		/// managed one before the override runs.
		/// </summary>
		static IntPtr n_RemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ (IntPtr jnienv, IntPtr native__this, int downloadId, IntPtr native_fetchObservers)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray builds a managed IFetchObserver[] from the Java array's elements, leaving
			// the Java array owned by the caller.
			global::Com.Ralbevex.Fetch2core.IFetchObserver[]? fetchObservers = (global::Com.Ralbevex.Fetch2core.IFetchObserver[]?) JNIEnv.GetArray (native_fetchObservers, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Ralbevex.Fetch2core.IFetchObserver));
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveFetchObserversForDownload (downloadId, fetchObservers!);
			// Writes any element changes made by the override back into the caller's Java array,
			// so both sides end up holding the same contents.
			if (fetchObservers != null)
				JNIEnv.CopyArray (fetchObservers, native_fetchObservers);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// params lets callers list observers inline. For example,
		/// RemoveFetchObserversForDownload(7, a, b) sends download id 7 and a two-element Java
		/// array.
		/// </summary>
		[Register ("removeFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver[]? fetchObservers)
		{
			// NewArray creates a Java array copy of the observers as a local reference. Since the
			// array is a copy, it is synchronized back in the finally block.
			IntPtr native_fetchObservers = JNIEnv.NewArray (fetchObservers!);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				__args [1] = new JniArgumentValue (native_fetchObservers);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeFetchObserversForDownload.(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// When an array was passed, the Java array's contents are copied back into the
				// managed array before the local reference is deleted. The copy has to come first,
				// because it needs the reference.
				if (fetchObservers != null) {
					JNIEnv.CopyArray (native_fetchObservers, fetchObservers);
					JNIEnv.DeleteLocalRef (native_fetchObservers);
				}
				GC.KeepAlive (fetchObservers);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for removeGroup(int), built on first request.
		/// </summary>
		static Delegate GetRemoveGroup_IHandler ()
		{
			if (cb_removeGroup_I == null)
				cb_removeGroup_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_RemoveGroup_I);
			return cb_removeGroup_I;
		}

		/// <summary>
		/// Java callback for removeGroup(int). Only the object handle needs conversion, since the
		/// id arrives as a plain int.
		/// </summary>
		static IntPtr n_RemoveGroup_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveGroup (id);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Removes a group by id on the Java object. No handles are created, so there is no
		/// try/finally.
		/// </summary>
		[Register ("removeGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveGroup_IHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveGroup (int id)
		{
			// A single slot holds the int id, matching the (I) descriptor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeGroup.(I)Lcom/ralbevex/fetch2/Fetch;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for removeGroup with two Func arguments.
		/// </summary>
		static Delegate GetRemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_RemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_removeGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Converts func and func2 from borrowed handles and calls the managed override with the
		/// id.
		/// </summary>
		static IntPtr n_RemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveGroup (id, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same Java operation as RemoveGroup(int), with func and func2 forwarded. It allocates
		/// nothing that needs freeing, so the finally block only keeps the two objects reachable.
		/// </summary>
		[Register ("removeGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveGroup (int id, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			// The try exists only so the KeepAlive calls run after the Java call, whether it
			// returns or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeGroup.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for removeListener, built on first request.
		/// </summary>
		static Delegate GetRemoveListener_Lcom_ralbevex_fetch2_FetchListener_Handler ()
		{
			if (cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_ == null)
				cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveListener_Lcom_ralbevex_fetch2_FetchListener_);
			return cb_removeListener_Lcom_ralbevex_fetch2_FetchListener_;
		}

		/// <summary>
		/// Java callback that wraps the borrowed listener handle and passes it to the managed
		/// RemoveListener.
		/// </summary>
		static IntPtr n_RemoveListener_Lcom_ralbevex_fetch2_FetchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchListener listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RemoveListener (listener);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the listener's existing handle to the Java removeListener. A null listener is
		/// sent as a Java null.
		/// </summary>
		[Register ("removeListener", "(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;", "GetRemoveListener_Lcom_ralbevex_fetch2_FetchListener_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RemoveListener (global::Com.Ralbevex.Fetch2.IFetchListener? listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to reach its Handle. The cast succeeds
				// only when the IFetchListener implementation is a Java-backed object.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("removeListener.(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (listener);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for renameCompletedDownloadFile.
		/// </summary>
		static Delegate GetRenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_RenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_renameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java callback for renameCompletedDownloadFile. It converts the Java string and both Func
		/// handles before calling the managed override.
		/// </summary>
		static IntPtr n_RenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_newFileName, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString reads the Java string into a .NET string. The Java handle stays with the
			// caller.
			string newFileName = JNIEnv.GetString (native_newFileName, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.RenameCompletedDownloadFile (id, newFileName, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object to rename the file of a completed download to newFileName,
		/// forwarding func and func2.
		/// </summary>
		[Register ("renameCompletedDownloadFile", "(ILjava/lang/String;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetRenameCompletedDownloadFile_ILjava_lang_String_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch RenameCompletedDownloadFile (int id, string? newFileName, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			// NewString creates a Java string as a local reference, which is deleted in the
			// finally block. The string must exist before __args is filled, because its handle
			// goes in slot 1.
			IntPtr native_newFileName = JNIEnv.NewString (newFileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_newFileName);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("renameCompletedDownloadFile.(ILjava/lang/String;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the string's local reference on every path. The Func objects only need
				// KeepAlive, because their handles belong to their wrappers.
				JNIEnv.DeleteLocalRef (native_newFileName);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for replaceExtras, built on first request.
		/// </summary>
		static Delegate GetReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_L) n_ReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_replaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java callback that wraps the Extras and both Func handles without taking ownership, then
		/// runs the managed ReplaceExtras.
		/// </summary>
		static IntPtr n_ReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_extras, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.Extras extras = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Extras> (native_extras, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.ReplaceExtras (id, extras, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the download id, the Extras object and both Funcs to the Java replaceExtras. All
		/// three objects are kept alive until the call returns.
		/// </summary>
		[Register ("replaceExtras", "(ILcom/ralbevex/fetch2core/Extras;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetReplaceExtras_ILcom_ralbevex_fetch2core_Extras_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch ReplaceExtras (int id, global::Com.Ralbevex.Fetch2core.Extras? extras, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				// A null extras becomes a Java null reference through IntPtr.Zero.
				__args [1] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("replaceExtras.(ILcom/ralbevex/fetch2core/Extras;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (extras);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for resetAutoRetryAttempts. Its cast type
		/// _JniMarshal_PPIZLL_L carries an int and a bool before the two references, matching the
		/// callback's parameters.
		/// </summary>
		static Delegate GetResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZLL_L) n_ResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_);
			return cb_resetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java callback for resetAutoRetryAttempts. The JNI boolean arrives as a .NET bool, and
		/// the first callback argument is read as IFunc2 rather than IFunc, as the Func2 in the
		/// signature requires.
		/// </summary>
		static IntPtr n_ResetAutoRetryAttempts_IZLcom_ralbevex_fetch2core_Func2_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int downloadId, bool retryDownload, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc2 func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc2> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches virtually to the managed ResetAutoRetryAttempts. Its IFetch result goes
			// back to Java as a new local reference on the next line.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.ResetAutoRetryAttempts (downloadId, retryDownload, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	}
}
