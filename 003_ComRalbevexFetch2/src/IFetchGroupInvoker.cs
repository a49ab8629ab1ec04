/*
 * Wraps a Java object that implements com/ralbevex/fetch2/FetchGroup so managed code can use it as
 * IFetchGroup, and supplies the callbacks through which Java reaches a managed IFetchGroup. For
 * outgoing calls, the constructor checks the handle's type and keeps a global reference to the
 * object's runtime class. Each member resolves its JNI method ID from that class on first use,
 * caches it per instance, invokes it and converts the result: Java List to IList, Set to
 * ICollection, String to string. For incoming calls, each static GetXHandler factory builds and
 * caches one delegate to a static n_X method, which finds the managed target and converts its
 * result back into a JNI value.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2']/interface[@name='FetchGroup']"
	[Register ("com/ralbevex/fetch2/FetchGroup", DoNotGenerateAcw=true)]
	internal class IFetchGroupInvoker : global::Java.Lang.Object, IFetchGroup {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, created in the constructor
		/// and released in Dispose; every GetMethodID call resolves against it. It is zero after
		/// disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Each static cb_ field caches the delegate built by its GetXHandler factory and is shared
		/// by all instances; each id_ field caches a JNI method ID for this instance's class_ref
		/// and stays zero until its member is first used.
		/// </summary>
		static Delegate cb_getAddedDownloads;
		IntPtr id_getAddedDownloads;
		static Delegate cb_getCancelledDownloads;
		IntPtr id_getCancelledDownloads;
		static Delegate cb_getCompletedDownloads;
		IntPtr id_getCompletedDownloads;
		static Delegate cb_getDeletedDownloads;
		IntPtr id_getDeletedDownloads;
		static Delegate cb_getDownloadingDownloads;
		IntPtr id_getDownloadingDownloads;
		static Delegate cb_getDownloads;
		IntPtr id_getDownloads;
		static Delegate cb_getFailedDownloads;
		IntPtr id_getFailedDownloads;
		static Delegate cb_getGroupDownloadProgress;
		IntPtr id_getGroupDownloadProgress;
		static Delegate cb_getId;
		IntPtr id_getId;
		static Delegate cb_getNamespace;
		IntPtr id_getNamespace;
		static Delegate cb_getObservers;
		IntPtr id_getObservers;
		static Delegate cb_getPausedDownloads;
		IntPtr id_getPausedDownloads;
		static Delegate cb_getQueuedDownloads;
		IntPtr id_getQueuedDownloads;
		static Delegate cb_getRemovedDownloads;
		IntPtr id_getRemovedDownloads;
		static Delegate cb_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_;
		IntPtr id_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_;
		static Delegate cb_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_;
		IntPtr id_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_;

		/// <summary>
		/// Handle of the FetchGroup Java class as resolved by _members; Validate tests incoming
		/// instances against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into an IFetchGroup through Java.Lang.Object.GetObject; transfer
		/// states whether the caller hands over ownership of the reference.
		/// </summary>
		public static IFetchGroup GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFetchGroup> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object is not an
		/// instance of FetchGroup fails with InvalidCastException naming its real Java class before
		/// any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.ralbevex.fetch2.FetchGroup'.");
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then zeroes it, so a second Dispose skips the
		/// delete; base.Dispose runs last to release the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate checks the handle before the base stores it. The body then takes a local
		/// reference to the object's class, promotes it to a global reference that outlives this
		/// JNI frame, and deletes the local one so no local reference slot stays held.
		/// </summary>
		public IFetchGroupInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Connector named in IFetchGroup's Register attribute for getAddedDownloads; it wraps
		/// n_GetAddedDownloads in a JNI-marshalling delegate on the first request and returns the
		/// cached delegate afterwards. The other GetXHandler factories follow the same pattern.
		/// </summary>
		static Delegate GetGetAddedDownloadsHandler ()
		{
			if (cb_getAddedDownloads == null)
				cb_getAddedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAddedDownloads));
			return cb_getAddedDownloads;
		}

		/// <summary>
		/// Entry point for Java calling getAddedDownloads on a managed IFetchGroup. The this
		/// reference is only borrowed (DoNotTransfer), and the managed list becomes a new local JNI
		/// handle that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetAddedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.AddedDownloads);
		}

		/// <summary>
		/// Outgoing call: resolves getAddedDownloads once, calls it on Handle and wraps the
		/// returned java.util.List; TransferLocalRef gives the wrapper ownership of the local
		/// reference that CallObjectMethod returned.
		/// </summary>
		public IList<IDownload> AddedDownloads {
			get {
				// IntPtr.Zero marks a method ID not yet looked up; once it is set, later reads on
				// the same instance skip GetMethodID.
				if (id_getAddedDownloads == IntPtr.Zero)
					id_getAddedDownloads = JNIEnv.GetMethodID (class_ref, "getAddedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAddedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetCancelledDownloads, shaped like the AddedDownloads handler.
		/// </summary>
		static Delegate GetGetCancelledDownloadsHandler ()
		{
			if (cb_getCancelledDownloads == null)
				cb_getCancelledDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCancelledDownloads));
			return cb_getCancelledDownloads;
		}

		static IntPtr n_GetCancelledDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.CancelledDownloads);
		}

		/// <summary>
		/// Calls getCancelledDownloads across JNI and wraps the list the same way AddedDownloads
		/// does.
		/// </summary>
		public IList<IDownload> CancelledDownloads {
			get {
				if (id_getCancelledDownloads == IntPtr.Zero)
					id_getCancelledDownloads = JNIEnv.GetMethodID (class_ref, "getCancelledDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCancelledDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetCompletedDownloads.
		/// </summary>
		static Delegate GetGetCompletedDownloadsHandler ()
		{
			if (cb_getCompletedDownloads == null)
				cb_getCompletedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCompletedDownloads));
			return cb_getCompletedDownloads;
		}

		static IntPtr n_GetCompletedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.CompletedDownloads);
		}

		public IList<IDownload> CompletedDownloads {
			get {
				if (id_getCompletedDownloads == IntPtr.Zero)
					id_getCompletedDownloads = JNIEnv.GetMethodID (class_ref, "getCompletedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCompletedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetDeletedDownloads.
		/// </summary>
		static Delegate GetGetDeletedDownloadsHandler ()
		{
			if (cb_getDeletedDownloads == null)
				cb_getDeletedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDeletedDownloads));
			return cb_getDeletedDownloads;
		}

		static IntPtr n_GetDeletedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.DeletedDownloads);
		}

		public IList<IDownload> DeletedDownloads {
			get {
				if (id_getDeletedDownloads == IntPtr.Zero)
					id_getDeletedDownloads = JNIEnv.GetMethodID (class_ref, "getDeletedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDeletedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetDownloadingDownloads.
		/// </summary>
		static Delegate GetGetDownloadingDownloadsHandler ()
		{
			if (cb_getDownloadingDownloads == null)
				cb_getDownloadingDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDownloadingDownloads));
			return cb_getDownloadingDownloads;
		}

		static IntPtr n_GetDownloadingDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.DownloadingDownloads);
		}

		public IList<IDownload> DownloadingDownloads {
			get {
				if (id_getDownloadingDownloads == IntPtr.Zero)
					id_getDownloadingDownloads = JNIEnv.GetMethodID (class_ref, "getDownloadingDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDownloadingDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetDownloads.
		/// </summary>
		static Delegate GetGetDownloadsHandler ()
		{
			if (cb_getDownloads == null)
				cb_getDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDownloads));
			return cb_getDownloads;
		}

		static IntPtr n_GetDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.Downloads);
		}

		public IList<IDownload> Downloads {
			get {
				if (id_getDownloads == IntPtr.Zero)
					id_getDownloads = JNIEnv.GetMethodID (class_ref, "getDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetFailedDownloads.
		/// </summary>
		static Delegate GetGetFailedDownloadsHandler ()
		{
			if (cb_getFailedDownloads == null)
				cb_getFailedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFailedDownloads));
			return cb_getFailedDownloads;
		}

		static IntPtr n_GetFailedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.FailedDownloads);
		}

		public IList<IDownload> FailedDownloads {
			get {
				if (id_getFailedDownloads == IntPtr.Zero)
					id_getFailedDownloads = JNIEnv.GetMethodID (class_ref, "getFailedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getFailedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Uses _JniMarshal_PP_I because n_GetGroupDownloadProgress takes the env and this pointers
		/// and returns an int, not an object reference.
		/// </summary>
		static Delegate GetGetGroupDownloadProgressHandler ()
		{
			if (cb_getGroupDownloadProgress == null)
				cb_getGroupDownloadProgress = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetGroupDownloadProgress));
			return cb_getGroupDownloadProgress;
		}

		/// <summary>
		/// Returns the int directly; unlike the list callbacks, there is no JNI handle to create.
		/// </summary>
		static int n_GetGroupDownloadProgress (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GroupDownloadProgress;
		}

		/// <summary>
		/// CallIntMethod yields the Java int unchanged, so no reference needs releasing.
		/// </summary>
		public int GroupDownloadProgress {
			get {
				if (id_getGroupDownloadProgress == IntPtr.Zero)
					id_getGroupDownloadProgress = JNIEnv.GetMethodID (class_ref, "getGroupDownloadProgress", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getGroupDownloadProgress);
			}
		}

		/// <summary>
		/// Same int-returning delegate shape as the progress handler, wrapping n_GetId.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetId));
			return cb_getId;
		}

		static int n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Id;
		}

		public int Id {
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getId);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetNamespace, which returns an object reference.
		/// </summary>
		static Delegate GetGetNamespaceHandler ()
		{
			if (cb_getNamespace == null)
				cb_getNamespace = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNamespace));
			return cb_getNamespace;
		}

		/// <summary>
		/// JNIEnv.NewString builds a Java string from the managed Namespace and returns its local
		/// handle to Java.
		/// </summary>
		static IntPtr n_GetNamespace (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Namespace);
		}

		/// <summary>
		/// GetString converts the returned java.lang.String to a managed string and, with
		/// TransferLocalRef, takes over the local reference.
		/// </summary>
		public string Namespace {
			get {
				if (id_getNamespace == IntPtr.Zero)
					id_getNamespace = JNIEnv.GetMethodID (class_ref, "getNamespace", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNamespace), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetObserversHandler ()
		{
			if (cb_getObservers == null)
				cb_getObservers = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetObservers));
			return cb_getObservers;
		}

		/// <summary>
		/// Converts the managed observer collection into a Java Set handle, matching the
		/// ()Ljava/util/Set; signature.
		/// </summary>
		static IntPtr n_GetObservers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaSet<global::Com.Ralbevex.Fetch2core.IFetchObserver>.ToLocalJniHandle (__this.Observers);
		}

		/// <summary>
		/// Wraps the java.util.Set returned by getObservers as an ICollection of IFetchObserver.
		/// </summary>
		public ICollection<global::Com.Ralbevex.Fetch2core.IFetchObserver> Observers {
			get {
				if (id_getObservers == IntPtr.Zero)
					id_getObservers = JNIEnv.GetMethodID (class_ref, "getObservers", "()Ljava/util/Set;");
				return JavaSet<global::Com.Ralbevex.Fetch2core.IFetchObserver>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getObservers), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetPausedDownloads.
		/// </summary>
		static Delegate GetGetPausedDownloadsHandler ()
		{
			if (cb_getPausedDownloads == null)
				cb_getPausedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPausedDownloads));
			return cb_getPausedDownloads;
		}

		static IntPtr n_GetPausedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.PausedDownloads);
		}

		public IList<IDownload> PausedDownloads {
			get {
				if (id_getPausedDownloads == IntPtr.Zero)
					id_getPausedDownloads = JNIEnv.GetMethodID (class_ref, "getPausedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getPausedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetQueuedDownloads.
		/// </summary>
		static Delegate GetGetQueuedDownloadsHandler ()
		{
			if (cb_getQueuedDownloads == null)
				cb_getQueuedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetQueuedDownloads));
			return cb_getQueuedDownloads;
		}

		static IntPtr n_GetQueuedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.QueuedDownloads);
		}

		public IList<IDownload> QueuedDownloads {
			get {
				if (id_getQueuedDownloads == IntPtr.Zero)
					id_getQueuedDownloads = JNIEnv.GetMethodID (class_ref, "getQueuedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getQueuedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches a delegate to n_GetRemovedDownloads.
		/// </summary>
		static Delegate GetGetRemovedDownloadsHandler ()
		{
			if (cb_getRemovedDownloads == null)
				cb_getRemovedDownloads = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRemovedDownloads));
			return cb_getRemovedDownloads;
		}

		static IntPtr n_GetRemovedDownloads (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDownload>.ToLocalJniHandle (__this.RemovedDownloads);
		}

		public IList<IDownload> RemovedDownloads {
			get {
				if (id_getRemovedDownloads == IntPtr.Zero)
					id_getRemovedDownloads = JNIEnv.GetMethodID (class_ref, "getRemovedDownloads", "()Ljava/util/List;");
				return JavaList<IDownload>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getRemovedDownloads), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Uses _JniMarshal_PPL_V to match the callback: env and this pointers plus one array
		/// reference in, nothing returned.
		/// </summary>
		static Delegate GetAddFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_Handler ()
		{
			if (cb_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ == null)
				cb_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_));
			return cb_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_;
		}

		/// <summary>
		/// Borrows the Java array, converts it to an IFetchGroupObserver array and calls the
		/// managed implementation. It then copies that array back into the Java array so element
		/// changes reach the Java caller; a null array skips the copy.
		/// </summary>
		static void n_AddFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fetchGroupObservers)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var fetchGroupObservers = (IFetchGroupObserver[]) JNIEnv.GetArray (native_fetchGroupObservers, JniHandleOwnership.DoNotTransfer, typeof (IFetchGroupObserver));
			__this.AddFetchGroupObservers (fetchGroupObservers);
			if (fetchGroupObservers != null)
				JNIEnv.CopyArray (fetchGroupObservers, native_fetchGroupObservers);
		}

		/// <summary>
		/// Builds a Java array from the params array and passes it as the only argument. Afterwards
		/// it copies the Java array back into the managed one and deletes the local array
		/// reference, both only when the managed array is not null.
		/// </summary>
		public unsafe void AddFetchGroupObservers (params IFetchGroupObserver[] fetchGroupObservers)
		{
			if (id_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ == IntPtr.Zero)
				id_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ = JNIEnv.GetMethodID (class_ref, "addFetchGroupObservers", "([Lcom/ralbevex/fetch2/FetchGroupObserver;)V");
			IntPtr native_fetchGroupObservers = JNIEnv.NewArray (fetchGroupObservers);
			// A one-element stackalloc buffer holds the argument list for CallVoidMethod; it needs
			// the unsafe modifier and lasts only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_fetchGroupObservers);
			JNIEnv.CallVoidMethod (Handle, id_addFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_, __args);
			if (fetchGroupObservers != null) {
				JNIEnv.CopyArray (native_fetchGroupObservers, fetchGroupObservers);
				JNIEnv.DeleteLocalRef (native_fetchGroupObservers);
			}
		}

		/// <summary>
		/// Same delegate shape and caching as the add handler, wrapping the remove callback.
		/// </summary>
		static Delegate GetRemoveFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_Handler ()
		{
			if (cb_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ == null)
				cb_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RemoveFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_));
			return cb_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_;
		}

		/// <summary>
		/// Mirrors the add callback: borrow and convert the Java array, call the managed
		/// RemoveFetchGroupObservers, then copy elements back unless the array is null.
		/// </summary>
		static void n_RemoveFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fetchGroupObservers)
		{
			var __this = global::Java.Lang.Object.GetObject<IFetchGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var fetchGroupObservers = (IFetchGroupObserver[]) JNIEnv.GetArray (native_fetchGroupObservers, JniHandleOwnership.DoNotTransfer, typeof (IFetchGroupObserver));
			__this.RemoveFetchGroupObservers (fetchGroupObservers);
			if (fetchGroupObservers != null)
				JNIEnv.CopyArray (fetchGroupObservers, native_fetchGroupObservers);
		}

		/// <summary>
		/// Same marshalling steps as AddFetchGroupObservers, targeting removeFetchGroupObservers
		/// with its own cached method ID.
		/// </summary>
		public unsafe void RemoveFetchGroupObservers (params IFetchGroupObserver[] fetchGroupObservers)
		{
			if (id_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ == IntPtr.Zero)
				id_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_ = JNIEnv.GetMethodID (class_ref, "removeFetchGroupObservers", "([Lcom/ralbevex/fetch2/FetchGroupObserver;)V");
			IntPtr native_fetchGroupObservers = JNIEnv.NewArray (fetchGroupObservers);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_fetchGroupObservers);
			JNIEnv.CallVoidMethod (Handle, id_removeFetchGroupObservers_arrayLcom_ralbevex_fetch2_FetchGroupObserver_, __args);
			if (fetchGroupObservers != null) {
				JNIEnv.CopyArray (native_fetchGroupObservers, fetchGroupObservers);
				JNIEnv.DeleteLocalRef (native_fetchGroupObservers);
			}
		}

		/// <summary>
		/// Peer member table that ties the Java type name com/ralbevex/fetch2/FetchGroup to
		/// IFetchGroupInvoker; java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/FetchGroup", typeof (IFetchGroupInvoker));
	}
}
