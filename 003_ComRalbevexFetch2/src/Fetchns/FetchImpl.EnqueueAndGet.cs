/*
 * Connects .NET code and a Java download object through JNI, one group of members per Java method
 * such as enqueue, freeze, getDownloads and getDownloadsByTag. Each public virtual method calls
 * into Java by turning its managed arguments into JNI argument values and invoking the Java method
 * by name and signature through _members. When Java calls a method that a managed subclass
 * overrides, the runtime first asks the handler getter named in the Register attribute for a
 * delegate. That getter builds the delegate over the matching static n_ method once and caches it
 * in its cb_ field. The n_ method wraps the raw handles as managed objects, calls the virtual
 * method, and sends the returned object back to Java as a new local reference.
 */
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace Com.Ralbevex.Fetch2.Fetchns
{
	public partial class FetchImpl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetch {

#pragma warning disable 0169
		/// <summary>
		/// Handler getter named as the third argument of the Register attribute on Enqueue; it
		/// builds the delegate over n_Enqueue... on first use and stores it in its cb_ field, so
		/// later calls reuse that one delegate.
		/// </summary>
		static Delegate GetEnqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			// The cb_ field starts null; after the first call it holds the wrapper that
			// JNINativeWrapper.CreateDelegate built around the n_ method.
			if (cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Entry point Java uses to reach a managed override: jnienv and native__this identify the
		/// calling environment and the Java object, and the last three handles are Java's request
		/// and two callbacks.
		/// </summary>
		static IntPtr n_Enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_func, IntPtr native_func2)
		{
			// DoNotTransfer leaves ownership of every incoming handle with the Java caller, so
			// wrapping it here never deletes the reference Java passed in.
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Request request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_request, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// Calls through the virtual Enqueue, so a managed subclass override runs; without an
			// override, the base body forwards the call straight back to Java.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Enqueue (request, func, func2);
			// Gives Java a fresh local reference to the returned object; Java's native frame owns
			// it once this method returns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// Register ties this method to the Java method name, its JNI signature (Request plus two
		/// Func objects, returning Fetch) and the handler getter above; the signature must match
		/// the Java side exactly or the lookup fails.
		/// </summary>
		[Register ("enqueue", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetEnqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch? Enqueue (global::Com.Ralbevex.Fetch2.Request? request, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			// The try/finally keeps the KeepAlive calls running even when the Java call throws.
			try {
				// Three slots, one per Java parameter in signature order; stackalloc keeps them
				// off the heap for the duration of this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null request becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's existing handle is passed, and no new reference is made.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				// The key "name.signature" selects the exact Java overload; a virtual invoke lets
				// a Java subclass override run.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("enqueue.(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call, so nothing else must release it.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps each managed argument reachable until the Java call has finished, so its
				// handle stays valid while Java is using it; this matters because only the raw
				// handle appears in __args.
				GC.KeepAlive (request);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the parameterless freeze overload; it caches a separate delegate in
		/// cb_freeze because its signature differs from the two-callback overload further down.
		/// </summary>
		static Delegate GetFreezeHandler ()
		{
			if (cb_freeze == null)
				cb_freeze = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Freeze);
			return cb_freeze;
		}

		/// <summary>
		/// Only the environment and the Java this handle arrive here, since freeze() takes no
		/// arguments.
		/// </summary>
		static IntPtr n_Freeze (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lets a managed override answer Java's call to freeze().
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Freeze ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI signature "()" marks no parameters; the return is still a Fetch, so callers can
		/// chain further calls.
		/// </summary>
		[Register ("freeze", "()Lcom/ralbevex/fetch2/Fetch;", "GetFreezeHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch Freeze ()
		{
			// With no arguments, null is passed in place of an argument array, and there is
			// nothing to keep alive, so this method has no try/finally.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("freeze.()Lcom/ralbevex/fetch2/Fetch;", this, null);
			// Unlike the other overloads, the return type here is not marked nullable, though the
			// conversion is the same.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for freeze(Func, Func); it has its own cb_ field so the two freeze
		/// overloads never share a delegate.
		/// </summary>
		static Delegate GetFreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Java passes the two callback handles after the environment and this handle, in the same
		/// order as the Java signature.
		/// </summary>
		static IntPtr n_Freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both callbacks are wrapped with DoNotTransfer, so the Java references stay owned by
			// the caller.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// The C# overload is picked by argument count: two IFunc values select Freeze(IFunc,
			// IFunc), not the parameterless Freeze.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Freeze (func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// Shares the Java name "freeze" with the overload above; only the signature string tells
		/// the two apart when Java registers natives.
		/// </summary>
		[Register ("freeze", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetFreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch? Freeze (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			// The finally block keeps both callbacks alive even if the Java call throws.
			try {
				// Two slots, matching the two Func parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [1] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				// The lookup key holds the full signature, so this call never resolves to the
				// parameterless freeze.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("freeze.(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both callbacks alive until the call returns, since __args holds only their
				// raw handles.
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getAllGroupIds, which takes a single callback; the first call creates
		/// the delegate and later calls return the cached one.
		/// </summary>
		static Delegate GetGetAllGroupIds_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllGroupIds_Lcom_ralbevex_fetch2core_Func_);
			return cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Gets a single callback handle along with the environment and this handle.
		/// </summary>
		static IntPtr n_GetAllGroupIds_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			// The virtual dispatch lets a managed override handle Java's call.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetAllGroupIds (func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// The signature takes one Func and returns Fetch; the result is the object to call next,
		/// not the group ids themselves.
		/// </summary>
		[Register ("getAllGroupIds", "(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetAllGroupIds_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetAllGroupIds (global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			try {
				// One slot for the single callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// A null func goes over as a Java null (IntPtr.Zero set in __args just above).
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAllGroupIds.(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback wrapper alive while Java holds its handle during the call.
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getContentLengthForRequest; the delegate it builds must match
		/// n_GetContentLengthForRequest..., whose parameters include a plain bool between the
		/// request and the callbacks.
		/// </summary>
		static Delegate GetGetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_L) n_GetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// fromServer comes in as a bool value, not a handle, so it needs no wrapping, unlike the
		/// three object handles.
		/// </summary>
		static IntPtr n_GetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, bool fromServer, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Request request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_request, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// The arguments go to the virtual method in Java signature order: request, fromServer,
			// func, func2.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetContentLengthForRequest (request, fromServer, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// In the signature, Z between the Request and the first Func is the JNI code for a Java
		/// boolean, so slot 1 carries a value, not a reference.
		/// </summary>
		[Register ("getContentLengthForRequest", "(Lcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetContentLengthForRequest (global::Com.Ralbevex.Fetch2.Request? request, bool fromServer, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			try {
				// Four slots: request, fromServer, func, func2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// The bool is stored directly in the argument value; no handle is made and nothing
				// needs keeping alive for it.
				__args [1] = new JniArgumentValue (fromServer);
				__args [2] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [3] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				// The key must keep the Z in the same position, or JNI finds no matching method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContentLengthForRequest.(Lcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the three reference arguments are kept alive; the boolean has no managed
				// object behind it.
				GC.KeepAlive (request);
				GC.KeepAlive (func);
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getDownload, whose callback is an IFunc2, not the IFunc the other
		/// methods take.
		/// </summary>
		static Delegate GetGetDownload_ILcom_ralbevex_fetch2core_Func2_Handler ()
		{
			if (cb_getDownload_ILcom_ralbevex_fetch2core_Func2_ == null)
				cb_getDownload_ILcom_ralbevex_fetch2core_Func2_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetDownload_ILcom_ralbevex_fetch2core_Func2_);
			return cb_getDownload_ILcom_ralbevex_fetch2core_Func2_;
		}

		/// <summary>
		/// id arrives as a plain int; the callback handle is wrapped as IFunc2 to match the Java
		/// Func2 parameter.
		/// </summary>
		static IntPtr n_GetDownload_ILcom_ralbevex_fetch2core_Func2_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc2 func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc2> (native_func2, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the id unchanged to the virtual GetDownload.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownload (id, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		[Register ("getDownload", "(ILcom/ralbevex/fetch2core/Func2;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownload_ILcom_ralbevex_fetch2core_Func2_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch? GetDownload (int id, global::Com.Ralbevex.Fetch2core.IFunc2? func2)
		{
			try {
				// Two slots: the int id and the callback handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int goes straight into the slot; no conversion or range check happens here,
				// so any value, even negative, reaches Java as is.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				// The key names Func2, not Func, so this resolves only to the getDownload overload
				// that takes a Func2.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDownload.(ILcom/ralbevex/fetch2core/Func2;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the callback needs keeping alive; id is a value.
				GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getDownloadBlocks, which has the same (int, callback) shape as
		/// getDownload but takes an IFunc callback.
		/// </summary>
		static Delegate GetGetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// downloadId comes in as a plain int next to the callback handle.
		/// </summary>
		static IntPtr n_GetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int downloadId, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			// The id goes unchanged to the virtual GetDownloadBlocks.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadBlocks (downloadId, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// Signature (ILcom/ralbevex/fetch2core/Func;): an int id and then a Func callback,
		/// returning Fetch.
		/// </summary>
		[Register ("getDownloadBlocks", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetDownloadBlocks (int downloadId, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			try {
				// Two slots: the int id first, then the callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (downloadId);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// The Java method name differs from getDownload, so the two never resolve to each
				// other despite their similar parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloadBlocks.(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback wrapper reachable until Java returns.
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the getDownloads overload that takes only a callback; it has its own
		/// cb_ field, separate from the list overload.
		/// </summary>
		static Delegate GetGetDownloads_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloads_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloads_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDownloads_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloads_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Gets only the callback handle; this overload passes no ids.
		/// </summary>
		static IntPtr n_GetDownloads_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			// Overload resolution picks GetDownloads(IFunc) because only one argument is given.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloads (func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// The signature with a single Func tells this overload apart from the (List, Func) one.
		/// </summary>
		[Register ("getDownloads", "(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloads_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetDownloads (global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			try {
				// One slot for the callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// The key carries the single-Func signature, so the list overload is never called
				// here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloads.(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback alive while its handle is in use.
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getDownloads(List, Func); its delegate is kept apart from the
		/// single-Func overload.
		/// </summary>
		static Delegate GetGetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// native_idList is a handle to a Java java.util.List that Java still owns.
		/// </summary>
		static IntPtr n_GetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idList, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.FromJniHandle with DoNotTransfer wraps the Java list without taking over
			// Java's reference; the ids stay Java Integer objects, not C# ints.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_idList, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			// The wrapped list and the callback go to the virtual two-argument GetDownloads.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloads (idList, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// Ljava/util/List; appears because a managed IList must be converted to a Java list before
		/// Java can use it.
		/// </summary>
		[Register ("getDownloads", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetDownloads (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? idList, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			// Creates a Java list local reference for the managed ids before the try block, so the
			// finally can always delete it.
			IntPtr native_idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (idList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The Java list handle, not the managed IList, goes into slot 0.
				__args [0] = new JniArgumentValue (native_idList);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// The key carries the List signature, so this resolves to the id-list overload.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloads.(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the local reference made above; this method created it, so no other code
				// releases it.
				JNIEnv.DeleteLocalRef (native_idList);
				// Keeps the managed list and the callback reachable until Java finishes with their
				// handles.
				GC.KeepAlive (idList);
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getDownloadsByRequestIdentifier, which takes a long identifier and a
		/// callback.
		/// </summary>
		static Delegate GetGetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_GetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// identifier arrives as a 64-bit value, with no handle to wrap.
		/// </summary>
		static IntPtr n_GetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, long identifier, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			// The identifier goes unchanged to the virtual method.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadsByRequestIdentifier (identifier, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// J in the signature is the JNI code for a Java long, matching the C# long parameter.
		/// </summary>
		[Register ("getDownloadsByRequestIdentifier", "(JLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetDownloadsByRequestIdentifier (long identifier, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The full 64-bit value goes into the argument slot as is.
				__args [0] = new JniArgumentValue (identifier);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// The key's J must match the Java parameter type, or the method lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloadsByRequestIdentifier.(JLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the callback needs keeping alive; identifier is a value.
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getDownloadsByTag, which takes a Java String tag and a callback.
		/// </summary>
		static Delegate GetGetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// native_tag is a Java String handle that the caller owns.
		/// </summary>
		static IntPtr n_GetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString converts the Java string into a C# string; DoNotTransfer leaves
			// Java's reference alone.
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer)!;
			// Both the converted tag and the wrapped callback go to the virtual GetDownloadsByTag.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.GetDownloadsByTag (tag, func);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning restore 0169

		/// <summary>
		/// The tag is declared as java.lang.String, so a C# string must be turned into a Java
		/// string before the call.
		/// </summary>
		[Register ("getDownloadsByTag", "(Ljava/lang/String;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetGetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch GetDownloadsByTag (string? tag, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			// Makes a new Java string local reference for the tag before the try block, so the
			// finally can always release it.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 gets the Java string handle, not the managed string.
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				// The key names String as the first parameter, matching the argument order in
				// __args.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloadsByTag.(Ljava/lang/String;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the Java string made above; the managed tag needs no KeepAlive because
				// only native_tag is passed to Java.
				JNIEnv.DeleteLocalRef (native_tag);
				GC.KeepAlive (func);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for getDownloadsInGroup, with the same (int, callback) shape as
		/// getDownloadBlocks; it also builds its delegate on first use and caches it in its own cb_
		/// field.
		/// </summary>
		static Delegate GetGetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_;
		}
#pragma warning restore 0169
	}
}
