/*
 * Bridges a Java abstract listener class to .NET so that managed code can subclass it and receive
 * download and group events raised on the Java side. Each of the thirteen Java callbacks has two
 * overloads: a plain one, and a group one that puts an int group id first and a group object last.
 * Calls from Java ask a connector method for a cached delegate. That delegate wraps a static
 * handler, which turns raw JNI handles into managed peers and calls the matching virtual method.
 * Unless a subclass overrides it, each virtual method sends the call back to the Java
 * implementation through the static member table _members, which every instance shares.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='AbstractFetchGroupListener']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/AbstractFetchGroupListener", DoNotGenerateAcw=true)]
	public abstract class AbstractFetchGroupListener : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.IFetchGroupListener {
		/// <summary>
		/// Holds the JNI-callable delegate for the one-argument onAdded callback. It stays null
		/// until the runtime first asks for the handler. Because it is static, every instance and
		/// every subclass reuses one delegate. Each overload needs its own field because the native
		/// parameter lists differ.
		/// </summary>
		static Delegate cb_onAdded_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named as the third value in the Register attribute on OnAdded(IDownload). The
		/// runtime finds it by that name when it binds the Java native method, so renaming it
		/// without changing the attribute string leaves the callback unbound.
		/// </summary>
		static Delegate GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Builds the delegate only on the first request and returns the stored one afterwards.
			// The cast picks the marshalling shape. In _JniMarshal_PPL_V, the two P slots are the
			// JNI environment and the receiving object, L is the download reference and V the void
			// return. This matches the three IntPtr parameters of the handler below.
			if (cb_onAdded_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onAdded_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdded_Lcom_ralbevex_fetch2_Download_);
			return cb_onAdded_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Entry point from Java. All three arguments are raw pointers: the JNI environment, a
		/// reference to the Java object the call was made on, and a reference to the download. The
		/// download reference is zero when Java passes null.
		/// </summary>
		static void n_OnAdded_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			// Finds or creates the managed peer for the Java receiver. DoNotTransfer leaves the
			// reference owned by the JNI call, so the wrapper must not release it. The trailing !
			// only quiets nullable analysis and adds no runtime check.
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The download is wrapped with the same ownership rule, using the GetObject overload
			// that takes no environment pointer.
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so a managed subclass that overrides OnAdded receives the
			// event here. A subclass without an override reaches the forwarding body below, which
			// calls the Java implementation.
			__this.OnAdded (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Ties OnAdded to the Java method onAdded with descriptor (Lcom/.../Download;)V, meaning
		/// one object argument and a void result, and names the connector above. The descriptor
		/// here and the member string inside the method must stay identical, so that the override
		/// and the forwarding call refer to the same Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onAdded", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnAdded_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnAdded (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			// The try opens before the arguments are built, so the finally block runs even if
			// method lookup or the Java call throws.
			try {
				// stackalloc reserves one JniArgumentValue per Java parameter on the stack, so
				// building the argument list allocates nothing on the managed heap. The pointer is
				// valid only during this call, which is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes IntPtr.Zero, which Java receives as null. Otherwise the interface
				// value is cast to Java.Lang.Object to read its handle. An IDownload
				// implementation that is not a Java.Lang.Object therefore throws
				// InvalidCastException here.
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// The string "name.descriptor" keys the method-ID lookup in the shared _members
				// table. When this object is a managed subclass, the call goes to the Java class's
				// own onAdded instead of dispatching back into the managed override, which would
				// otherwise recurse without end.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdded.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				// Keeps the download wrapper reachable until the Java call has returned. Without
				// this, a collection during the call could finalize the wrapper and release the
				// handle that was just passed to Java.
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onAdded. It is separate from the one-argument cache because
		/// its handler has two more native parameters.
		/// </summary>
		static Delegate cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnAdded(int, IDownload, IFetchGroup), found through the name in that
		/// overload's Register attribute.
		/// </summary>
		static Delegate GetOnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// _JniMarshal_PPILL_V reads as environment, receiver, an int, two references and void.
			// That is exactly the order of groupId, native_download and native_fetchGroup in the
			// handler below.
			if (cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// groupId arrives as a plain JNI int and needs no conversion. Only the two object
		/// references are turned into peers.
		/// </summary>
		static void n_OnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// The group reference is wrapped under the same DoNotTransfer rule, so the JNI frame
			// keeps ownership of it.
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAdded (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onAdded", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnAdded_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnAdded (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three slots: one value and two handles. For example, groupId 7, a live download
				// and a null group give slots holding 7, the download's handle and IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onAdded.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				// Both reference arguments stay reachable until Java returns. groupId was copied
				// by value into its slot and needs no such guard.
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onCancelled callback, filled on first use in the
		/// same way as the onAdded cache.
		/// </summary>
		static Delegate cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Uses the PPL_V shape again. Delegate types follow the native parameter shape rather
			// than the callback name, so onAdded, onCancelled, onCompleted, onDeleted, onPaused,
			// onRemoved, onResumed and onWaitingNetwork all use this one type.
			if (cb_onCancelled_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCancelled_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCancelled_Lcom_ralbevex_fetch2_Download_);
			return cb_onCancelled_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Runs when Java invokes onCancelled(Download) on an object whose managed peer derives
		/// from this class.
		/// </summary>
		static void n_OnCancelled_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// Hands the override a managed IDownload rather than a raw handle, so subclass code
			// never touches JNI pointers.
			__this.OnCancelled (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds OnCancelled to the one-argument Java onCancelled. The connector name in the
		/// attribute must match the static method above character for character.
		/// </summary>
		[global::Android.Runtime.Register ("onCancelled", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnCancelled_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnCancelled (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// If a subclass does not override OnCancelled, a managed call to it runs this
				// line, and the event reaches the Java class's own onCancelled body.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCancelled.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onCancelled, kept apart from the plain form because the two
		/// handlers differ in arity.
		/// </summary>
		static Delegate cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// PPILL_V once more: an int, then the download and group references.
			if (cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// The native parameter order is groupId, download, group, mirroring the Java method. The
		/// managed call below passes them on in that same order.
		/// </summary>
		static void n_OnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCancelled (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onCancelled", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnCancelled_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnCancelled (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three slots: 0 holds groupId, 1 the download handle or zero, 2 the group handle
				// or zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCancelled.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onCompleted callback.
		/// </summary>
		static Delegate cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Lazily creates the PPL_V delegate around the onCompleted handler. Later requests
			// reuse the stored instance.
			if (cb_onCompleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onCompleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onCompleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java-side entry for onCompleted(Download). It resolves the receiver first, then the
		/// download, and only then calls into managed code.
		/// </summary>
		static void n_OnCompleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch lets a subclass observe completion. Without an override, control
			// goes back to Java through the method below.
			__this.OnCompleted (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the managed OnCompleted to the Java onCompleted taking one Download.
		/// </summary>
		[global::Android.Runtime.Register ("onCompleted", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnCompleted_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnCompleted (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The download handle goes in the only slot, or zero for null.
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCompleted.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onCompleted.
		/// </summary>
		static Delegate cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// The PPILL_V delegate is created once and reused.
			if (cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Handler for the group onCompleted. groupId passes through untouched between the receiver
		/// and the two references.
		/// </summary>
		static void n_OnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCompleted (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for the group onCompleted: int, Download, FetchGroup, void.
		/// </summary>
		[global::Android.Runtime.Register ("onCompleted", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnCompleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnCompleted (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three arguments in Java order. For example, groupId 3 with both objects non-null
				// gives 3 followed by two live handles.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCompleted.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onDeleted callback.
		/// </summary>
		static Delegate cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Creates the PPL_V delegate for onDeleted on first request only.
			if (cb_onDeleted_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onDeleted_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDeleted_Lcom_ralbevex_fetch2_Download_);
			return cb_onDeleted_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Resolves receiver and download from their JNI references and calls the virtual
		/// OnDeleted.
		/// </summary>
		static void n_OnDeleted_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeleted (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds OnDeleted to Java onDeleted(Download), naming the connector above.
		/// </summary>
		[global::Android.Runtime.Register ("onDeleted", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnDeleted_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnDeleted (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Forwards to the Java onDeleted through the shared member table.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDeleted.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onDeleted.
		/// </summary>
		static Delegate cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// Same PPILL_V shape as the other group callbacks that carry only a download and a
			// group.
			if (cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Receives groupId, download and group from Java and hands them to the virtual group
		/// overload.
		/// </summary>
		static void n_OnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDeleted (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for group onDeleted. Changing either it or the member string alone would
		/// split the override from the forwarding target.
		/// </summary>
		[global::Android.Runtime.Register ("onDeleted", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnDeleted_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnDeleted (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// One int slot and two handle slots, in the order the descriptor lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDeleted.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the plain onDownloadBlockUpdated callback.
		/// </summary>
		static Delegate cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		/// <summary>
		/// Connector whose name ends in IHandler with no underscore before Handler. It must match
		/// the string in the Register attribute on OnDownloadBlockUpdated exactly, or the runtime
		/// cannot locate it.
		/// </summary>
		static Delegate GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler ()
		{
			// _JniMarshal_PPLLI_V means environment, receiver, the download reference, the block
			// reference and a trailing int, with a void return.
			if (cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I == null)
				cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I);
			return cb_onDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I;
		}

		/// <summary>
		/// totalBlocks arrives as an int and goes straight to the override. This handler does no
		/// range check, so zero or a negative count from Java is passed through unchanged.
		/// </summary>
		static void n_OnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// DownloadBlock comes from the fetch2core package. That is why both this type and the
			// JNI signature name com/ralbevex/fetch2core rather than fetch2.
			global::Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDownloadBlockUpdated (download, downloadBlock, totalBlocks);
		}

		/// <summary>
		/// The descriptor ends in ;I)V because the int comes after both objects. This differs from
		/// the group form, which also starts with an int.
		/// </summary>
		[global::Android.Runtime.Register ("onDownloadBlockUpdated", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V", "GetOnDownloadBlockUpdated_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_IHandler")]
		public virtual unsafe void OnDownloadBlockUpdated (global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock, int totalBlocks)
		{
			try {
				// Three slots mix two handles with one int. For example, download D, a null block
				// and totalBlocks 4 give D's handle, IntPtr.Zero and 4.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [1] = new JniArgumentValue ((downloadBlock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
				__args [2] = new JniArgumentValue (totalBlocks);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDownloadBlockUpdated.(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;I)V", this, __args);
			} finally {
				// Both reference arguments are kept alive. The int needs no guard.
				GC.KeepAlive (download);
				GC.KeepAlive (downloadBlock);
			}
		}

		/// <summary>
		/// Cache for the group form of onDownloadBlockUpdated.
		/// </summary>
		static Delegate cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_;
		static Delegate GetOnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// _JniMarshal_PPILLIL_V lists seven native parameters: environment, receiver, int
			// groupId, download, block, int totalBlocks and group.
			if (cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_V) n_OnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_);
			return cb_onDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Both ints are positional. Swapping groupId and totalBlocks anywhere in this chain would
		/// still compile but would deliver the wrong numbers.
		/// </summary>
		static void n_OnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_downloadBlock, int totalBlocks, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloadBlock> (native_downloadBlock, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			// The managed overload receives the five values in the same order as the Java
			// signature.
			__this.OnDownloadBlockUpdated (groupId, download, downloadBlock, totalBlocks, fetchGroup);
		}

		[global::Android.Runtime.Register ("onDownloadBlockUpdated", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;ILcom/ralbevex/fetch2/FetchGroup;)V", "GetOnDownloadBlockUpdated_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2core_DownloadBlock_ILcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnDownloadBlockUpdated (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2core.IDownloadBlock? downloadBlock, int totalBlocks, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Five slots: 0 groupId, 1 download, 2 block, 3 totalBlocks, 4 group.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((downloadBlock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadBlock).Handle);
				__args [3] = new JniArgumentValue (totalBlocks);
				__args [4] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDownloadBlockUpdated.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2core/DownloadBlock;ILcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				// All three reference arguments stay reachable until the Java call completes.
				GC.KeepAlive (download);
				GC.KeepAlive (downloadBlock);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the plain onError callback.
		/// </summary>
		static Delegate cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		static Delegate GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler ()
		{
			// _JniMarshal_PPLLL_V carries three references: download, error and throwable.
			if (cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ == null)
				cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_);
			return cb_onError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Handler for onError. Each of the three references is resolved to a peer without taking
		/// ownership.
		/// </summary>
		static void n_OnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_error, IntPtr native_throwable)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// Error is a class type here rather than an interface, but it is resolved with the
			// same GetObject call.
			global::Com.Ralbevex.Fetch2.Error? error = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer)!;
			// The throwable has no null-forgiving operator, so its nullable type carries through
			// to OnError. An override should expect a null throwable.
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnError (download, error, throwable);
		}

		/// <summary>
		/// The descriptor names java/lang/Throwable alongside the two library types. Its order is
		/// download, error, throwable.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V", "GetOnError_Lcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void OnError (global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.Error? error, global::Java.Lang.Throwable? throwable)
		{
			try {
				// Three handle slots. Each is zero when the matching managed argument is null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [1] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [2] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(Lcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				// All three managed wrappers are pinned in reachability until Java returns.
				GC.KeepAlive (download);
				GC.KeepAlive (error);
				GC.KeepAlive (throwable);
			}
		}

		/// <summary>
		/// Cache for the group form of onError.
		/// </summary>
		static Delegate cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_;
		static Delegate GetOnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// _JniMarshal_PPILLLL_V: an int group id followed by four references, for seven native
			// parameters in all.
			if (cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLL_V) n_OnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Resolves download, error, throwable and group in Java order. The throwable again keeps
		/// its nullable type.
		/// </summary>
		static void n_OnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_error, IntPtr native_throwable, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.Error? error = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Error> (native_error, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (groupId, download, error, throwable, fetchGroup);
		}

		/// <summary>
		/// Descriptor for the group onError, whose FetchGroup comes after the Throwable.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnError_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_Error_Ljava_lang_Throwable_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnError (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.Error? error, global::Java.Lang.Throwable? throwable, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Five slots: group id, then four handles. For example, a null error and a null
				// throwable give IntPtr.Zero in slots 2 and 3.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				__args [3] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
				__args [4] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/Error;Ljava/lang/Throwable;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				// Four KeepAlive calls, one per reference argument.
				GC.KeepAlive (download);
				GC.KeepAlive (error);
				GC.KeepAlive (throwable);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onPaused callback.
		/// </summary>
		static Delegate cb_onPaused_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Builds the PPL_V delegate for onPaused the first time the runtime asks.
			if (cb_onPaused_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onPaused_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPaused_Lcom_ralbevex_fetch2_Download_);
			return cb_onPaused_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Resolves the receiver and download and calls the virtual OnPaused.
		/// </summary>
		static void n_OnPaused_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPaused (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds OnPaused to Java onPaused(Download).
		/// </summary>
		[global::Android.Runtime.Register ("onPaused", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnPaused_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnPaused (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Default behaviour defers to the Java implementation of onPaused.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPaused.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onPaused.
		/// </summary>
		static Delegate cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// PPILL_V: group id, download and group.
			if (cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Forwards the group pause event to the managed overload unchanged.
		/// </summary>
		static void n_OnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPaused (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Group onPaused descriptor. Its slot order is fixed by this string.
		/// </summary>
		[global::Android.Runtime.Register ("onPaused", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnPaused_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnPaused (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three slots: the int first, then two handles.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPaused.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the plain onProgress callback.
		/// </summary>
		static Delegate cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		static Delegate GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler ()
		{
			// In _JniMarshal_PPLJJ_V, J is the JNI letter for a 64-bit long, matching the two C#
			// long parameters that follow the download.
			if (cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ == null)
				cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJJ_V) n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ);
			return cb_onProgress_Lcom_ralbevex_fetch2_Download_JJ;
		}

		/// <summary>
		/// etaInMilliSeconds and downloadedBytesPerSecond arrive as longs and are passed on
		/// untouched. No scaling or unit conversion happens here.
		/// </summary>
		static void n_OnProgress_Lcom_ralbevex_fetch2_Download_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnProgress (download, etaInMilliSeconds, downloadedBytesPerSecond);
		}

		/// <summary>
		/// Descriptor (Lcom/.../Download;JJ)V: one object followed by two longs.
		/// </summary>
		[global::Android.Runtime.Register ("onProgress", "(Lcom/ralbevex/fetch2/Download;JJ)V", "GetOnProgress_Lcom_ralbevex_fetch2_Download_JJHandler")]
		public virtual unsafe void OnProgress (global::Com.Ralbevex.Fetch2.IDownload? download, long etaInMilliSeconds, long downloadedBytesPerSecond)
		{
			try {
				// Three slots: a handle and two long values stored through the JniArgumentValue
				// long constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [1] = new JniArgumentValue (etaInMilliSeconds);
				__args [2] = new JniArgumentValue (downloadedBytesPerSecond);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProgress.(Lcom/ralbevex/fetch2/Download;JJ)V", this, __args);
			} finally {
				// Only the download needs keeping alive, because the two longs are plain values.
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onProgress.
		/// </summary>
		static Delegate cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_;
		static Delegate GetOnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// _JniMarshal_PPILJJL_V: int group id, download, two longs, then the group reference.
			if (cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILJJL_V) n_OnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_);
			return cb_onProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Seven native parameters in Java order, and the handler preserves that order into the
		/// managed call.
		/// </summary>
		static void n_OnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, long etaInMilliSeconds, long downloadedBytesPerSecond, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnProgress (groupId, download, etaInMilliSeconds, downloadedBytesPerSecond, fetchGroup);
		}

		/// <summary>
		/// Descriptor for group onProgress, with the two longs sitting between the Download and the
		/// FetchGroup.
		/// </summary>
		[global::Android.Runtime.Register ("onProgress", "(ILcom/ralbevex/fetch2/Download;JJLcom/ralbevex/fetch2/FetchGroup;)V", "GetOnProgress_ILcom_ralbevex_fetch2_Download_JJLcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnProgress (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, long etaInMilliSeconds, long downloadedBytesPerSecond, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Five slots: 0 group id, 1 download, 2 and 3 the longs, 4 group.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue (etaInMilliSeconds);
				__args [3] = new JniArgumentValue (downloadedBytesPerSecond);
				__args [4] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onProgress.(ILcom/ralbevex/fetch2/Download;JJLcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the plain onQueued callback.
		/// </summary>
		static Delegate cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		static Delegate GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler ()
		{
			// In _JniMarshal_PPLZ_V, Z is the JNI boolean, which arrives here as a C# bool.
			if (cb_onQueued_Lcom_ralbevex_fetch2_Download_Z == null)
				cb_onQueued_Lcom_ralbevex_fetch2_Download_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnQueued_Lcom_ralbevex_fetch2_Download_Z);
			return cb_onQueued_Lcom_ralbevex_fetch2_Download_Z;
		}

		/// <summary>
		/// waitingOnNetwork is passed to the override exactly as Java sent it.
		/// </summary>
		static void n_OnQueued_Lcom_ralbevex_fetch2_Download_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_download, bool waitingOnNetwork)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnQueued (download, waitingOnNetwork);
		}

		/// <summary>
		/// Descriptor (Lcom/.../Download;Z)V: one object and one boolean.
		/// </summary>
		[global::Android.Runtime.Register ("onQueued", "(Lcom/ralbevex/fetch2/Download;Z)V", "GetOnQueued_Lcom_ralbevex_fetch2_Download_ZHandler")]
		public virtual unsafe void OnQueued (global::Com.Ralbevex.Fetch2.IDownload? download, bool waitingOnNetwork)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// The bool is stored through the JniArgumentValue bool constructor so that Java
				// receives a boolean value.
				__args [1] = new JniArgumentValue (waitingOnNetwork);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onQueued.(Lcom/ralbevex/fetch2/Download;Z)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onQueued.
		/// </summary>
		static Delegate cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_;
		static Delegate GetOnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// _JniMarshal_PPILZL_V: group id, download, boolean, group.
			if (cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILZL_V) n_OnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_);
			return cb_onQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// The boolean here is named waitingNetwork, while the plain form names it
		/// waitingOnNetwork. Only its position matters to Java.
		/// </summary>
		static void n_OnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, bool waitingNetwork, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnQueued (groupId, download, waitingNetwork, fetchGroup);
		}

		/// <summary>
		/// Group onQueued descriptor, with the boolean in third place.
		/// </summary>
		[global::Android.Runtime.Register ("onQueued", "(ILcom/ralbevex/fetch2/Download;ZLcom/ralbevex/fetch2/FetchGroup;)V", "GetOnQueued_ILcom_ralbevex_fetch2_Download_ZLcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnQueued (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, bool waitingNetwork, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Four slots: int, handle, bool, handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue (waitingNetwork);
				__args [3] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onQueued.(ILcom/ralbevex/fetch2/Download;ZLcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onRemoved callback.
		/// </summary>
		static Delegate cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Creates the PPL_V delegate for onRemoved on first use.
			if (cb_onRemoved_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onRemoved_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoved_Lcom_ralbevex_fetch2_Download_);
			return cb_onRemoved_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Resolves the download and notifies the virtual OnRemoved.
		/// </summary>
		static void n_OnRemoved_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRemoved (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds OnRemoved to Java onRemoved(Download).
		/// </summary>
		[global::Android.Runtime.Register ("onRemoved", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnRemoved_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnRemoved (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Calls the Java onRemoved when no managed override intercepts it.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRemoved.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onRemoved.
		/// </summary>
		static Delegate cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// PPILL_V, the shape shared by the group callbacks that carry only a download and a
			// group.
			if (cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Group handler for onRemoved. It passes groupId through as-is.
		/// </summary>
		static void n_OnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRemoved (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for the group onRemoved.
		/// </summary>
		[global::Android.Runtime.Register ("onRemoved", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnRemoved_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnRemoved (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three slots in int, download, group order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRemoved.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onResumed callback.
		/// </summary>
		static Delegate cb_onResumed_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Lazily creates the PPL_V delegate for onResumed.
			if (cb_onResumed_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onResumed_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResumed_Lcom_ralbevex_fetch2_Download_);
			return cb_onResumed_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Java-side entry for onResumed(Download).
		/// </summary>
		static void n_OnResumed_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResumed (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds OnResumed to Java onResumed with one Download argument.
		/// </summary>
		[global::Android.Runtime.Register ("onResumed", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnResumed_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnResumed (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Forwards to Java's onResumed by default.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onResumed.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onResumed.
		/// </summary>
		static Delegate cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// PPILL_V delegate created once and then reused.
			if (cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Unwraps the download and group and calls the group OnResumed.
		/// </summary>
		static void n_OnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResumed (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for the group onResumed.
		/// </summary>
		[global::Android.Runtime.Register ("onResumed", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnResumed_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnResumed (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three slots: the group id by value, then two handles or zeros.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onResumed.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the plain onStarted callback.
		/// </summary>
		static Delegate cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		static Delegate GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler ()
		{
			// This is the same PPLLI_V shape as onDownloadBlockUpdated, but here the second
			// reference is a java.util.List rather than a single block.
			if (cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I == null)
				cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I);
			return cb_onStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I;
		}

		/// <summary>
		/// Receives the download, a Java list of blocks and an int count.
		/// </summary>
		static void n_OnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// JavaList.FromJniHandle presents the Java list as an IList of IDownloadBlock without
			// taking ownership of the reference.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStarted (download, downloadBlocks, totalBlocks);
		}

		/// <summary>
		/// The descriptor uses the raw Ljava/util/List; because Java generics are erased in JNI
		/// signatures.
		/// </summary>
		[global::Android.Runtime.Register ("onStarted", "(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V", "GetOnStarted_Lcom_ralbevex_fetch2_Download_Ljava_util_List_IHandler")]
		public virtual unsafe void OnStarted (global::Com.Ralbevex.Fetch2.IDownload? download, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks, int totalBlocks)
		{
			// Gets a local JNI reference for the managed list before the try. The finally block
			// below can then release whatever was obtained.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Slot 1 takes this local list reference, not the Handle of a peer as the other
				// object slots do.
				__args [1] = new JniArgumentValue (native_downloadBlocks);
				__args [2] = new JniArgumentValue (totalBlocks);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStarted.(Lcom/ralbevex/fetch2/Download;Ljava/util/List;I)V", this, __args);
			} finally {
				// Deletes the local reference once Java has returned. Otherwise each call would
				// leave a reference in the thread's local table until the native frame ends, and
				// repeated calls on one thread would let them pile up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadBlocks);
				GC.KeepAlive (download);
				// The managed list is also kept reachable for the duration of the call.
				GC.KeepAlive (downloadBlocks);
			}
		}

		/// <summary>
		/// Cache for the group form of onStarted.
		/// </summary>
		static Delegate cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_;
		static Delegate GetOnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// Same PPILLIL_V shape as the group onDownloadBlockUpdated: int, two references, int,
			// reference.
			if (cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLIL_V) n_OnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_);
			return cb_onStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Seven native parameters. The list is the third reference-like argument after the
		/// receiver and the download.
		/// </summary>
		static void n_OnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_downloadBlocks, int totalBlocks, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			// The block list is wrapped the same way as in the plain handler.
			global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.FromJniHandle (native_downloadBlocks, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStarted (groupId, download, downloadBlocks, totalBlocks, fetchGroup);
		}

		/// <summary>
		/// Descriptor for the group onStarted, with the List between the Download and the int
		/// count.
		/// </summary>
		[global::Android.Runtime.Register ("onStarted", "(ILcom/ralbevex/fetch2/Download;Ljava/util/List;ILcom/ralbevex/fetch2/FetchGroup;)V", "GetOnStarted_ILcom_ralbevex_fetch2_Download_Ljava_util_List_ILcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnStarted (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>? downloadBlocks, int totalBlocks, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			// The list's local reference is obtained before the try so it is always released in
			// the finally block.
			IntPtr native_downloadBlocks = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2core.IDownloadBlock>.ToLocalJniHandle (downloadBlocks);
			try {
				// Five slots: 0 group id, 1 download, 2 list reference, 3 totalBlocks, 4 group.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue (native_downloadBlocks);
				__args [3] = new JniArgumentValue (totalBlocks);
				__args [4] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStarted.(ILcom/ralbevex/fetch2/Download;Ljava/util/List;ILcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				// Frees the local list reference, then keeps the three managed wrappers alive
				// until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadBlocks);
				GC.KeepAlive (download);
				GC.KeepAlive (downloadBlocks);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Delegate cache for the one-argument onWaitingNetwork callback.
		/// </summary>
		static Delegate cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
#pragma warning disable 0169
		static Delegate GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler ()
		{
			// Creates the PPL_V delegate for onWaitingNetwork on first request.
			if (cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ == null)
				cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_);
			return cb_onWaitingNetwork_Lcom_ralbevex_fetch2_Download_;
		}

		/// <summary>
		/// Resolves the download and calls the virtual OnWaitingNetwork.
		/// </summary>
		static void n_OnWaitingNetwork_Lcom_ralbevex_fetch2_Download_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWaitingNetwork (download);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds OnWaitingNetwork to Java onWaitingNetwork(Download).
		/// </summary>
		[global::Android.Runtime.Register ("onWaitingNetwork", "(Lcom/ralbevex/fetch2/Download;)V", "GetOnWaitingNetwork_Lcom_ralbevex_fetch2_Download_Handler")]
		public virtual unsafe void OnWaitingNetwork (global::Com.Ralbevex.Fetch2.IDownload? download)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				// Falls through to the Java onWaitingNetwork when no override exists.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWaitingNetwork.(Lcom/ralbevex/fetch2/Download;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cache for the group form of onWaitingNetwork.
		/// </summary>
		static Delegate cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
#pragma warning disable 0169
		static Delegate GetOnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler ()
		{
			// PPILL_V delegate for the group onWaitingNetwork.
			if (cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ == null)
				cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_);
			return cb_onWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_;
		}

		/// <summary>
		/// Unwraps the download and group and passes groupId on unchanged.
		/// </summary>
		static void n_OnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_ (IntPtr jnienv, IntPtr native__this, int groupId, IntPtr native_download, IntPtr native_fetchGroup)
		{
			global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.AbstractFetchGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IDownload? download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IDownload> (native_download, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetchGroup> (native_fetchGroup, JniHandleOwnership.DoNotTransfer)!;
			__this.OnWaitingNetwork (groupId, download, fetchGroup);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for the group onWaitingNetwork.
		/// </summary>
		[global::Android.Runtime.Register ("onWaitingNetwork", "(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", "GetOnWaitingNetwork_ILcom_ralbevex_fetch2_Download_Lcom_ralbevex_fetch2_FetchGroup_Handler")]
		public virtual unsafe void OnWaitingNetwork (int groupId, global::Com.Ralbevex.Fetch2.IDownload? download, global::Com.Ralbevex.Fetch2.IFetchGroup? fetchGroup)
		{
			try {
				// Three slots: int, download handle, group handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				__args [2] = new JniArgumentValue ((fetchGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fetchGroup).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onWaitingNetwork.(ILcom/ralbevex/fetch2/Download;Lcom/ralbevex/fetch2/FetchGroup;)V", this, __args);
			} finally {
				GC.KeepAlive (download);
				GC.KeepAlive (fetchGroup);
			}
		}

		/// <summary>
		/// Exposes the Java class handle held by the shared member table, for other code in the
		/// assembly that needs the class reference.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Returns the static _members table, so the base Java.Lang.Object machinery resolves
		/// methods against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		#pragma warning disable CA1810
		/// <summary>
		/// One table per type, keyed by the Java class name and this managed type. Every
		/// InvokeVirtualVoidMethod and constructor call above looks up its method ID here, and
		/// instances share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/AbstractFetchGroupListener", typeof (AbstractFetchGroupListener));

		/// <summary>
		/// Reports this class's Java class handle, which the base class uses to tell this type
		/// apart from managed subclasses when it chooses between virtual and nonvirtual calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		override protected IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// The managed counterpart of ThresholdClass, taken from the same member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		override protected global::System.Type ThresholdType => _members.ManagedPeerType;
		#pragma warning restore CA1810

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether the
		/// new wrapper takes over the given reference.
		/// </summary>
		protected AbstractFetchGroupListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps the parameterless managed constructor to the Java no-argument constructor ()V. The
		/// connector is empty because Java never calls back into this constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbstractFetchGroupListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have attached a Java object, for example when Java
			// created the instance first. In that case no second Java object may be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Descriptor of the Java constructor being called, with no arguments and a void
			// result.
			const string __id = "()V";

			// Passes the runtime type rather than the declared type, so a managed subclass gets
			// its own Java counterpart class allocated. null means no constructor arguments.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Attaches the new Java object to this peer before the constructor runs.
			// TransferLocalRef makes the peer take over the local reference returned by
			// StartCreateInstance.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object attached above. This must come after
			// SetHandle so the Java side can already reach this managed peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
