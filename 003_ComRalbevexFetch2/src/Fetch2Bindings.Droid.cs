/*
 * Connects the Java Fetch interface to managed code through JNI, in both directions. For a call
 * from managed code to Java, each public method looks up its Java method ID once and stores it in
 * a static field. It then packs the arguments as JValue entries, with objects passed by Handle and
 * null passed as IntPtr.Zero, calls the Java method on this wrapper's Handle, and wraps the
 * returned local reference as an IFetch. For a call from Java, each Get...Handler builds a
 * delegate over the matching static n_ method on first use and caches it. That n_ method wraps the
 * incoming handles without taking ownership, calls the IFetch method on the target object, and
 * returns a new local reference to the result. Java overloads such as freeze, deleteGroup and
 * getDownloads each have their own ID field and delegate field, told apart by their JNI
 * signatures.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ralbevex.Fetch2
{
	internal partial class IFetchInvoker : global::Java.Lang.Object, IFetch {

		/// <summary>
		/// Calls Java deleteAllWithStatus on the wrapped object with a Status and two IFunc
		/// callbacks, and returns the Fetch that Java gives back as a managed IFetch.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteAllWithStatus (global::Com.Ralbevex.Fetch2.Status status, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// Method IDs are resolved once and kept in a static field; IntPtr.Zero means "not yet
			// looked up". The name and JNI signature must match the Java method exactly, or the
			// lookup fails on first use rather than at build time. Example:
			// "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;"
			// reads as three object parameters (Status, Func, Func) returning a Fetch.
			if (id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "deleteAllWithStatus", "(Lcom/ralbevex/fetch2/Status;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// Each reference argument goes over as its JNI Handle. A null Status or callback is
			// sent as IntPtr.Zero, so Java receives null. Without the conditional, reading Handle
			// on a null argument would throw before the call.
			IntPtr native_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, new JValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle), new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle), new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle));
			// TransferLocalRef hands the local reference from CallObjectMethod to the returned
			// wrapper, so this method does not delete that reference itself.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_deleteAllWithStatus_Lcom_ralbevex_fetch2_Status_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate over n_DeleteGroup_I for use as a JNI native method. The delegate is
		/// built on the first request and the same instance is returned after that.
		/// </summary>
		static Delegate GetDeleteGroup_IHandler ()
		{
			if (cb_deleteGroup_I == null)
				cb_deleteGroup_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_DeleteGroup_I);
			return cb_deleteGroup_I;
		}

		/// <summary>
		/// Called from Java for deleteGroup(int). native__this is the Java object the call was made
		/// on, and id arrives as a plain int.
		/// </summary>
		static IntPtr n_DeleteGroup_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			// DoNotTransfer is used because the incoming reference belongs to the JNI call, so the
			// wrapper made here must not release it.
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IFetch returned by DeleteGroup is converted into a new local reference, which
			// Java receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.DeleteGroup (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of the one-argument deleteGroup with signature "(I)...". It is a separate
		/// Java method from the three-argument deleteGroup and uses its own field,
		/// id_deleteGroup_I.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteGroup (int id)
		{
			if (id_deleteGroup_I == IntPtr.Zero)
				id_deleteGroup_I = JNIEnv.GetMethodID (class_ref, "deleteGroup", "(I)Lcom/ralbevex/fetch2/Fetch;");
			// The int id is copied into a JValue directly. There is no handle and no null case for
			// this argument.
			IntPtr native_deleteGroup_I = JNIEnv.CallObjectMethod (Handle, id_deleteGroup_I, new JValue (id));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_deleteGroup_I, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the deleteGroup(int, Func, Func) overload. It is cached in its own field
		/// apart from GetDeleteGroup_IHandler's delegate, because the two Java methods have
		/// different signatures.
		/// </summary>
		static Delegate GetDeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_DeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Arguments arrive in signature order: native__this, then the int id, then the two Func
		/// callbacks as raw handles.
		/// </summary>
		static IntPtr n_DeleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both callback handles are wrapped as IFunc without taking ownership, for the same
			// reason as native__this: the references belong to the caller.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Passing three arguments selects the DeleteGroup(int, IFunc, IFunc) overload rather
			// than DeleteGroup(int).
			return JNIEnv.ToLocalJniHandle (__this.DeleteGroup (id, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends an int id and two IFunc callbacks to Java deleteGroup, using the ID stored in the
		/// Func-suffixed field rather than id_deleteGroup_I.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch DeleteGroup (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			if (id_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "deleteGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// The JValue order id, func, func2 matches
			// "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)". Swapping the int
			// with a callback would send a value where Java expects a reference.
			IntPtr native_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, new JValue (id), new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle), new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_deleteGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for enableLogging(boolean). The Z in the marshal type name corresponds to the
		/// bool parameter of n_EnableLogging_Z.
		/// </summary>
		static Delegate GetEnableLogging_ZHandler ()
		{
			if (cb_enableLogging_Z == null)
				cb_enableLogging_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_EnableLogging_Z);
			return cb_enableLogging_Z;
		}

		/// <summary>
		/// Receives the Java boolean as a C# bool and forwards it unchanged to the managed
		/// EnableLogging.
		/// </summary>
		static IntPtr n_EnableLogging_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnableLogging (enabled));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of enableLogging with signature "(Z)Lcom/ralbevex/fetch2/Fetch;", which
		/// takes a boolean and returns a Fetch.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch EnableLogging (bool enabled)
		{
			if (id_enableLogging_Z == IntPtr.Zero)
				id_enableLogging_Z = JNIEnv.GetMethodID (class_ref, "enableLogging", "(Z)Lcom/ralbevex/fetch2/Fetch;");
			// JValue(bool) matches the Z in the signature. The method ID tells JNI to read this
			// slot as a boolean.
			IntPtr native_enableLogging_Z = JNIEnv.CallObjectMethod (Handle, id_enableLogging_Z, new JValue (enabled));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_enableLogging_Z, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for enqueue(Request, Func, Func). PPLLL means jnienv and this followed by three
		/// reference handles.
		/// </summary>
		static Delegate GetEnqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Called from Java with a Request handle and two Func handles, in that order.
		/// </summary>
		static IntPtr n_Enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Request wrapper is made with DoNotTransfer, so the Java caller keeps ownership
			// of its reference.
			global::Com.Ralbevex.Fetch2.Request request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped Request and callbacks to the managed Enqueue, then returns a
			// local reference to its IFetch result.
			return JNIEnv.ToLocalJniHandle (__this.Enqueue (request, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a Request and two IFunc callbacks to Java enqueue and wraps the Fetch that comes
		/// back.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Enqueue (global::Com.Ralbevex.Fetch2.Request request, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			if (id_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "enqueue", "(Lcom/ralbevex/fetch2/Request;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// Each of the three reference arguments has its own null check, so any of them can be
			// null independently and is sent as IntPtr.Zero.
			IntPtr native_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle), new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle), new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_enqueue_Lcom_ralbevex_fetch2_Request_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the no-argument freeze. PP_L means the method takes only jnienv and this
		/// and returns a reference.
		/// </summary>
		static Delegate GetFreezeHandler ()
		{
			if (cb_freeze == null)
				cb_freeze = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Freeze);
			return cb_freeze;
		}

		/// <summary>
		/// Entry from Java for freeze(). There are no arguments beyond the target object.
		/// </summary>
		static IntPtr n_Freeze (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling Freeze with no arguments picks the parameterless overload, matching the Java
			// method this entry was registered for.
			return JNIEnv.ToLocalJniHandle (__this.Freeze ());
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the no-argument freeze, "()Lcom/ralbevex/fetch2/Fetch;". It is a separate Java
		/// method from the two-callback freeze and has its own cached ID.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Freeze ()
		{
			// Uses id_freeze, which is distinct from the field for the two-callback freeze, so
			// looking up one overload's ID does not fill in the other's.
			if (id_freeze == IntPtr.Zero)
				id_freeze = JNIEnv.GetMethodID (class_ref, "freeze", "()Lcom/ralbevex/fetch2/Fetch;");
			// No JValue arguments are passed because the signature "()" takes none.
			IntPtr native_freeze = JNIEnv.CallObjectMethod (Handle, id_freeze);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_freeze, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for freeze(Func, Func). It is kept in its own field because a JNI native method
		/// is bound per signature, not per name.
		/// </summary>
		static Delegate GetFreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Receives the two Func handles and wraps them as IFunc without taking ownership.
		/// </summary>
		static IntPtr n_Freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Calling with two arguments selects Freeze(IFunc, IFunc) rather than the
			// parameterless Freeze.
			return JNIEnv.ToLocalJniHandle (__this.Freeze (func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same Java name as the parameterless freeze, told apart only by the signature
		/// "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)...".
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Freeze (global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			if (id_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "freeze", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// func and func2 are passed in the order they appear in the signature. Either one may
			// be null and is then sent as IntPtr.Zero.
			IntPtr native_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle), new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_freeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getAllGroupIds(Func). The single L after PP is the callback handle.
		/// </summary>
		static Delegate GetGetAllGroupIds_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllGroupIds_Lcom_ralbevex_fetch2core_Func_);
			return cb_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Called from Java with one callback handle, which is wrapped and passed to the managed
		/// GetAllGroupIds.
		/// </summary>
		static IntPtr n_GetAllGroupIds_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAllGroupIds (func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends one IFunc callback to Java getAllGroupIds. The method returns the Fetch object
		/// Java gives back, not group ids directly.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch GetAllGroupIds (global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			if (id_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getAllGroupIds", "(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			IntPtr native_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_, new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_getAllGroupIds_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getContentLengthForRequest. PPLZLL spells out the parameters: this context,
		/// a Request reference, a boolean, then two Func references.
		/// </summary>
		static Delegate GetGetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_L) n_GetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// fromServer arrives as a C# bool between the Request handle and the two callback handles,
		/// matching the Java parameter order.
		/// </summary>
		static IntPtr n_GetContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, bool fromServer, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.Request request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Passes request, fromServer, func and func2 through in the same order they were
			// received.
			return JNIEnv.ToLocalJniHandle (__this.GetContentLengthForRequest (request, fromServer, func, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a Request, a boolean flag and two IFunc callbacks to Java
		/// getContentLengthForRequest, and returns the resulting Fetch.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch GetContentLengthForRequest (global::Com.Ralbevex.Fetch2.Request request, bool fromServer, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			if (id_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getContentLengthForRequest", "(Lcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// The JValue order request, fromServer, func, func2 must match the signature
			// "(Lcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)".
			// The Z between the first and second object parameters is fromServer.
			IntPtr native_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle), new JValue (fromServer), new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle), new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle));
			// The returned local reference is handed over with TransferLocalRef, as in the other
			// calls from managed code to Java.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_getContentLengthForRequest_Lcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getDownload(int, Func2). PPIL means an int id followed by one reference
		/// handle.
		/// </summary>
		static Delegate GetGetDownload_ILcom_ralbevex_fetch2core_Func2_Handler ()
		{
			if (cb_getDownload_ILcom_ralbevex_fetch2core_Func2_ == null)
				cb_getDownload_ILcom_ralbevex_fetch2core_Func2_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetDownload_ILcom_ralbevex_fetch2core_Func2_);
			return cb_getDownload_ILcom_ralbevex_fetch2core_Func2_;
		}

		/// <summary>
		/// native_func2 refers to a Func2 object, not a Func, so the wrapper type below differs
		/// from the other callback entries.
		/// </summary>
		static IntPtr n_GetDownload_ILcom_ralbevex_fetch2core_Func2_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This callback is an IFunc2, not an IFunc, because the signature names
			// com/ralbevex/fetch2core/Func2.
			global::Com.Ralbevex.Fetch2core.IFunc2 func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc2> (native_func2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownload (id, func2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes an int id and an IFunc2. The Func2 type in "(ILcom/ralbevex/fetch2core/Func2;)"
		/// must stay in step with the parameter type here.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownload (int id, global::Com.Ralbevex.Fetch2core.IFunc2 func2)
		{
			if (id_getDownload_ILcom_ralbevex_fetch2core_Func2_ == IntPtr.Zero)
				id_getDownload_ILcom_ralbevex_fetch2core_Func2_ = JNIEnv.GetMethodID (class_ref, "getDownload", "(ILcom/ralbevex/fetch2core/Func2;)Lcom/ralbevex/fetch2/Fetch;");
			// The int id goes into a JValue directly, and the IFunc2 goes over by its Handle, or
			// as IntPtr.Zero when it is null.
			IntPtr native_getDownload_ILcom_ralbevex_fetch2core_Func2_ = JNIEnv.CallObjectMethod (Handle, id_getDownload_ILcom_ralbevex_fetch2core_Func2_, new JValue (id), new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_getDownload_ILcom_ralbevex_fetch2core_Func2_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getDownloadBlocks(int, Func). It uses the same PPIL marshal shape as
		/// getDownload but has its own cached delegate.
		/// </summary>
		static Delegate GetGetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_);
			return cb_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Called from Java with downloadId as an int and a Func callback handle.
		/// </summary>
		static IntPtr n_GetDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int downloadId, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloadBlocks (downloadId, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends downloadId and an IFunc callback to Java getDownloadBlocks and wraps the returned
		/// Fetch.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloadBlocks (int downloadId, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			if (id_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloadBlocks", "(ILcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// JValue order downloadId then func matches "(ILcom/ralbevex/fetch2core/Func;)".
			IntPtr native_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_, new JValue (downloadId), new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_getDownloadBlocks_ILcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the one-argument getDownloads(Func). The list-taking overload has a
		/// separate delegate field.
		/// </summary>
		static Delegate GetGetDownloads_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloads_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloads_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDownloads_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloads_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Called from Java with only a callback handle. It maps to the managed GetDownloads(IFunc)
		/// overload.
		/// </summary>
		static IntPtr n_GetDownloads_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDownloads (func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of getDownloads with signature "(Lcom/ralbevex/fetch2core/Func;)...". Its
		/// ID is kept apart from the list-taking overload's ID.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloads (global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			if (id_getDownloads_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloads_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloads", "(Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			IntPtr native_getDownloads_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_getDownloads_Lcom_ralbevex_fetch2core_Func_, new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle));
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_getDownloads_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getDownloads(List, Func). PPLL is two reference handles: the list, then the
		/// callback.
		/// </summary>
		static Delegate GetGetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_);
			return cb_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// native_idList is a java.util.List reference, which is wrapped as a managed list view
		/// rather than as a single object.
		/// </summary>
		static IntPtr n_GetDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idList, IntPtr native_func)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer exposes the Java list as an IList<Integer> while
			// leaving ownership of its reference with the caller.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_idList, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			// Passing an IList and an IFunc selects the list-taking GetDownloads overload.
			return JNIEnv.ToLocalJniHandle (__this.GetDownloads (idList, func));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a list of Integer ids and an IFunc callback to Java getDownloads. Unlike the other
		/// methods, this one creates a local reference for an argument and must release it.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch GetDownloads (global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList, global::Com.Ralbevex.Fetch2core.IFunc func)
		{
			if (id_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "getDownloads", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// Converts the managed list into a local JNI reference that this method owns.
			IntPtr native_idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (idList);
			IntPtr native_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.CallObjectMethod (Handle, id_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_, new JValue (native_idList), new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle));
			// The result is wrapped before the list reference is deleted, so the returned Fetch
			// handle is already taken over by the wrapper.
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (native_getDownloads_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_, JniHandleOwnership.TransferLocalRef);
			// Deletes the list reference made above once the Java call has returned. Without this,
			// each call would leave one extra local reference until the JNI frame ends.
			JNIEnv.DeleteLocalRef (native_idList);
			return __ret;
		}
	}
}
