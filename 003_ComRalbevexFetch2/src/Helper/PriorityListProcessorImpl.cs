/*
 * Exposes a Java priority-list processor to managed code by forwarding each constructor, property
 * and method call through JNI to a Java instance of the same class. The static _members table maps
 * Java method names and signatures to calls on that instance, and every member looks up its target
 * by an id string built from the Java name and signature. Construction builds the Java object from
 * ten arguments, nine of them references to other Java-backed wrappers, and binds the resulting
 * handle to this wrapper. After that, start, pause, resume, stop and close, plus the property
 * accessors, run on the Java side and only move values and handles across the boundary.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Ralbevex.Fetch2.Downloader;
using Com.Ralbevex.Fetch2.Provider;
using Com.Ralbevex.Fetch2.Fetchns;
using Com.Ralbevex.Fetch2core;

namespace Com.Ralbevex.Fetch2.Helper
{
    /// <summary>
    /// Sealed managed peer of the Java class; the Register attribute ties it to that Java type
    /// name, and DoNotGenerateAcw marks that no Java-side subclass is produced for it.
    /// </summary>
    [global::Android.Runtime.Register("com/ralbevex/fetch2/helper/PriorityListProcessorImpl", DoNotGenerateAcw=true)]
    public sealed class PriorityListProcessorImpl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.Helper.IPriorityListProcessor
    {
		/// <summary>
		/// Raw JNI class handle of the Java type, read from the shared peer-member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the per-class member table, so the inherited invoke helpers resolve
		/// methods against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle used by the base Java.Lang.Object to decide which class the wrapper belongs
		/// to when dispatching.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; both come from the same _members table, so they
		/// stay consistent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating one; transfer tells the base
		/// whether the wrapper takes over the given reference or copies it.
		/// </summary>
		internal PriorityListProcessorImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Single shared lookup table for this class; every constructor, property and method below
		/// resolves and caches its JNI method through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/helper/PriorityListProcessorImpl", typeof (PriorityListProcessorImpl));
		/// <summary>
		/// Creates a new Java processor; the signature string must match the Java constructor
		/// exactly, including the int in seventh place and the String in ninth, or the lookup fails
		/// at run time.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/downloader/DownloadManager;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;Lcom/ralbevex/fetch2core/Logger;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;ILandroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2/PrioritySort;)V", "")]
		public unsafe PriorityListProcessorImpl (global::Com.Ralbevex.Fetch2core.HandlerWrapper handlerWrapper, global::Com.Ralbevex.Fetch2.Provider.DownloadProvider downloadProvider, global::Com.Ralbevex.Fetch2.Downloader.IDownloadManager downloadManager, global::Com.Ralbevex.Fetch2.Provider.NetworkInfoProvider networkInfoProvider, global::Com.Ralbevex.Fetch2core.ILogger logger, global::Com.Ralbevex.Fetch2.Fetchns.ListenerCoordinator listenerCoordinator, int downloadConcurrentLimit, global::Android.Content.Context context, string @namespace, global::Com.Ralbevex.Fetch2.PrioritySort prioritySort) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this wrapper, so building
			// a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed namespace string into a Java string local reference, which must be
			// released after the call.
			IntPtr native_namespace = JNIEnv.NewString (@namespace);
			try {
				// Ten JNI argument slots, in the same order as the Java signature; stackalloc
				// keeps them off the managed heap for the duration of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				// A null managed argument is sent as a null Java reference; otherwise the
				// wrapper's own Java handle is passed.
				__args [0] = new JniArgumentValue ((handlerWrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) handlerWrapper).Handle);
				__args [1] = new JniArgumentValue ((downloadProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadProvider).Handle);
				__args [2] = new JniArgumentValue ((downloadManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadManager).Handle);
				__args [3] = new JniArgumentValue ((networkInfoProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkInfoProvider).Handle);
				__args [4] = new JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
				__args [5] = new JniArgumentValue ((listenerCoordinator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listenerCoordinator).Handle);
				// The concurrency limit travels as a plain jint, for example a limit of 4 sits in
				// slot 6 as the value 4 with no handle involved.
				__args [6] = new JniArgumentValue (downloadConcurrentLimit);
				__args [7] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [8] = new JniArgumentValue (native_namespace);
				__args [9] = new JniArgumentValue ((prioritySort == null) ? IntPtr.Zero : ((global::Java.Lang.Object) prioritySort).Handle);
				// Starts Java object creation with the collected arguments; GetType() lets the
				// runtime tell whether the call comes from this exact type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/downloader/DownloadManager;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;Lcom/ralbevex/fetch2core/Logger;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;ILandroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2/PrioritySort;)V", GetType (), __args);
				// Takes ownership of the returned local reference so the wrapper now holds the
				// Java object it just created.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction once the handle is bound, running the Java constructor
				// body with the same arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/ralbevex/fetch2core/HandlerWrapper;Lcom/ralbevex/fetch2/provider/DownloadProvider;Lcom/ralbevex/fetch2/downloader/DownloadManager;Lcom/ralbevex/fetch2/provider/NetworkInfoProvider;Lcom/ralbevex/fetch2core/Logger;Lcom/ralbevex/fetch2/fetchns/ListenerCoordinator;ILandroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2/PrioritySort;)V", this, __args);
			} finally {
				// Runs even when creation throws, so the namespace string reference never leaks.
				JNIEnv.DeleteLocalRef (native_namespace);
				// Keeps each wrapper alive until the JNI call has finished with its raw handle, so
				// it can't be collected and its Java reference released mid-call.
				GC.KeepAlive (handlerWrapper);
				GC.KeepAlive (downloadProvider);
				GC.KeepAlive (downloadManager);
				GC.KeepAlive (networkInfoProvider);
				GC.KeepAlive (logger);
				GC.KeepAlive (listenerCoordinator);
				GC.KeepAlive (context);
				GC.KeepAlive (prioritySort);
			}
		}

		// Metadata.xml XPath property reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/property[@name='DownloadConcurrentLimit']"
		public unsafe int DownloadConcurrentLimit {
			// Reads the current concurrency limit from the Java object; the id string is the Java
			// name plus its signature, used as the cache key.
			[Register ("getDownloadConcurrentLimit", "()I", "")] get {
				const string __id = "getDownloadConcurrentLimit.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
			// Sends the new limit as a single jint argument.
			[Register ("setDownloadConcurrentLimit", "(I)V", "")] set {
				const string __id = "setDownloadConcurrentLimit.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath property reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/property[@name='GlobalNetworkType']"
		public unsafe NetworkType GlobalNetworkType {
			[Register ("getGlobalNetworkType", "()Lcom/ralbevex/fetch2/NetworkType;", "")] get {
				const string __id = "getGlobalNetworkType.()Lcom/ralbevex/fetch2/NetworkType;";
				// Wraps the returned Java reference as a managed NetworkType, taking ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGlobalNetworkType", "(Lcom/ralbevex/fetch2/NetworkType;)V", "")] set {
				const string __id = "setGlobalNetworkType.(Lcom/ralbevex/fetch2/NetworkType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes a null value as a null Java reference rather than throwing on the
					// managed side.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Holds the value alive until the Java setter has returned.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath property reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/property[@name='IsPaused']"
		public unsafe bool IsPaused {
			// Reported by the Java object on each read; nothing is cached on the managed side, so
			// it reflects Pause and Resume calls immediately.
			[Register ("isPaused", "()Z", "")] get {
				const string __id = "isPaused.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath property reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/property[@name='IsStopped']"
		public unsafe bool IsStopped {
			[Register ("isStopped", "()Z", "")] get {
				const string __id = "isStopped.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath property reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/property[@name='PriorityList']"
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.IDownload> PriorityList {
			[Register ("getPriorityList", "()Ljava/util/List;", "")] get {
				const string __id = "getPriorityList.()Ljava/util/List;";
				// Wraps the returned java.util.List as a managed IList of IDownload, taking
				// ownership of the local reference.
				return Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.IDownload>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			const string __id = "close.()V";
			// Forwards close with no arguments, so the null argument pointer is passed.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "")]
		public unsafe void Pause ()
		{
			const string __id = "pause.()V";
			// Forwards pause; the paused state is then visible through IsPaused.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='resetBackOffTime' and count(parameter)=0]"
		[Register ("resetBackOffTime", "()V", "")]
		public unsafe void ResetBackOffTime ()
		{
			const string __id = "resetBackOffTime.()V";
			// Forwards the back-off reset to the Java object with no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "")]
		public unsafe void Resume ()
		{
			const string __id = "resume.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='sendBackOffResetSignal' and count(parameter)=0]"
		[Register ("sendBackOffResetSignal", "()V", "")]
		public unsafe void SendBackOffResetSignal ()
		{
			// Forwards the reset-signal call with no arguments; any effect happens on the Java
			// side.
			const string __id = "sendBackOffResetSignal.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public unsafe void Start ()
		{
			const string __id = "start.()V";
			// Forwards start; the Java object uses the dependencies and limit given at
			// construction.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference path: path="/api/package[@name='com.ralbevex.fetch2.helper']/class[@name='PriorityListProcessorImpl']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			const string __id = "stop.()V";
			// Forwards stop; the stopped state is then visible through IsStopped.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
