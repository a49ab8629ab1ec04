/*
 * Lets managed code call a Java `com/ralbevex/fetch2/Fetch` object through JNI, and lets Java call
 * managed `IFetch` implementations back. For each outgoing call, the JNI method ID is looked up on
 * first use and cached in a static field. The arguments are then packed into a stack-allocated
 * `JValue` array and invoked on `Handle`, and the returned local reference is wrapped as `IFetch`.
 * Incoming calls arrive at static `n_` methods, which wrap the Java arguments, call the managed
 * method and hand back a fresh local handle. Each `Get...Handler` method builds and caches the
 * delegate for one `n_` method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='Fetch']"
	internal partial class IFetchInvoker : global::Java.Lang.Object, IFetch {

		public unsafe global::Com.Ralbevex.Fetch2.IFetch SetGlobalNetworkType (global::Com.Ralbevex.Fetch2.NetworkType networkType)
		{
			// The signature string must match the Java method exactly. It also fixes the Java
			// return type as `Fetch`, which is why the result is wrapped as `IFetch`.
			if (id_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_ == IntPtr.Zero)
				id_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_ = JNIEnv.GetMethodID (class_ref, "setGlobalNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)Lcom/ralbevex/fetch2/Fetch;");
			// Holds one slot per Java parameter. Being on the stack, it lives only for this call
			// and needs no freeing.
			JValue* __args = stackalloc JValue [1];
			// A null `networkType` is sent as a null Java reference, `IntPtr.Zero`. Otherwise the
			// peer's JNI handle is passed.
			__args [0] = new JValue (networkType == null ? IntPtr.Zero : ((global::Java.Lang.Object) networkType).Handle);
			// `TransferLocalRef` makes the wrapper take over the local reference that
			// `CallObjectMethod` returns, so it is released along with the wrapper.
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_setGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate GetUnfreezeHandler ()
		{
			// The delegate is created on the first request only and kept in a static field. Later
			// calls return the same instance.
			if (cb_unfreeze == null)
				cb_unfreeze = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Unfreeze);
			return cb_unfreeze;
		}

		static IntPtr n_Unfreeze (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because the `this` reference belongs to the JNI caller and
			// must not be released here. The `!` asserts that the lookup yields an object.
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `ToLocalJniHandle` turns the managed result into a new local reference for the Java
			// side to receive.
			return JNIEnv.ToLocalJniHandle (__this.Unfreeze ());
		}

		public unsafe global::Com.Ralbevex.Fetch2.IFetch Unfreeze ()
		{
			// This overload takes no arguments, so it needs no `JValue` array. Its method ID is
			// cached separately from the two-argument `unfreeze` because the signatures differ.
			if (id_unfreeze == IntPtr.Zero)
				id_unfreeze = JNIEnv.GetMethodID (class_ref, "unfreeze", "()Lcom/ralbevex/fetch2/Fetch;");
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_unfreeze), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate GetUnfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			// This is a separate cache from `cb_unfreeze`, since this overload's native entry
			// point takes two extra object handles.
			if (cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_Unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null `native_func` becomes a null `IFunc`, which is passed on unchanged to
			// `Unfreeze`.
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Unfreeze (func, func2));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='Fetch']/method[@name='unfreeze' and count(parameter)=2 and parameter[1][@type='com.ralbevex.fetch2core.Func'] and parameter[2][@type='com.ralbevex.fetch2core.Func']]"
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Unfreeze (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "unfreeze", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// There are two slots, filled in the same order as the parameters in the JNI
			// signature. Swapping them would hand `func2` to Java's first parameter.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			// Either callback may be null; each becomes a null Java reference on its own.
			__args [1] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate GetUpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZLL_L) n_UpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_UpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int requestId, IntPtr native_updatedRequest, bool notifyListeners, IntPtr native_func, IntPtr native_func2)
		{
			// Only the `this` wrapper is asserted non-null. `updatedRequest`, `func` and `func2`
			// may each be null if Java passed null.
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Request? updatedRequest = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_updatedRequest, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// The `int` and `bool` arrive already as plain values, so only the object handles
			// needed wrapping before the managed call.
			return JNIEnv.ToLocalJniHandle (__this.UpdateRequest (requestId, updatedRequest, notifyListeners, func, func2));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='Fetch']/method[@name='updateRequest' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2.Request'] and parameter[3][@type='boolean'] and parameter[4][@type='com.ralbevex.fetch2core.Func'] and parameter[5][@type='com.ralbevex.fetch2core.Func']]"
		public unsafe global::Com.Ralbevex.Fetch2.IFetch UpdateRequest (int requestId, global::Com.Ralbevex.Fetch2.Request? updatedRequest, bool notifyListeners, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "updateRequest", "(ILcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// There are five slots, in the signature's order: `int`, `Request`, `boolean`, `Func`,
			// `Func`. Both primitives and handles go into the same `JValue` array.
			JValue* __args = stackalloc JValue [5];
			// The `int` is passed by value with no handle. For example, `requestId` 7 reaches Java
			// as 7.
			__args [0] = new JValue (requestId);
			// `updatedRequest` is declared as the `Request` class, so its `Handle` is read
			// directly. The `IFunc` arguments below need a cast to `Java.Lang.Object` first.
			__args [1] = new JValue (updatedRequest == null ? IntPtr.Zero : updatedRequest.Handle);
			// The `bool` is carried as a JNI boolean, matching the `Z` in the signature.
			__args [2] = new JValue (notifyListeners);
			__args [3] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [4] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Binds this invoker to the Java class `com/ralbevex/fetch2/Fetch` for member lookups
		/// through the JNI peer infrastructure.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/Fetch", typeof (IFetchInvoker));
	}
}
