/*
 * Bridges a Java download-manager object and managed code through JNI, in both directions, for
 * adding completed downloads and listeners, attaching observers, waiting for completion and
 * cancelling. Each outgoing method looks up its Java method ID once and caches it in a static
 * field, packs its arguments into a stack buffer, calls the method on Handle and wraps any
 * returned reference as IFetch. Each Get...Handler method lazily builds and caches a delegate
 * around a static n_ method. That method turns raw handles arriving from Java into managed
 * objects, calls the same interface member and returns the result as a fresh local reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Java.Interop;
using Android.Runtime;

namespace Com.Ralbevex.Fetch2 {
	internal partial class IFetchInvoker : Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetch {
		/// <summary>
		/// Adds a download that has already completed.
		/// </summary>
		/// <param name="completedDownload">The completedDownload to be added to the download list.</param>
		/// <param name="alertListeners">True if listeners should be notified of the update or false if listeners should not be notified.</param>
		/// <param name="func">First callback passed on to the Java call.</param>
		/// <param name="func2">Second callback passed on to the Java call.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch AddCompletedDownload (global::Com.Ralbevex.Fetch2.CompletedDownload completedDownload, bool alertListeners, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// The ID is resolved on first use and kept in a static field shared by all instances,
			// so later calls skip the lookup. The descriptor must match the Java method exactly,
			// or the lookup fails. In it, Z is a boolean and the type after the closing
			// parenthesis is the return type.
			if (id_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "addCompletedDownload", "(Lcom/ralbevex/fetch2/CompletedDownload;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// Four slots, one per parameter in the descriptor and in the same order. stackalloc
			// memory is released when the method returns, so the buffer is valid only for this one
			// call.
			JValue* __args = stackalloc JValue [4];
			// A null managed object is sent as IntPtr.Zero, which Java receives as null. Otherwise
			// the object's existing handle is passed.
			__args [0] = new JValue (completedDownload == null ? IntPtr.Zero : ((global::Java.Lang.Object) completedDownload).Handle);
			// The bool fills the slot that the descriptor marks with Z.
			__args [1] = new JValue (alertListeners);
			// The cast to Java.Lang.Object requires the IFunc implementation to derive from it.
			// Any other implementation makes the cast throw InvalidCastException before the Java
			// call is made.
			__args [2] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [3] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
			// returned wrapper, which is why no DeleteLocalRef follows here.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_addCompletedDownload_Lcom_ralbevex_fetch2_CompletedDownload_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate around n_AddCompletedDownloads..., creating it on the first request
		/// and reusing the cached one afterwards.
		/// </summary>
		static Delegate GetAddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			// The cast to the marshal delegate type requires n_AddCompletedDownloads...'s
			// parameter list to match it. Changing one without the other stops the build.
			if (cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZLL_L) n_AddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		/// <summary>
		/// Receives a call coming from Java. jnienv and native__this identify the JNI environment
		/// and the target object, and the remaining parameters follow the Java signature in order.
		/// </summary>
		static IntPtr n_AddCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completedDownloads, bool alertListeners, IntPtr native_func, IntPtr native_func2)
		{
			// DoNotTransfer leaves each incoming reference owned by the Java caller, so the
			// wrappers made here never delete it. The target is resolved as IFetch and the call
			// goes through the interface.
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list handle is converted into a managed IList<CompletedDownload> with
			// JavaList.FromJniHandle.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.CompletedDownload> completedDownloads = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.CompletedDownload>.FromJniHandle (native_completedDownloads, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference to the IFetch result, and that handle
			// is what the native caller receives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddCompletedDownloads (completedDownloads, alertListeners, func, func2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Adds a list of downloads that have already completed.
		/// </summary>
		/// <param name="completedDownloads">The list of completedDownloads to be added to the download list.</param>
		/// <param name="alertListeners">True if listeners should be notified of the update or false if listeners should not be notified.</param>
		/// <param name="func">First callback passed on to the Java call.</param>
		/// <param name="func2">Second callback passed on to the Java call.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch AddCompletedDownloads (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.CompletedDownload> completedDownloads, bool alertListeners, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// Cached apart from the single-download ID because the descriptor differs: here the
			// first parameter is a java.util.List.
			if (id_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "addCompletedDownloads", "(Ljava/util/List;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// The managed list becomes a Java list local reference that this method owns and must
			// release itself.
			IntPtr native_completedDownloads = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.CompletedDownload>.ToLocalJniHandle (completedDownloads);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_completedDownloads);
			__args [1] = new JValue (alertListeners);
			__args [2] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [3] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			// The result is wrapped into __ret before the list reference is deleted, so the list
			// stays valid for the whole Java call.
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_addCompletedDownloads_Ljava_util_List_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
			// Without this delete, each call would leave one local reference alive until control
			// returns to Java. Many calls in one native frame could then exhaust the local
			// reference table.
			JNIEnv.DeleteLocalRef (native_completedDownloads);
			return __ret;
		}

		/// <summary>
		/// Adds a new FetchListener
		/// </summary>
		/// <param name="listener">The listener to be added.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener)
		{
			// The one-argument addListener keeps its own cached ID. The two- and three-argument
			// forms below cache theirs separately, since JNI tells overloads apart only by their
			// full descriptors.
			if (id_addListener_Lcom_ralbevex_fetch2_FetchListener_ == IntPtr.Zero)
				id_addListener_Lcom_ralbevex_fetch2_FetchListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/ralbevex/fetch2/FetchListener;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [1];
			// A null listener is forwarded as a null reference, with no check on the managed side.
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// The returned reference passes to the IFetch wrapper through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_addListener_Lcom_ralbevex_fetch2_FetchListener_, __args), JniHandleOwnership.TransferLocalRef);
		}
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_AddListener... for the one-argument form on first request,
		/// then returns the cached one.
		/// </summary>
		static Delegate GetAddListener_Lcom_ralbevex_fetch2_FetchListener_Handler ()
		{
			if (cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ == null)
				cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddListener_Lcom_ralbevex_fetch2_FetchListener_);
			return cb_addListener_Lcom_ralbevex_fetch2_FetchListener_;
		}

		static IntPtr n_AddListener_Lcom_ralbevex_fetch2_FetchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as IFetchListener without taking ownership, like the
			// target handle above.
			global::Com.Ralbevex.Fetch2.IFetchListener listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the one-argument AddListener and returns its result to Java as a new
			// local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddListener (listener));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Adds a new FetchListener
		/// </summary>
		/// <param name="listener">The listener to be added.</param>
		/// <param name="notify">Passed on to the Java call.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener, bool notify)
		{
			// The descriptor (…;Z) selects the overload that takes a listener plus one boolean.
			if (id_addListener_Lcom_ralbevex_fetch2_FetchListener_Z == IntPtr.Zero)
				id_addListener_Lcom_ralbevex_fetch2_FetchListener_Z = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/ralbevex/fetch2/FetchListener;Z)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// notify is passed through unchanged as the second slot.
			__args [1] = new JValue (notify);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_addListener_Lcom_ralbevex_fetch2_FetchListener_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the listener-plus-boolean form. Its delegate type must agree
		/// with the parameters of n_AddListener_..._Z.
		/// </summary>
		static Delegate GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZHandler ()
		{
			if (cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z == null)
				cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_AddListener_Lcom_ralbevex_fetch2_FetchListener_Z);
			return cb_addListener_Lcom_ralbevex_fetch2_FetchListener_Z;
		}

		/// <summary>
		/// notify arrives as a plain bool and is forwarded without conversion. Only the two object
		/// handles need wrapping.
		/// </summary>
		static IntPtr n_AddListener_Lcom_ralbevex_fetch2_FetchListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, bool notify)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetchListener listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddListener (listener, notify));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Adds a new FetchListener
		/// </summary>
		/// <param name="listener">The listener to be added.</param>
		/// <param name="notify">Passed on to the Java call.</param>
		/// <param name="autoStart">Passed on to the Java call.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch AddListener (global::Com.Ralbevex.Fetch2.IFetchListener listener, bool notify, bool autoStart)
		{
			// ZZ in the descriptor means two booleans follow the listener, first notify and then
			// autoStart. That is also the order of the slots below.
			if (id_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ == IntPtr.Zero)
				id_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/ralbevex/fetch2/FetchListener;ZZ)Lcom/ralbevex/fetch2/Fetch;");
			// Three slots: listener, notify, autoStart. Swapping the two bool lines would still
			// compile and run, but Java would read each value as the other.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			__args [1] = new JValue (notify);
			__args [2] = new JValue (autoStart);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the three-argument form, created on its first request.
		/// </summary>
		static Delegate GetAddListener_Lcom_ralbevex_fetch2_FetchListener_ZZHandler ()
		{
			if (cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ == null)
				cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_L) n_AddListener_Lcom_ralbevex_fetch2_FetchListener_ZZ);
			return cb_addListener_Lcom_ralbevex_fetch2_FetchListener_ZZ;
		}

		static IntPtr n_AddListener_Lcom_ralbevex_fetch2_FetchListener_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, bool notify, bool autoStart)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetchListener listener = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Both flags go to the managed AddListener in the order Java sent them.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddListener (listener, notify, autoStart));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Attaches the given FetchObservers to the Download for the given id.
		/// </summary>
		/// <param name="downloadId">The download identifier to attach the observers to.</param>
		/// <param name="fetchObservers">The observers to attach.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch AttachFetchObserversForDownload (int downloadId, params global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers)
		{
			if (id_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ == IntPtr.Zero)
				id_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ = JNIEnv.GetMethodID (class_ref, "attachFetchObserversForDownload", "(I[Lcom/ralbevex/fetch2core/FetchObserver;)Lcom/ralbevex/fetch2/Fetch;");
			// JNIEnv.NewArray builds a Java array holding the observers. A call with no observers
			// gives C# an empty params array, so Java gets an array of length zero.
			IntPtr native_fetchObservers = JNIEnv.NewArray (fetchObservers);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (downloadId);
			__args [1] = new JValue (native_fetchObservers);
			// The Java method may change the array's elements during this call. The copy-back
			// below picks those changes up.
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_, __args), JniHandleOwnership.TransferLocalRef);
			// Runs only when a managed array was supplied. The Java array's contents are copied
			// back into fetchObservers, so element changes made in Java appear in the caller's
			// array, and then the temporary reference is released.
			if (fetchObservers != null) {
				JNIEnv.CopyArray (native_fetchObservers, fetchObservers);
				JNIEnv.DeleteLocalRef (native_fetchObservers);
			}
			return __ret;
		}

#pragma warning disable 0169
		static Delegate GetAttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_Handler ()
		{
			if (cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ == null)
				cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_AttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_);
			return cb_attachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_;
		}

		/// <summary>
		/// The int downloadId needs no conversion. The array handle is turned into a managed
		/// IFetchObserver[] with JNIEnv.GetArray, without taking ownership.
		/// </summary>
		static IntPtr n_AttachFetchObserversForDownload_IarrayLcom_ralbevex_fetch2core_FetchObserver_ (IntPtr jnienv, IntPtr native__this, int downloadId, IntPtr native_fetchObservers)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFetchObserver[] fetchObservers = (global::Com.Ralbevex.Fetch2core.IFetchObserver[]) JNIEnv.GetArray (native_fetchObservers, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Ralbevex.Fetch2core.IFetchObserver));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AttachFetchObserversForDownload (downloadId, fetchObservers));
			// After the managed call, the managed array is copied back into the Java array, so
			// changes made by the implementation reach the Java caller. This is skipped when the
			// converted array is null.
			if (fetchObservers != null)
				global::Android.Runtime.JNIEnv.CopyArray<global::Com.Ralbevex.Fetch2core.IFetchObserver>(fetchObservers, native_fetchObservers);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls awaitFinish on the Java instance.
		/// </summary>
		public void AwaitFinish ()
		{
			// The descriptor ()V means no arguments and no return value, so there is no argument
			// buffer and CallVoidMethod is used.
			if (id_awaitFinish == IntPtr.Zero)
				id_awaitFinish = JNIEnv.GetMethodID (class_ref, "awaitFinish", "()V");
			// A synchronous JNI call on the current thread: this method returns only once the Java
			// method has returned.
			JNIEnv.CallVoidMethod (Handle, id_awaitFinish);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for awaitFinish once and reuses it afterwards.
		/// </summary>
		static Delegate GetAwaitFinishHandler ()
		{
			if (cb_awaitFinish == null)
				cb_awaitFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AwaitFinish);
			return cb_awaitFinish;
		}

		/// <summary>
		/// Nothing is returned, so no result is converted back into a handle for Java.
		/// </summary>
		static void n_AwaitFinish (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AwaitFinish ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls awaitFinishOrTimeout on the Java instance.
		/// </summary>
		/// <param name="allowTimeInMilliseconds">Time limit in milliseconds.</param>
		public unsafe void AwaitFinishOrTimeout (long allowTimeInMilliseconds)
		{
			// J in the descriptor is a Java long. It is 64 bits wide like C# long, so the value
			// passes without narrowing: 5000 arrives in Java as 5000L.
			if (id_awaitFinishOrTimeout_J == IntPtr.Zero)
				id_awaitFinishOrTimeout_J = JNIEnv.GetMethodID (class_ref, "awaitFinishOrTimeout", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (allowTimeInMilliseconds);
			JNIEnv.CallVoidMethod (Handle, id_awaitFinishOrTimeout_J, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for awaitFinishOrTimeout. Its parameter list must keep
		/// the long after the two handles.
		/// </summary>
		static Delegate GetAwaitFinishOrTimeout_JHandler ()
		{
			if (cb_awaitFinishOrTimeout_J == null)
				cb_awaitFinishOrTimeout_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_AwaitFinishOrTimeout_J);
			return cb_awaitFinishOrTimeout_J;
		}

		static void n_AwaitFinishOrTimeout_J (IntPtr jnienv, IntPtr native__this, long allowTimeInMilliseconds)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The time limit is forwarded unchanged. Whatever the managed implementation does with
			// it decides how long this call takes.
			__this.AwaitFinishOrTimeout (allowTimeInMilliseconds);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cancels a download.
		/// </summary>
		/// <param name="id">the download to be canceled.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Cancel (int id)
		{
			// (I) takes a Java int. This ID is cached apart from the other cancel overloads
			// because each one has a different descriptor, and JNI resolves them separately.
			if (id_cancel_I == IntPtr.Zero)
				id_cancel_I = JNIEnv.GetMethodID (class_ref, "cancel", "(I)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [1];
			// A single int slot. For example, id 7 reaches Java as the int 7.
			__args [0] = new JValue (id);
			// Like the other Fetch-returning calls, the result's local reference is owned by the
			// returned wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_cancel_I, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for the single-id cancel, creating it on first request.
		/// </summary>
		static Delegate GetCancel_IHandler ()
		{
			if (cb_cancel_I == null)
				cb_cancel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Cancel_I);
			return cb_cancel_I;
		}

		static IntPtr n_Cancel_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int id comes straight from Java. Only the target handle and the result need
			// conversion.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Cancel (id));
			return __ret;
		}

#pragma warning restore 0169

		/// <summary>
		/// Cancels a download.
		/// </summary>
		/// <param name="id">the download to be canceled.</param>
		/// <param name="func">First callback passed on to the Java call.</param>
		/// <param name="func2">Second callback passed on to the Java call.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Cancel (int id, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// The int id is followed by two Func objects, in the order of slots 0 to 2 below.
			if (id_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "cancel", "(ILcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (id);
			// Either callback may be null, which is sent to Java as a null reference.
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [2] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetCancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_Cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_Cancel_ILcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both callback handles are wrapped as IFunc without taking ownership, and are passed
			// in the order received.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Cancel (id, func, func2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cancels a list of downloads.
		/// </summary>
		/// <param name="ids">The downloads to be canceled.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			// The list form of cancel takes a java.util.List. Its ids are Java Integer objects
			// because a Java list holds objects, not int values.
			if (id_cancel_Ljava_util_List_ == IntPtr.Zero)
				id_cancel_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "cancel", "(Ljava/util/List;)Lcom/ralbevex/fetch2/Fetch;");
			// ToLocalJniHandle turns the managed IList into a Java list local reference that this
			// method owns.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_ids);
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_cancel_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
			// Released after the result is wrapped, so the list lives through the Java call and
			// does not pile up as a local reference.
			JNIEnv.DeleteLocalRef (native_ids);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the list form of cancel once and caches it.
		/// </summary>
		static Delegate GetCancel_Ljava_util_List_Handler ()
		{
			if (cb_cancel_Ljava_util_List_ == null)
				cb_cancel_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Cancel_Ljava_util_List_);
			return cb_cancel_Ljava_util_List_;
		}

		static IntPtr n_Cancel_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list of Integer objects is exposed to the managed Cancel as
			// IList<Java.Lang.Integer>. The caller keeps ownership of the list reference.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Cancel (ids));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cancels a list of downloads.
		/// </summary>
		/// <param name="ids">The downloads to be canceled.</param>
		/// <param name="func">First callback passed on to the Java call.</param>
		/// <param name="func2">Second callback passed on to the Java call.</param>
		/// <returns>Instance</returns>
		public unsafe global::Com.Ralbevex.Fetch2.IFetch Cancel (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids, global::Com.Ralbevex.Fetch2core.IFunc func, global::Com.Ralbevex.Fetch2core.IFunc func2)
		{
			// Takes a java.util.List and then two Func objects. The ID is cached separately from
			// the list-only form.
			if (id_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == IntPtr.Zero)
				id_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNIEnv.GetMethodID (class_ref, "cancel", "(Ljava/util/List;Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;");
			// The same list conversion as the list-only form, with the same duty to release the
			// reference afterwards.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_ids);
			__args [1] = new JValue (func == null ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
			__args [2] = new JValue (func2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
			// The Java call finishes and its result is wrapped before the list handle is deleted
			// on the next line.
			global::Com.Ralbevex.Fetch2.IFetch __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_, __args), JniHandleOwnership.TransferLocalRef);
			// Releasing the temporary list here keeps repeated cancels from piling up local
			// references.
			JNIEnv.DeleteLocalRef (native_ids);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for the list-plus-callbacks form of cancel.
		/// </summary>
		static Delegate GetCancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_Cancel_Ljava_util_List_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ids list and both callbacks are wrapped without taking ownership. The references
			// stay the Java caller's to manage.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// The managed Cancel overload with the same three parameters handles the call, and its
			// result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Cancel (ids, func, func2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cancels all downloads.
		/// </summary>
		/// <returns>Instance</returns>
		public global::Com.Ralbevex.Fetch2.IFetch CancelAll ()
		{
			// With no arguments, CallObjectMethod is called without an argument buffer, and so
			// this method needs no unsafe modifier.
			if (id_cancelAll == IntPtr.Zero)
				id_cancelAll = JNIEnv.GetMethodID (class_ref, "cancelAll", "()Lcom/ralbevex/fetch2/Fetch;");
			// The returned reference is handed to the IFetch wrapper through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (JNIEnv.CallObjectMethod  (Handle, id_cancelAll), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for the no-argument cancelAll, creating it on first request.
		/// </summary>
		static Delegate GetCancelAllHandler ()
		{
			if (cb_cancelAll == null)
				cb_cancelAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CancelAll);
			return cb_cancelAll;
		}

		static IntPtr n_CancelAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed CancelAll result is turned into a new local reference for the Java
			// caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CancelAll ());
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the Java cancelAll that takes two Func objects. Calls through it
		/// go to the managed CancelAll(func, func2) via the n_ method below.
		/// </summary>
		static Delegate GetCancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_cancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_CancelAll_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.IFetch __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both callback handles are wrapped as IFunc without taking ownership, in the order
			// Java passed them.
			global::Com.Ralbevex.Fetch2core.IFunc func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the two-callback CancelAll and returns its IFetch result as a new
			// local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CancelAll (func, func2));
			return __ret;
		}
#pragma warning restore 0169
	}
}
