/*
 * Lets managed code call methods of a Java object that implements com.ralbevex.fetch2.Fetch
 * through JNI, and lets Java call into a managed IFetch implementation. Each Java method has three
 * members that work together. A Get…Handler builds a delegate over a static n_ method and caches
 * it. The n_ method turns incoming JNI handles into managed objects and forwards the call to the
 * IFetch instance. The public method goes the other way: it resolves a JNI method ID from
 * class_ref and caches it, packs the arguments into a stack-allocated JValue array, and calls
 * CallObjectMethod on this object's Handle. The cb_ and id_ fields are lazily filled caches shared
 * by all calls, and every public method returns the Java result wrapped as IFetch.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2']/interface[@name='Fetch']"
	[Register ("com/ralbevex/fetch2/Fetch", DoNotGenerateAcw=true)]
	internal partial class IFetchInvoker : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetch {
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate over n_GetDownloadsByRequestIdentifier on the first call and then
		/// returns the cached one. The cast to _JniMarshal_PPJL_L must match that method's shape,
		/// which is two IntPtr handles, a long and an IntPtr, returning IntPtr. The compiler
		/// rejects a mismatch.
		/// </summary>
		static Delegate GetGetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_Handler ()
		{
			// A null field means no delegate has been built yet. After the first call every caller
			// gets the same instance.
			if (cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_GetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Runs when Java invokes getDownloadsByRequestIdentifier on an object backed by managed
		/// code. jnienv and native__this identify the JNI environment and the receiver, identifier
		/// arrives by value as a Java long, and native_func is a JNI reference to the Func
		/// argument.
		/// </summary>
		static IntPtr n_GetDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, long identifier, IntPtr native_func)
		{
			// DoNotTransfer is used because these references belong to the Java caller's frame.
			// The managed wrapper only borrows them and must not delete them.
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed back to Java as a fresh local reference, which becomes
			// the return value of the Java call.
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadsByRequestIdentifier (identifier, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getDownloadsByRequestIdentifier(long, Func) on the wrapped Java object and wraps
		/// the returned Fetch as IFetch.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsByRequestIdentifier (long identifier, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			// The method ID is looked up only while the cached field is still IntPtr.Zero. The
			// signature "(JLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;" reads as a
			// long (J) and a Func object, returning a Fetch. If it does not match the Java method,
			// the lookup fails.
			if (id_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadsByRequestIdentifier", "(JLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// There is one slot per Java parameter, in signature order. The array lives on the
			// stack, so nothing needs freeing and nothing outlives the call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (identifier);
			// A null Func is passed as IntPtr.Zero, which Java receives as null. Otherwise the
			// cast to Java.Lang.Object exposes the peer's Handle.
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			// TransferLocalRef hands the new local reference from CallObjectMethod to the returned
			// wrapper, so this method does not delete it.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getDownloadsByRequestIdentifier_JLcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getDownloadsByTag. _JniMarshal_PPLL_L means two object
		/// references after the environment and receiver pointers, with an object result.
		/// </summary>
		static Delegate GetGetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The tag arrives as a java.lang.String reference and is converted to a managed string
		/// before the call is forwarded.
		/// </summary>
		static IntPtr n_GetDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString reads the characters without taking ownership of native_tag, which stays
			// owned by the Java caller.
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadsByTag (tag, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getDownloadsByTag(String, Func). Unlike a primitive argument, the string must
		/// first become a Java object of its own.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsByTag (string? tag, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			if (id_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadsByTag", "(Ljava/lang/String;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// NewString creates a local reference to a Java String holding tag. It has to stay
			// valid until CallObjectMethod has returned.
			IntPtr native_tag = JNIEnv.NewString (tag);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			// The result goes into __ret rather than being returned directly, so the string
			// reference can be released first.
			global::Com.Ralbevex.Fetch2.IFetch? __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getDownloadsByTag_Ljava_lang_String_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The temporary string reference is deleted only after the call has finished with it.
			// Without this, each call would leave one more local reference behind until the
			// current JNI frame ends.
			JNIEnv.DeleteLocalRef (native_tag);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getDownloadsInGroup. PPIL_L marks an int followed by one object
		/// reference.
		/// </summary>
		static Delegate GetGetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// groupId comes straight from Java as an int, and only the Func needs converting from a
		/// handle.
		/// </summary>
		static IntPtr n_GetDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadsInGroup (groupId, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getDownloadsInGroup(int, Func). Because the int is passed by value, there is no
		/// temporary reference to clean up afterwards.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsInGroup (int groupId, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			if (id_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadsInGroup", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getDownloadsInGroup_ILcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getDownloadsInGroupWithStatus, whose native side takes an int
		/// and two object references (PPILL_L).
		/// </summary>
		static Delegate GetGetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_GetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// native_statuses refers to a java.util.List of Status objects.
		/// </summary>
		static IntPtr n_GetDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_statuses, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.FromJniHandle presents that Java list as IList<Status> without taking
			// ownership of the caller's reference.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadsInGroupWithStatus (groupId, statuses, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getDownloadsInGroupWithStatus(int, List, Func). The managed list has to be turned
		/// into a Java list reference before the call.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			if (id_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadsInGroupWithStatus", "(ILjava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// ToLocalJniHandle produces a local reference to a Java List for statuses. That
			// reference belongs to this method until it is deleted after the call.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			// There are three slots in signature order: the group id, the status list and the
			// Func.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (groupId);
			__args [1] = new JValue (native_statuses);
			__args [2] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			global::Com.Ralbevex.Fetch2.IFetch? __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getDownloadsInGroupWithStatus_ILjava_util_List_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The list reference is released only after CallObjectMethod returns, because Java is
			// still using it during the call.
			JNIEnv.DeleteLocalRef (native_statuses);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// The status overload uses the same _JniMarshal_PPLL_L shape as getDownloadsByTag. This
		/// delegate type records only the JNI kinds (object references), not which Java classes
		/// they are.
		/// </summary>
		static Delegate GetGetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Both the single Status and the Func arrive as object references and are turned into
		/// managed wrappers.
		/// </summary>
		static IntPtr n_GetDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Status? status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadsWithStatus (status, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the getDownloadsWithStatus overload that takes a single Status.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsWithStatus (global::Com.Ralbevex.Fetch2.Status? status, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			// This overload has its own id_ field and signature, with a Status parameter. Sharing
			// a field with the List overload would send calls to the wrong Java method.
			if (id_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadsWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [2];
			// A null status becomes IntPtr.Zero, in the same way as a null Func.
			__args [0] = new JValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getDownloadsWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the List overload of getDownloadsWithStatus. Its cb_ field is
		/// kept separate from the one used by the single-Status overload.
		/// </summary>
		static Delegate GetGetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Here native_statuses is a Java List, not a single Status, so it is read as an
		/// IList&lt;Status&gt;.
		/// </summary>
		static IntPtr n_GetDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statuses, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadsWithStatus (statuses, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getDownloadsWithStatus(List, Func). The managed list is converted to a temporary
		/// Java list, which is deleted once the call returns.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetDownloadsWithStatus (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			// The "(Ljava/util/List;…)" signature selects the list overload rather than the Status
			// one.
			if (id_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadsWithStatus", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// The converted list must remain valid for the duration of CallObjectMethod.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_statuses);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			global::Com.Ralbevex.Fetch2.IFetch? __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getDownloadsWithStatus_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The Java list reference is freed after the result has been wrapped in __ret.
			JNIEnv.DeleteLocalRef (native_statuses);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getFetchFileServerCatalog, whose three object arguments give the
		/// PPLLL_L shape.
		/// </summary>
		static Delegate GetGetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// native_func and native_func2 are two separate Func references, kept in the same order as
		/// the Java parameters.
		/// </summary>
		static IntPtr n_GetFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Request? request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetFetchFileServerCatalog (request, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getFetchFileServerCatalog(Request, Func, Func). All three arguments are existing
		/// Java peers, so no temporary references are created here.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetFetchFileServerCatalog (global::Com.Ralbevex.Fetch2.Request? request, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getFetchFileServerCatalog", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [3];
			// request is passed through its own Handle without the cast used for the
			// interface-typed arguments. A null request becomes IntPtr.Zero.
			__args [0] = new JValue (request == null ? IntPtr.Zero : request.Handle);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			// func2 goes in the third slot. Swapping it with func would pass each callback to the
			// other Java parameter.
			__args [2] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getFetchFileServerCatalog_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getFetchGroup, which takes an int and one object reference
		/// (PPIL_L).
		/// </summary>
		static Delegate GetGetFetchGroup_ILcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_ == null)
				cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetFetchGroup_ILcom_ralbevex_fetch2core_Func_);
			return cb_getFetchGroup_ILcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// group arrives as a Java int and is forwarded unchanged.
		/// </summary>
		static IntPtr n_GetFetchGroup_ILcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int group, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetFetchGroup (group, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getFetchGroup(int, Func) and wraps the Fetch that comes back.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetFetchGroup (int group, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			if (id_getFetchGroup_ILcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getFetchGroup_ILcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getFetchGroup", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (group);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getFetchGroup_ILcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getServerResponse, whose four object arguments give the PPLLLL_L
		/// shape.
		/// </summary>
		static Delegate GetGetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// This handler receives a String, a Map and two Func references.
		/// </summary>
		static IntPtr n_GetServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_headers, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.FromJniHandle presents the Java Map as IDictionary<string?, string?>
			// for the managed implementation.
			global::System.Collections.Generic.IDictionary<string?, string?>? headers = global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetServerResponse (url, headers, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getServerResponse(String, Map, Func, Func). This is the only method here that
		/// builds two temporary references, one for the URL and one for the headers map.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? GetServerResponse (string? url, global::System.Collections.Generic.IDictionary<string?, string?>? headers, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			if (id_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getServerResponse", "(Ljava/lang/String;Ljava/util/Map;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// The URL string and the headers map are converted into local references before the
			// argument array is filled.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (headers);
			// There are four slots, in the signature order String, Map, Func, Func.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_url);
			__args [1] = new JValue (native_headers);
			__args [2] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [3] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			// __ret keeps the result while both temporary references are still held, so they can
			// be released afterwards.
			global::Com.Ralbevex.Fetch2.IFetch? __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_getServerResponse_Ljava_lang_String_Ljava_util_Map_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
			// Both temporary references are deleted only after the call. Each of them is created
			// once per invocation.
			JNIEnv.DeleteLocalRef (native_url);
			JNIEnv.DeleteLocalRef (native_headers);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for hasActiveDownloads. PPZL_L marks a boolean followed by one
		/// object reference.
		/// </summary>
		static Delegate GetHasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ == null)
				cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_HasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_);
			return cb_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// includeAddedDownloads arrives from Java as a boolean (Z) and is passed straight through
		/// to the managed implementation.
		/// </summary>
		static IntPtr n_HasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, bool includeAddedDownloads, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HasActiveDownloads (includeAddedDownloads, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls hasActiveDownloads(boolean, Func). The flag is passed by value, so only the Func
		/// needs a handle.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? HasActiveDownloads (bool includeAddedDownloads, global::Com.Ralbevex.Fetch2core.IFunc? func)
		{
			if (id_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "hasActiveDownloads", "(ZLcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [2];
			// The bool is stored in the JValue as a Java boolean, matching the Z in the signature.
			__args [0] = new JValue (includeAddedDownloads);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_hasActiveDownloads_ZLcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for pause, which takes a single int with no object arguments
		/// (PPI_L).
		/// </summary>
		static Delegate GetPause_IHandler ()
		{
			if (cb_pause_I == null)
				cb_pause_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Pause_I);
			return cb_pause_I;
		}

		/// <summary>
		/// The only argument is the int id, so there are no handles to convert apart from the
		/// receiver.
		/// </summary>
		static IntPtr n_Pause_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Pause (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls pause(int) on the Java object. Unlike the other methods here, it takes no Func.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch? Pause (int id)
		{
			if (id_pause_I == IntPtr.Zero)
				id_pause_I = JNIEnv.GetMethodID (class_ref, "pause", "(I)Lcom/ralbevex/fetch2/Fetch;");
			// There is a single slot because the signature "(I)Lcom/ralbevex/fetch2/Fetch;" has
			// exactly one int parameter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod (Handle, id_pause_I, __args), JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
