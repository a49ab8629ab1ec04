/*
 * Exposes query and pause operations on FetchImpl to managed code by calling the matching Java
 * methods through JNI, and lets Java call back into managed overrides of those methods. Each
 * public method packs its arguments into a stack array of JniArgumentValue, invokes the Java
 * method by its name-and-signature key through _members, and wraps the returned local reference as
 * an IFetch. Each static n_ method runs the other way: it turns raw JNI handles into managed
 * wrappers without taking ownership, calls the virtual managed method, and hands the result back
 * as a new local reference. The handler methods build the delegate for an n_ method on first
 * request and cache it in a static field, so the connector names in each RegisterAttribute must
 * stay in step with those handler names. NewInstance is a static factory with no connector, so it
 * only works from managed code into Java.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Util;

namespace Com.Ralbevex.Fetch2.Fetchns
{
	public partial class FetchImpl
	{
#pragma warning disable 0169
		/// <summary>
		/// Called from Java when a managed subclass overrides getDownloadsInGroup. groupId arrives
		/// as a plain int, and the handles are borrowed from the Java frame, so none of them is
		/// released here.
		/// </summary>
		static IntPtr n_GetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_func)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller, so the wrapper found or
			// created for it does not delete it.
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual method means the managed override runs here.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadsInGroup (groupId, func);
			// The result goes back as a fresh local reference, which the JVM releases when the
			// native frame returns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("getDownloadsInGroup", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloadsInGroup (int groupId, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			// The key is the method name, a dot, then the exact JNI signature. It must match the
			// Java declaration character for character, or the method lookup fails at call time.
			const string __id = "getDownloadsInGroup.(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				// Two slots, in the same order as the Java parameters. The array lives only for
				// this call, so nothing has to free it.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (groupId);
				// A null callback becomes IntPtr.Zero, which Java sees as null. The cast to
				// Java.Lang.Object is how the handle is reached, so an IFunc that does not derive
				// from it throws InvalidCastException here.
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// Virtual invocation lets a Java subclass override take effect. The call returns a
				// reference to the resulting Fetch.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives ownership of that local reference to the wrapping step,
				// which releases it, so this code never deletes __rm itself.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed callback reachable until the Java call returns. Without it,
				// the wrapper could be collected mid-call and its handle released while Java still
				// uses it.
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and caches it in a static field, so later requests
		/// reuse the same instance. The delegate shape matches the n_ method below: two pointers,
		/// an int and two handles, returning a handle.
		/// </summary>
		static Delegate GetGetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_GetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Reverse path for getDownloadsInGroupWithStatus. The Java list of statuses is exposed as
		/// an IList&lt;Status&gt; before the managed method runs.
		/// </summary>
		static IntPtr n_GetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_statuses, IntPtr native_func)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list wrapper reads from the caller's Java list. With DoNotTransfer, the caller
			// keeps ownership of that reference.
			IList<Status> statuses = JavaList<Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadsInGroupWithStatus (groupId, statuses, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload taking a group id plus a status list. The list maps to java/util/List in the
		/// signature, and a JNI signature carries no element type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getDownloadsInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloadsInGroupWithStatus (int groupId, IList<Status> statuses, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			const string __id = "getDownloadsInGroupWithStatus.(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			// The managed list is converted to a Java list reference before the try block, so the
			// finally can always delete it.
			IntPtr native_statuses = JavaList<Status>.ToLocalJniHandle (statuses);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue (native_statuses);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This local reference was created by this method, so it is deleted on both the
				// success path and the exception path. Local references are limited per native
				// frame, and leaving them would let them pile up.
				JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy-cache pattern for the single-Status overload of getDownloadsWithStatus, with
		/// two object handles after env and this.
		/// </summary>
		static Delegate GetGetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Two Java overloads share the name getDownloadsWithStatus. This callback and the list
		/// callback below are told apart only by their signatures and handler names.
		/// </summary>
		static IntPtr n_GetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_func)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Status is a Java object here, not a managed enum, so it is looked up as a wrapper
			// like any other reference.
			var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadsWithStatus (status, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload for one Status. Its signature differs from the list overload only in the first
		/// parameter type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getDownloadsWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloadsWithStatus (global::Com.Ralbevex.Fetch2.Status status, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			const string __id = "getDownloadsWithStatus.(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Status is cast to Java.Lang.Object to reach its handle, and null maps to
				// IntPtr.Zero.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (status);
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the list overload. It shares the two-handle delegate shape with the
		/// single-Status handler because both receive two object handles.
		/// </summary>
		static Delegate GetGetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_GetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statuses, IntPtr native_func)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed list handle for the managed call. No local reference is created
			// or deleted on this path.
			IList<Status> statuses = JavaList<Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadsWithStatus (statuses, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// List overload of getDownloadsWithStatus. The Java method is chosen by this exact
		/// signature string, not by C# overload resolution.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getDownloadsWithStatus", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloadsWithStatus (IList<Status> statuses, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			const string __id = "getDownloadsWithStatus.(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			// Creates a Java-side list reference owned by this call, which the finally releases.
			IntPtr native_statuses = JavaList<Status>.ToLocalJniHandle (statuses);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_statuses);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getFetchFileServerCatalog. Its Java method takes a Request and two
		/// callbacks, so the delegate carries three handles.
		/// </summary>
		static Delegate GetGetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// func and func2 keep the order in which Java passed them. Swapping them would swap which
		/// callback the managed method treats as first.
		/// </summary>
		static IntPtr n_GetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_func, IntPtr native_func2)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetFetchFileServerCatalog (request, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a Request and two Func callbacks in that order, and each one fills an object slot
		/// in the argument array.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getFetchFileServerCatalog", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetFetchFileServerCatalog (global::Com.Ralbevex.Fetch2.Request request, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			const string __id = "getFetchFileServerCatalog.(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Request is a concrete bound class, so its Handle is read directly without a
				// cast. Null still maps to IntPtr.Zero.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : request.Handle);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three managed wrappers are kept reachable until the Java call has returned.
				GC.KeepAlive (request);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy handler for getFetchGroup. Its int-plus-handle shape is the same one the
		/// getDownloadsInGroup callback uses.
		/// </summary>
		static Delegate GetGetFetchGroup_ILcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_ == null)
				cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetFetchGroup_ILcom_ralbevex_fetch2core_Func_);
			return cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The group id crosses as a primitive int, so only the callback needs wrapping.
		/// </summary>
		static IntPtr n_GetFetchGroup_ILcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int group, IntPtr native_func)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetFetchGroup (group, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("getFetchGroup", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchGroup_ILcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetFetchGroup (int group, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			const string __id = "getFetchGroup.(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A primitive int goes straight into its slot, with no handle and no cleanup.
				__args [0] = new JniArgumentValue (group);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getServerResponse, which carries four object handles: the URL string, the
		/// header map and two callbacks.
		/// </summary>
		static Delegate GetGetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Reverse path that converts the Java String and Map into a managed string and dictionary
		/// before the managed call.
		/// </summary>
		static IntPtr n_GetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_headers, IntPtr native_func, IntPtr native_func2)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into a managed string and leaves the caller's reference
			// untouched.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			// Wraps the Map handle as IDictionary<string, string> over the caller's Java map.
			IDictionary<string, string> headers = JavaDictionary<string, string>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetServerResponse (url, headers, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// url maps to java/lang/String and headers to java/util/Map. Both need conversions that
		/// create local references.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getServerResponse", "(Ljava/lang/String;Ljava/util/Map;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch GetServerResponse (string url, IDictionary<string, string> headers, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			const string __id = "getServerResponse.(Ljava/lang/String;Ljava/util/Map;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			// NewString creates a new local Java string for the URL, which the finally deletes.
			IntPtr native_url = JNIEnv.NewString (url);
			// The headers dictionary becomes a Java Map reference, which the finally also
			// releases.
			IntPtr native_headers = JavaDictionary<string, string>.ToLocalJniHandle (headers);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_headers);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both created references are deleted whether or not the call throws. url is not
				// kept alive below because the Java string was built from it before the call.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_headers);
				GC.KeepAlive (headers);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for hasActiveDownloads. Z in the shape name marks its boolean argument.
		/// </summary>
		static Delegate GetHasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ == null)
				cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_HasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_);
			return cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// includeAddedDownloads arrives already marshaled as a bool, so it is passed through
		/// unchanged.
		/// </summary>
		static IntPtr n_HasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, bool includeAddedDownloads, IntPtr native_func)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.HasActiveDownloads (includeAddedDownloads, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Z in the signature is the JNI boolean type for includeAddedDownloads.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("hasActiveDownloads", "(ZLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetHasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch HasActiveDownloads (bool includeAddedDownloads, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			const string __id = "hasActiveDownloads.(ZLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (includeAddedDownloads);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the single-int pause overload: one int after env and this, and an object
		/// handle back.
		/// </summary>
		static Delegate GetPause_IHandler ()
		{
			if (cb_pause_I == null)
				cb_pause_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Pause_I);
			return cb_pause_I;
		}

		/// <summary>
		/// Reverse path for pause(int). Only the receiver needs wrapping, since id is a primitive.
		/// </summary>
		static IntPtr n_Pause_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Pause (id);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Pauses by one int id with no callbacks. It passes no object references, so it needs no
		/// try/finally and has nothing to keep alive or delete.
		/// </summary>
		[Android.Runtime.RegisterAttribute ("pause", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetPause_IHandler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Pause (int id)
		{
			const string __id = "pause.(I)Lcom/ralbevex/fetch2/Fetch;";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);

		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for pause with an id and two callbacks. It reuses the int-and-two-handles shape
		/// from getDownloadsInGroupWithStatus.
		/// </summary>
		static Delegate GetPause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_Pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_Pause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Pause (id, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Pause overload with two callbacks. Java picks it over pause(int) by the signature in
		/// __id.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("pause", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetPause_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Pause (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			const string __id = "pause.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the list-of-ids pause overload: one object handle in, one out.
		/// </summary>
		static Delegate GetPause_Ljava_util_List_Handler ()
		{
			if (cb_pause_Ljava_util_List_ == null)
				cb_pause_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Pause_Ljava_util_List_);
			return cb_pause_Ljava_util_List_;
		}

		/// <summary>
		/// Ids arrive as a Java List and are exposed as IList&lt;Java.Lang.Integer&gt;, so the
		/// elements stay boxed Java Integers rather than C# ints.
		/// </summary>
		static IntPtr n_Pause_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
		{
			var __this = global::Java.Lang.Object.GetObject<Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Pause (ids);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a nullable list of boxed Java Integer ids, matching the java/util/List parameter.
		/// </summary>
		[Android.Runtime.RegisterAttribute ("pause", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetPause_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Pause (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ids)
		{
			const string __id = "pause.(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;";
			// The list is converted to a local Java reference before the try, so the finally can
			// release it.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// Static factory that builds a FetchImpl from a FetchModulesBuilder.Modules object. Its
		/// connector is empty, so there is no handler and no path from Java into managed code.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("newInstance", "(Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules;)Lcom/ralbevex/fetch2/fetchns/FetchImpl;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl NewInstance (global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder.Modules modules)
		{
			const string __id = "newInstance.(Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules;)Lcom/ralbevex/fetch2/fetchns/FetchImpl;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((modules == null) ? IntPtr.Zero : modules.Handle);
				// A static invocation has no receiver, so only the argument array is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned local reference as FetchImpl, and the wrapping step releases
				// that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (modules);
			}
		}
	}
}
