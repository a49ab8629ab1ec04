/*
 * Exposes a Java class's methods to C# over JNI and lets Java reach C# overrides of them. Each
 * public wrapper packs its arguments into JniArgumentValue slots, looks up the Java method through
 * the shared _members table by a name-plus-signature string, and wraps the returned local
 * reference as a managed object. For unfreeze and updateRequest, a static handler getter gives the
 * runtime a cached delegate to an n_ method. That method resolves the Java-side receiver and
 * arguments to managed peers, calls the virtual C# method and hands its result back as a JNI
 * handle. The nested Companion and WhenMappings types are peer wrappers with their own member
 * tables.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Fetchns
{
	public partial class FetchImpl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetch {
		/// <summary>
		/// Holds a static Java field as a read-only property; nothing is cached, so every read goes
		/// back to the Java class.
		/// </summary>
		public static class InterfaceConsts {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/field[@name='Impl']"
			[global::Android.Runtime.Register ("Impl")]
			public static global::Com.Ralbevex.Fetch2.FetchImpl? Impl {
				get {
					// The id is the field name, a dot, then its JNI type descriptor; _members
					// resolves the static field from this pair.
					const string __id = "Impl.Lcom/ralbevex/fetch2/Fetch$Impl;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef makes the wrapper own the local reference that
					// GetObjectValue returned, so the peer releases it rather than leaving it in
					// the local frame.
					return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.FetchImpl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate on first request and then returns the same cached
		/// instance. The _JniMarshal_PP_L cast fixes its native shape: env and receiver in, one
		/// object handle out.
		/// </summary>
		static Delegate GetUnfreezeHandler ()
		{
			if (cb_unfreeze == null)
				cb_unfreeze = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Unfreeze);
			return cb_unfreeze;
		}

		/// <summary>
		/// Runs when Java calls unfreeze() on an object whose managed class overrides Unfreeze, so
		/// the call reaches the C# override.
		/// </summary>
		static IntPtr n_Unfreeze (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the receiver reference belongs to the JNI call frame; the
			// lookup must not free it.
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl? __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a fresh local reference for Java to receive, separate from
			// the one the managed result holds.
			return JNIEnv.ToLocalJniHandle (__this.Unfreeze ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='unfreeze' and count(parameter)=0]"
		[Register ("unfreeze", "()Lcom/ralbevex/fetch2/Fetch;", "GetUnfreezeHandler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Unfreeze ()
		{
			// "()Lcom/ralbevex/fetch2/Fetch;" means no parameters and a Fetch return; the whole
			// string must match the Java method exactly or the lookup fails.
			const string __id = "unfreeze.()Lcom/ralbevex/fetch2/Fetch;";
			// Virtual dispatch, so a Java subclass override of unfreeze runs; null args because
			// the method takes none.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the parameterless handler, but _JniMarshal_PPLL_L adds two
		/// reference arguments for the two callbacks.
		/// </summary>
		static Delegate GetUnfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			if (cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_Unfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl? __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The callbacks may be absent, so these lookups stay nullable, unlike the receiver
			// which is asserted non-null.
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Java's arguments are forwarded to the virtual overload in their original order, func
			// first and func2 second.
			return JNIEnv.ToLocalJniHandle (__this.Unfreeze (func, func2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='unfreeze' and count(parameter)=2 and parameter[1][@type='com.ralbevex.fetch2core.Func'] and parameter[2][@type='com.ralbevex.fetch2core.Func']]"
		[Register ("unfreeze", "(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetUnfreeze_Lcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch Unfreeze (global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			const string __id = "unfreeze.(Lcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				// stackalloc keeps the argument block off the heap; slot order must follow the
				// parameter order in the signature string.
				var __args = stackalloc JniArgumentValue [2];
				// A null callback becomes IntPtr.Zero, which Java sees as null. The cast to
				// Java.Lang.Object is needed because IFunc is an interface and Handle comes from
				// the peer object.
				__args [0] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [1] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// KeepAlive keeps the managed wrappers reachable until the Java call has returned,
				// so their handles stay valid while Java may still use them.
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='setGlobalNetworkType' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.NetworkType']]"
		[Register ("setGlobalNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)Lcom/ralbevex/fetch2/Fetch;", "GetSetGlobalNetworkType_Lcom_ralbevex_fetch2_NetworkType_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch SetGlobalNetworkType (global::Com.Ralbevex.Fetch2.NetworkType networkType)
		{
			// The signature takes one NetworkType and returns a Fetch; the call is dispatched
			// virtually like the other instance wrappers.
			const string __id = "setGlobalNetworkType.(Lcom/ralbevex/fetch2/NetworkType;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// NetworkType is passed as its peer handle, and null is passed as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((networkType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// networkType is kept reachable for the same reason as the callbacks in Unfreeze.
				global::System.GC.KeepAlive (networkType);
			}
		}

#pragma warning disable 0169
		static Delegate GetUpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler ()
		{
			// _JniMarshal_PPILZLL_L fixes the native shape: env, receiver, int, reference,
			// boolean, reference, reference, returning a reference.
			if (cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ == null)
				cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZLL_L) n_UpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_);
			return cb_updateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_;
		}

		static IntPtr n_UpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_ (IntPtr jnienv, IntPtr native__this, int requestId, IntPtr native_updatedRequest, bool notifyListeners, IntPtr native_func, IntPtr native_func2)
		{
			global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl? __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The request is asserted non-null while the two callbacks below may stay null.
			global::Com.Ralbevex.Fetch2.Request? updatedRequest = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Request> (native_updatedRequest, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IFunc? func = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2core.IFunc? func2 = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFunc> (native_func2, JniHandleOwnership.DoNotTransfer);
			// Returns a new local handle to the Fetch that the managed UpdateRequest produced.
			return JNIEnv.ToLocalJniHandle (__this.UpdateRequest (requestId, updatedRequest, notifyListeners, func, func2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl']/method[@name='updateRequest' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='com.ralbevex.fetch2.Request'] and parameter[3][@type='boolean'] and parameter[4][@type='com.ralbevex.fetch2core.Func'] and parameter[5][@type='com.ralbevex.fetch2core.Func']]"
		[Register ("updateRequest", "(ILcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;", "GetUpdateRequest_ILcom_ralbevex_fetch2_Request_ZLcom_ralbevex_fetch2core_Func_Lcom_ralbevex_fetch2core_Func_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.IFetch UpdateRequest (int requestId, global::Com.Ralbevex.Fetch2.Request? updatedRequest, bool notifyListeners, global::Com.Ralbevex.Fetch2core.IFunc? func, global::Com.Ralbevex.Fetch2core.IFunc? func2)
		{
			const string __id = "updateRequest.(ILcom/ralbevex/fetch2/Request;ZLcom/ralbevex/fetch2core/Func;Lcom/ralbevex/fetch2core/Func;)Lcom/ralbevex/fetch2/Fetch;";
			try {
				var __args = stackalloc JniArgumentValue [5];
				// Primitive arguments go by value, so requestId and notifyListeners need no handle
				// and no KeepAlive later.
				__args [0] = new JniArgumentValue (requestId);
				// Request is a peer class, so Handle is read directly without the interface cast
				// used for IFunc.
				__args [1] = new JniArgumentValue ((updatedRequest == null) ? IntPtr.Zero : updatedRequest.Handle);
				__args [2] = new JniArgumentValue (notifyListeners);
				__args [3] = new JniArgumentValue ((func == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func).Handle);
				__args [4] = new JniArgumentValue ((func2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) func2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the three reference arguments are kept alive; the int and the boolean were
				// copied into their slots.
				global::System.GC.KeepAlive (updatedRequest);
				global::System.GC.KeepAlive (func);
				global::System.GC.KeepAlive (func2);
			}
		}

		/// <summary>
		/// Member table bound to the Java class com/ralbevex/fetch2/fetchns/FetchImpl; every
		/// FetchImpl wrapper in this class resolves its method and field IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchImpl", typeof (FetchImpl));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl.Companion']"
		[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchImpl$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// A separate table bound to the nested class, because its methods live on
			/// FetchImpl$Companion rather than on FetchImpl.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchImpl$Companion", typeof (Companion));

			/// <summary>
			/// "new" hides the outer class_ref so that code inside Companion gets the nested Java
			/// class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reports the nested Java class as the threshold class, so the runtime can tell
				// Java types from managed subclasses when it dispatches.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping a Java object that already exists; transfer decides whether the
			/// wrapper takes ownership of javaReference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl.Companion']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.fetchns.FetchModulesBuilder.Modules']]"
			[Register ("newInstance", "(Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules;)Lcom/ralbevex/fetch2/fetchns/FetchImpl;", "")]
			public unsafe global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl NewInstance (global::Com.Ralbevex.Fetch2.Fetchns.FetchModulesBuilder.Modules? modules)
			{
				// Takes a Modules value and returns a FetchImpl peer built from it on the Java
				// side.
				const string __id = "newInstance.(Lcom/ralbevex/fetch2/fetchns/FetchModulesBuilder$Modules;)Lcom/ralbevex/fetch2/fetchns/FetchImpl;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((modules == null) ? IntPtr.Zero : modules.Handle);
					// Nonvirtual dispatch calls Companion's own newInstance directly; the sealed
					// class has no managed overrides to honour.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Fetchns.FetchImpl> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// modules stays reachable until newInstance returns so its handle is still
					// valid during the call.
					global::System.GC.KeepAlive (modules);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.fetchns']/class[@name='FetchImpl.WhenMappings']"
		[global::Android.Runtime.Register ("com/ralbevex/fetch2/fetchns/FetchImpl$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// WhenMappings exposes no methods; it only carries the peer plumbing so that Java
			/// instances of it can be wrapped.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/fetchns/FetchImpl$WhenMappings", typeof (WhenMappings));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Same wrapping constructor as Companion; ownership follows transfer.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
