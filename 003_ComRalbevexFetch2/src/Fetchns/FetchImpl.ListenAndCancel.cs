/*
 * Connects C# to a Java class's listener registration, waiting, cancel, close and delete
 * operations, in both directions across JNI. Each public virtual method packs its arguments into a
 * stack-allocated JNI argument block and invokes the Java method named by its descriptor string
 * through _members. Methods with an object return then wrap the returned Java reference as an
 * IFetch. Each static Get...Handler lazily builds a marshalling delegate around its n_ method and
 * caches it in a cb_ field, so Java calls can reach a managed override. The n_ methods run the
 * reverse path: they resolve the managed peer for the Java this pointer, wrap each argument handle
 * without taking ownership, call the virtual method and return the result as a new local
 * reference.
 */
using System;
using Android.Runtime;

namespace Com.Ralbevex.Fetch2.Fetchns {
	public partial class FetchImpl : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='addListener' and count(parameter)=3 and parameter[1][@type='com.ralbevex.fetch2.FetchListener'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("addListener", "(Lcom/ralbevex/fetch2/FetchListener;ZZ)Lcom/ralbevex/fetch2/Fetch;", "GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZZHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener, bool notify, bool autoStart)
		{
			// The descriptor joins the Java method name with its JNI signature. Z is the JNI code
			// for boolean, so "(L...FetchListener;ZZ)" declares one object followed by two
			// booleans, which matches the three argument slots filled below.
			const string __id = "addListener.(Lcom/ralbevex/fetch2/FetchListener;ZZ)Lcom/ralbevex/fetch2/Fetch;";
			try {
				// stackalloc keeps the argument block on the stack for this call only. The size 3
				// must equal the parameter count in the descriptor, because JNI reads exactly that
				// many slots.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null listener is sent as IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object requires a Java-backed listener; any other IFetchListener
				// implementation throws InvalidCastException here, before Java is called.
				__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (notify);
				__args [2] = new global::Java.Interop.JniArgumentValue (autoStart);
				// InvokeVirtualObjectMethod dispatches virtually, so a Java subclass that
				// overrides addListener has its override run rather than the base method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// takes charge of releasing it. With DoNotTransfer, the local reference would stay
				// alive in the JNI frame.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the managed listener reachable until the Java call returns.
				// Without it, the garbage collector could finalize the listener and release its
				// Java handle while Java may still be reading that handle.
				global::System.GC.KeepAlive (listener);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this through the name given in the Register attribute when a managed
		/// subclass overrides AddListener. The delegate is created on the first request and reused
		/// afterwards.
		/// </summary>
		static Delegate GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZZHandler ()
		{
			// The delegate is cached in a static field, so every Java-to-managed call through this
			// method shares one instance. The field reference also keeps the delegate reachable
			// while native code holds it.
			if (cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ == null)
				cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_L) n_AddListener_Lcom_ralbevex_fetch2_FetchListener_ZZ);
			return cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ;
		}

		/// <summary>
		/// This is the entry point invoked from Java. The delegate type name _JniMarshal_PPLZZ_L
		/// encodes its shape: PP for the environment and this pointers, L for the listener handle,
		/// ZZ for the two booleans, and L after the underscore for an object return.
		/// </summary>
		static IntPtr n_AddListener_Lcom_ralbevex_fetch2_FetchListener_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, bool notify, bool autoStart)
		{
			// DoNotTransfer is used because the incoming handles belong to the calling JNI frame,
			// so the wrapper must not delete them.
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetchListener listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// This calls the virtual method, so a managed override receives the call. Without an
			// override, it goes back into Java through AddListener above.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.AddListener (listener, notify, autoStart);
			// The managed result is turned into a fresh local reference, which Java takes over as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='attachFetchObserversForDownload' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2core.FetchObserver[]']]"
		[global::Android.Runtime.Register ("attachFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;", "GetAttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch AttachFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers)
		{
			// The signature's [Lcom/ralbevex/fetch2core/FetchObserver; marks a Java array, so the
			// params array is marshalled as a whole rather than element by element.
			const string __id = "attachFetchObserversForDownload.(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;";
			// The managed params array is copied into a newly created Java array before the call.
			// This local reference is owned here and released in the finally block.
			IntPtr native_fetchObservers = global::Android.Runtime.JNIEnv.NewArray (fetchObservers);
			try {
				// There are two slots, in descriptor order: the int download id (I) and then the
				// array reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (downloadId);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_fetchObservers);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// As in AddListener, the returned reference is transferred to the IFetch wrapper,
				// so no separate release is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The null check guards both steps, because a null managed array leaves no Java
				// array to copy from or delete.
				if (fetchObservers != null) {
					// This copies the Java array's elements back into the managed array, so
					// replacements Java made during the call are visible to the C# caller. It must
					// run before DeleteLocalRef, because deleting the reference invalidates the
					// handle.
					global::Android.Runtime.JNIEnv.CopyArray (native_fetchObservers, fetchObservers);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fetchObservers);
				}
				// The managed array stays reachable until after the copy-back, so its elements are
				// not collected while Java may still use their handles.
				global::System.GC.KeepAlive (fetchObservers);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is created once on demand. It routes Java calls to
		/// n_AttachFetchObserversForDownload_..., which handles the array marshalling in the
		/// opposite direction.
		/// </summary>
		static Delegate GetAttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler ()
		{
			if (cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ == null)
				cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_AttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_);
			return cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
		}

		/// <summary>
		/// The shape _JniMarshal_PPIL_L means the environment and this pointers, an int id, then
		/// one object reference for the array, with an object returned.
		/// </summary>
		static IntPtr n_AttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ (IntPtr jnienv, IntPtr native__this, int downloadId, IntPtr native_fetchObservers)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed IFetchObserver array from the Java array without taking
			// ownership of the handle, which still belongs to the Java caller.
			global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers = (global::Com.Ralbevex.Fetch2core.IFetchObserver[]) JNIEnv.GetArray (native_fetchObservers, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Ralbevex.Fetch2core.IFetchObserver));
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.AttachFetchObserversForDownload (downloadId, fetchObservers);
			// This mirrors the copy-back in the outgoing direction. After the override runs, any
			// changes it made to array elements are written into the Java array so the Java caller
			// sees them.
			if (fetchObservers != null)
				JNIEnv.CopyArray (fetchObservers, native_fetchObservers);
			// The override's IFetch result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='awaitFinish' and count(parameter)=0]"
		[global::Android.Runtime.Register ("awaitFinish", "()V", "GetAwaitFinishHandler")]
		public unsafe virtual void AwaitFinish ()
		{
			// "()V" declares no parameters and a void return, so the call below passes null for
			// the argument block and uses the void form of invocation.
			const string __id = "awaitFinish.()V";
			try {
				// The call is synchronous, so the managed thread stays inside this call until the
				// Java method returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cached delegate type _JniMarshal_PP_V takes only the environment and this pointers
		/// and returns nothing.
		/// </summary>
		static Delegate GetAwaitFinishHandler ()
		{
			if (cb_awaitFinish == null)
				cb_awaitFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AwaitFinish);
			return cb_awaitFinish;
		}

		/// <summary>
		/// There are no arguments to convert; only the managed peer is resolved before the call.
		/// </summary>
		static void n_AwaitFinish (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AwaitFinish ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='awaitFinishOrTimeout' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("awaitFinishOrTimeout", "(J)V", "GetAwaitFinishOrTimeout_JHandler")]
		public unsafe virtual void AwaitFinishOrTimeout (long allowTimeInMilliseconds)
		{
			// J is the JNI code for long, a 64-bit value matching the C# parameter. A value such
			// as 5000 reaches Java unchanged.
			const string __id = "awaitFinishOrTimeout.(J)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The timeout goes into the single slot the "(J)V" signature declares. Any range
				// checking is left to the Java side.
				__args [0] = new global::Java.Interop.JniArgumentValue (allowTimeInMilliseconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This handler follows the same lazy-creation and cache pattern as the others, using the
		/// PPJ_V shape: one long argument and no return value.
		/// </summary>
		static Delegate GetAwaitFinishOrTimeout_JHandler ()
		{
			if (cb_awaitFinishOrTimeout_J == null)
				cb_awaitFinishOrTimeout_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_AwaitFinishOrTimeout_J);
			return cb_awaitFinishOrTimeout_J;
		}

		/// <summary>
		/// The long timeout arrives as a plain value, not a handle, so it needs no conversion
		/// before reaching the override.
		/// </summary>
		static void n_AwaitFinishOrTimeout_J (IntPtr jnienv, IntPtr native__this, long allowTimeInMilliseconds)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AwaitFinishOrTimeout (allowTimeInMilliseconds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("cancel", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_IHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch Cancel (int id)
		{
			// This overload has the same signature shape "(I)...Fetch;" as CancelGroup(int) and
			// Delete(int). Only the name part of the descriptor decides which Java method runs.
			const string __id = "cancel.(I)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The id is passed as a JNI int in the single slot.
				__args [0] = new global::Java.Interop.JniArgumentValue (id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is reused across calls. It shares the _JniMarshal_PPI_L shape with the
		/// cancelGroup and delete handlers because all three take one int and return an object.
		/// </summary>
		static Delegate GetCancel_IHandler ()
		{
			if (cb_cancel_I == null)
				cb_cancel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Cancel_I);
			return cb_cancel_I;
		}

		/// <summary>
		/// The id arrives as a plain int, so only the this pointer needs resolving before the
		/// override is called.
		/// </summary>
		static IntPtr n_Cancel_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Cancel (id);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2core.Func'] and parameter[3][@type='com.ralbevex.fetch2core.Func']]"
		[global::Android.Runtime.Register ("cancel", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch Cancel (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// The cancel overloads are told apart only by the signature part of the descriptor.
			// "(ILcom/...Func;Lcom/...Func;)" selects the variant that takes an int and two
			// callbacks.
			const string __id = "cancel.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (id);
				// Each callback may be null on its own; a null one is sent as IntPtr.Zero. Like
				// the listener in AddListener, each callback must be Java-backed, or the cast
				// throws.
				__args [1] = new global::Java.Interop.JniArgumentValue ((func == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((func2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				// The argument slots follow the descriptor order exactly: slot 0 is the id, slot 1
				// is func, and slot 2 is func2. Swapping them would pass the callbacks in the
				// wrong positions.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both callbacks stay reachable until Java returns, so neither Java handle is
				// released mid-call.
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler is created on first use with the PPILL_L shape, meaning one int and two
		/// object references, returning an object.
		/// </summary>
		static Delegate GetCancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_Cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The two callback handles follow the int id in the same order as the Java signature.
		/// </summary>
		static IntPtr n_Cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each callback handle is wrapped without taking ownership, because the Java caller
			// still owns these references.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// The override receives the id and both wrapped callbacks in the order Java supplied
			// them.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Cancel (id, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[global::Android.Runtime.Register ("cancel", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_Ljava_util_List_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			// The parameter is declared as java.util.List, so the managed IList must first be
			// turned into a Java list.
			const string __id = "cancel.(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;";
			// ToLocalJniHandle produces a local reference to a Java List of the Integer ids; for
			// example, ids {3, 7} become a two-element Java list. That reference is released in
			// the finally block.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The list reference fills the single object slot declared by
				// "(Ljava/util/List;)".
				__args [0] = new global::Java.Interop.JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The list reference is deleted after the call whether it succeeds or throws, so
				// repeated calls do not build up local references in the JNI frame, which has
				// limited capacity.
				JNIEnv.DeleteLocalRef (native_ids);
				// The managed list stays reachable until the local reference has been released.
				global::System.GC.KeepAlive (ids);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate shape is PPL_L: one object reference, the list, returning an object.
		/// </summary>
		static Delegate GetCancel_Ljava_util_List_Handler ()
		{
			if (cb_cancel_Ljava_util_List_ == null)
				cb_cancel_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Cancel_Ljava_util_List_);
			return cb_cancel_Ljava_util_List_;
		}

		/// <summary>
		/// The ids arrive as one Java list handle rather than as separate ints.
		/// </summary>
		static IntPtr n_Cancel_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java list as an IList<Integer> without taking ownership
			// of the handle.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Cancel (ids);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancel' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;'] and parameter[2][@type='com.ralbevex.fetch2core.Func'] and parameter[3][@type='com.ralbevex.fetch2core.Func']]"
		[global::Android.Runtime.Register ("cancel", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// This descriptor selects the cancel overload that takes a list plus two callbacks,
			// out of the four cancel overloads.
			const string __id = "cancel.(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			// The list conversion happens before the try block, so the finally block below always
			// has a handle to delete.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The list occupies slot 0, and the two callbacks follow in slots 1 and 2,
				// matching the signature order.
				__args [0] = new global::Java.Interop.JniArgumentValue (native_ids);
				__args [1] = new global::Java.Interop.JniArgumentValue ((func == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((func2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// In the finally block, the list reference is released first; then the managed
				// list and both callbacks are kept reachable up to this point.
				JNIEnv.DeleteLocalRef (native_ids);
				global::System.GC.KeepAlive (ids);
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler is created on first request and cached in its own cb_ field, which is
		/// separate from the other cancel overloads.
		/// </summary>
		static Delegate GetCancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The shape _JniMarshal_PPLLL_L means three object references (the list and two callbacks)
		/// returning an object.
		/// </summary>
		static IntPtr n_Cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in the single-list variant, the Java list is wrapped without taking ownership.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// The wrapped list and callbacks go to the three-argument Cancel overload, so a
			// managed override of that overload handles the call.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Cancel (ids, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancelAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelAll", "()Lcom/ralbevex/fetch2/Fetch;", "GetCancelAllHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch CancelAll ()
		{
			// With no parameters, null is passed instead of an argument block, and there is
			// nothing to keep alive afterwards.
			const string __id = "cancelAll.()Lcom/ralbevex/fetch2/Fetch;";
			try {
				// The object form of invocation is used because cancelAll returns a Fetch
				// reference, even without arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate shape _JniMarshal_PP_L takes no arguments beyond the environment and this
		/// pointers and returns an object.
		/// </summary>
		static Delegate GetCancelAllHandler ()
		{
			if (cb_cancelAll == null)
				cb_cancelAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CancelAll);
			return cb_cancelAll;
		}

		/// <summary>
		/// Only the peer needs resolving; the override's result is returned as a new local
		/// reference.
		/// </summary>
		static IntPtr n_CancelAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.CancelAll ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancelAll' and count(parameter)=2 and parameter[1][@type='com.ralbevex.fetch2core.Func'] and parameter[2][@type='com.ralbevex.fetch2core.Func']]"
		[global::Android.Runtime.Register ("cancelAll", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch CancelAll (global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// This variant has no id, so its signature starts directly with the two Func
			// references.
			const string __id = "cancelAll.(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// With no id in front, the callbacks fill slots 0 and 1 instead of 1 and 2.
				__args [0] = new global::Java.Interop.JniArgumentValue ((func == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((func2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both callbacks are kept reachable until the Java call returns.
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler uses the PPLL_L shape: two object references returning an object.
		/// </summary>
		static Delegate GetCancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The two callback handles arrive in signature order and are wrapped without ownership
		/// below.
		/// </summary>
		static IntPtr n_CancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.CancelAll (func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancelGroup' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("cancelGroup", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetCancelGroup_IHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch CancelGroup (int id)
		{
			// This has the same shape as cancel(int). Only the Java method name in the descriptor
			// differs, so the id is interpreted by cancelGroup rather than cancel.
			const string __id = "cancelGroup.(I)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The group id takes the single int slot.
				__args [0] = new global::Java.Interop.JniArgumentValue (id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This reuses the _JniMarshal_PPI_L shape that the single-int cancel handler also uses.
		/// </summary>
		static Delegate GetCancelGroup_IHandler ()
		{
			if (cb_cancelGroup_I == null)
				cb_cancelGroup_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CancelGroup_I);
			return cb_cancelGroup_I;
		}

		/// <summary>
		/// This routes a Java call to the managed CancelGroup(int) override, passing the id
		/// unchanged.
		/// </summary>
		static IntPtr n_CancelGroup_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.CancelGroup (id);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='cancelGroup' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2core.Func'] and parameter[3][@type='com.ralbevex.fetch2core.Func']]"
		[global::Android.Runtime.Register ("cancelGroup", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetCancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch CancelGroup (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// This descriptor selects the cancelGroup overload that takes an int and two
			// callbacks.
			const string __id = "cancelGroup.(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (id);
				// As in the other callback variants, a null func becomes IntPtr.Zero, while a
				// non-null one must be a Java-backed object.
				__args [1] = new global::Java.Interop.JniArgumentValue ((func == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((func2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both callbacks stay reachable for the duration of the Java call.
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler uses the PPILL_L shape, shared with the cancel and delete variants that take
		/// an id and two callbacks.
		/// </summary>
		static Delegate GetCancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_CancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The id arrives as a plain int, and the callbacks arrive as handles owned by the Java
		/// caller.
		/// </summary>
		static IntPtr n_CancelGroup_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// The override receives the group id and both wrapped callbacks.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.CancelGroup (id, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public unsafe virtual void Close ()
		{
			// "()V" means no arguments and no result, so nothing needs wrapping after the call.
			const string __id = "close.()V";
			try {
				// The void invocation is used because close returns nothing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is created once and cached, using the PP_V shape with no arguments and no
		/// return.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Only the peer is resolved before the call is forwarded to the managed Close override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("delete", "(I)Lcom/ralbevex/fetch2/Fetch;", "GetDelete_IHandler")]
		public unsafe virtual global::Com.Ralbevex.Fetch2.IFetch Delete (int id)
		{
			// This shares the "(I)...Fetch;" shape with cancel(int) and cancelGroup(int); the
			// method name selects delete.
			const string __id = "delete.(I)Lcom/ralbevex/fetch2/Fetch;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The id is placed in the single int slot.
				__args [0] = new global::Java.Interop.JniArgumentValue (id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This reuses the PPI_L delegate shape; only the target n_Delete_I method differs from the
		/// other single-int handlers.
		/// </summary>
		static Delegate GetDelete_IHandler ()
		{
			if (cb_delete_I == null)
				cb_delete_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Delete_I);
			return cb_delete_I;
		}

		/// <summary>
		/// This forwards the Java call to the managed Delete(int) override and returns its result
		/// as a local reference.
		/// </summary>
		static IntPtr n_Delete_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Delete (id);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// This builds the delegate for the Java delete variant that takes an id and two callbacks,
		/// again with the PPILL_L shape.
		/// </summary>
		static Delegate GetDelete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_Delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// The parameter order matches the handler's delegate shape: environment, this, the int id,
		/// and then the two callback handles.
		/// </summary>
		static IntPtr n_Delete_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handles belong to the Java caller, so they are wrapped with
			// DoNotTransfer.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// The call goes to the three-argument Delete overload on the managed peer, with the id
			// and both callbacks passed unchanged.
			global::Com.Ralbevex.Fetch2.IFetch __ret = __this.Delete (id, func, func2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
	}
}
