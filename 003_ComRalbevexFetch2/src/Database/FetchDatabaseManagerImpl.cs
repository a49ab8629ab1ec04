/*
 * Exposes a Java object of class com/ralbevex/fetch2/database/FetchDatabaseManagerImpl to C# by
 * forwarding each property and method across JNI to that Java instance. Every call takes the same
 * path: managed arguments become JNI argument values, the static _members table invokes the Java
 * method named by its JNI signature, and any returned reference is wrapped back into a managed
 * object. Object wrappers pass their existing handles. Strings, lists and arrays are turned into
 * new local Java references, which are deleted in finally blocks. Managed arguments are kept alive
 * until each call returns. The nested WhenMappings type carries only the same peer plumbing and
 * exposes no operations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Database {
	/// <summary>
	/// Wraps Java type Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerImpl
	/// </summary>
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/database/FetchDatabaseManagerImpl", DoNotGenerateAcw=true)]
	public sealed class FetchDatabaseManagerImpl : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from the shared _members table, so every access
		/// resolves to the same class reference that the method lookups use.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime base class the member table used to look up and invoke Java methods
		/// for this type; it returns the single static instance shared by all wrappers of this
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The runtime base class uses this class handle and ThresholdType to tell whether a call
		/// comes from this exact type. Both read the same _members table, so they cannot disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object must be surfaced to C#. It only attaches the given
		/// reference with the stated ownership and never runs a Java constructor.
		/// </summary>
		internal FetchDatabaseManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Built once per type from the JNI class name and the managed type. Every property and
		/// method below looks up its Java method here by "name.signature" strings, so those strings
		/// must match the Java class exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/FetchDatabaseManagerImpl", typeof (FetchDatabaseManagerImpl));

		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2core/Logger;[Lcom/ralbevex/fetch2/database/migration/Migration;Lcom/ralbevex/fetch2/fetchns/LiveSettings;ZLcom/ralbevex/fetch2core/DefaultStorageResolver;)V", "")]
		public unsafe FetchDatabaseManagerImpl (global::Android.Content.Context context, string @namespace, global::Com.Ralbevex.Fetch2core.ILogger logger, global::Com.Ralbevex.Fetch2.Database.Migration.Migration[] migrations, global::Com.Ralbevex.Fetch2.Fetchns.LiveSettings liveSettings, bool fileExistChecksEnabled, global::Com.Ralbevex.Fetch2core.DefaultStorageResolver defaultStorageResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this wrapper, construction stops here, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The namespace string and the migrations array are converted before the try, so the
			// finally block can release both local references even if the Java constructor throws.
			IntPtr native_namespace = global::Android.Runtime.JNIEnv.NewString (@namespace);
			IntPtr native_migrations = global::Android.Runtime.JNIEnv.NewArray(migrations);
			try {
				// Seven slots, one per parameter in the constructor signature and in the same
				// order; the order must match the signature string or Java receives mismatched
				// arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// A null managed wrapper is passed as a zero handle, which Java receives as null;
				// the same rule applies to logger, liveSettings and defaultStorageResolver.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_namespace);
				__args [2] = new JniArgumentValue ((logger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
				__args [3] = new JniArgumentValue (native_migrations);
				__args [4] = new JniArgumentValue ((liveSettings == null) ? IntPtr.Zero : liveSettings.Handle);
				// The bool travels as a JNI boolean, matching the Z in the signature.
				__args [5] = new JniArgumentValue (fileExistChecksEnabled);
				__args [6] = new JniArgumentValue ((defaultStorageResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) defaultStorageResolver).Handle);
				// This creates the Java object for the signature and gives back its reference. The
				// Java constructor itself runs in FinishCreateInstance below.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2core/Logger;[Lcom/ralbevex/fetch2/database/migration/Migration;Lcom/ralbevex/fetch2/fetchns/LiveSettings;ZLcom/ralbevex/fetch2core/DefaultStorageResolver;)V", this.GetType (), __args);
				// The handle is attached between the two calls, so this wrapper is already bound
				// to the new Java object when its constructor runs. TransferLocalRef hands the
				// local reference over to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Lcom/ralbevex/fetch2core/Logger;[Lcom/ralbevex/fetch2/database/migration/Migration;Lcom/ralbevex/fetch2/fetchns/LiveSettings;ZLcom/ralbevex/fetch2core/DefaultStorageResolver;)V", this, __args);
			} finally {
				// Release of the temporary Java string made from the namespace argument; it is
				// needed only for the duration of the constructor call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_namespace);
				// The array handle is copied back and deleted only when a managed array was
				// supplied.
				if (migrations != null) {
					// Copies the Java array's elements back into the managed array, so any slots
					// the Java constructor replaced are visible to the caller afterwards.
					global::Android.Runtime.JNIEnv.CopyArray(native_migrations, migrations);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_migrations);
				}
				// Each managed wrapper whose handle was passed is kept reachable until here, so it
				// cannot be collected and release its Java reference while Java is still using
				// that handle.
				GC.KeepAlive (context);
				GC.KeepAlive (logger);
				GC.KeepAlive (migrations);
				GC.KeepAlive (liveSettings);
				GC.KeepAlive (defaultStorageResolver);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> AllGroupIds {
			[Register ("getAllGroupIds", "()Ljava/util/List;", "")]
			get {
				// No arguments are passed, so null is given instead of an argument buffer. The
				// call dispatches virtually on the Java object, as every call in this class does.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getAllGroupIds.()Ljava/util/List;", this, null);
				// The returned local reference is taken over by the JavaList wrapper, so no
				// separate DeleteLocalRef is needed for it.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsClosed {
			[Register ("isClosed", "()Z", "")]
			get {
				// The Java boolean result comes back directly as a C# bool, with no reference to
				// release.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isClosed.()Z", this, null);
			}
		}

		public unsafe global::Com.Ralbevex.Fetch2core.ILogger Logger {
			[Register ("getLogger", "()Lcom/ralbevex/fetch2core/Logger;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getLogger.()Lcom/ralbevex/fetch2core/Logger;", this, null);
				// GetObject takes ownership of the returned local reference and yields a managed
				// ILogger for it.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.ILogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo NewDownloadInfoInstance {
			[Register ("getNewDownloadInfoInstance", "()Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getNewDownloadInfoInstance.()Lcom/ralbevex/fetch2/database/DownloadInfo;", this, null);
				// Every read of this property makes a Java call. Repeated reads each return
				// whatever the Java getter gives back.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			// Nothing is passed and nothing is returned. Any Java exception thrown by close
			// surfaces from this call.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("close.()V", this, null);
		}

		[Register ("delete", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
		public unsafe void Delete (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null downloadInfo is sent as a Java null, and it is up to the Java method how
				// to handle it.
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : downloadInfo.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("delete.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", this, __args);
			} finally {
				GC.KeepAlive (downloadInfo);
			}
		}

		[Register ("delete", "(Ljava/util/List;)V", "")]
		public unsafe void Delete (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList)
		{
			// The managed list is turned into a local Java list reference before the try, and the
			// finally block deletes it after the call.
			IntPtr native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("delete.(Ljava/util/List;)V", this, __args);
			} finally {
				// The temporary Java list is deleted, and the managed list is kept alive until
				// after the Java call has finished with it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				GC.KeepAlive (downloadInfoList);
			}
		}

		[Register ("deleteAll", "()V", "")]
		public unsafe void DeleteAll ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("deleteAll.()V", this, null);
		}

		[Register ("get", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> Get ()
		{
			// The overload with no parameters maps to the "()Ljava/util/List;" signature.
			// Overloads are told apart only by these signature strings.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("get.()Ljava/util/List;", this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("get", "(I)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo Get (int id)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// An int id is a primitive, so nothing needs to be released or kept alive and no
			// try/finally is used.
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("get.(I)Lcom/ralbevex/fetch2/database/DownloadInfo;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("get", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> Get (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			// The id list is converted to a Java list of Integer objects. Its local reference is
			// released in finally even when the return statement inside try has already produced
			// the result.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("get.(Ljava/util/List;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs after FromJniHandle has wrapped the result, so deleting the argument
				// list does not affect the returned list.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		[Register ("getByFile", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo GetByFile (string file)
		{
			// The file path becomes a new Java string. Because no managed wrapper's handle is
			// passed, no GC.KeepAlive is needed here.
			IntPtr native_file = global::Android.Runtime.JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getByFile.(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is released. The returned DownloadInfo reference was
				// already handed to GetObject.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			}
		}

		[Register ("getByGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByGroup (int group)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (group);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getByGroup.(I)Ljava/util/List;", this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getByStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByStatus (global::Com.Ralbevex.Fetch2.Status status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Status is cast to Java.Lang.Object only to reach its Handle. A null status is
				// sent as Java null.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getByStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (status);
			}
		}

		[Register ("getByStatus", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByStatus (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses)
		{
			// Same pattern as the single-status overload, but the statuses travel as one Java list
			// whose local reference is deleted after the call.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getByStatus.(Ljava/util/List;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		[Register ("getDownloadsByRequestIdentifier", "(J)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsByRequestIdentifier (long identifier)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (identifier);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getDownloadsByRequestIdentifier.(J)Ljava/util/List;", this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getDownloadsByTag", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsByTag (string tag)
		{
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getDownloadsByTag.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		[Register ("getDownloadsInGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses)
		{
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				// Two slots, in signature order: the int group id first, then the list handle.
				// Swapping them would not match "(ILjava/util/List;)".
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getDownloadsInGroupWithStatus.(ILjava/util/List;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		[Register ("getPendingCount", "(Z)J", "")]
		public unsafe long GetPendingCount (bool includeAddedDownloads)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (includeAddedDownloads);
			// The C# bool becomes the Java Z argument, and the Java long result maps directly to a
			// C# long.
			return _members.InstanceMethods.InvokeAbstractInt64Method ("getPendingCount.(Z)J", this, __args);
		}

		[Register ("getPendingDownloadsSorted", "(Lcom/ralbevex/fetch2/PrioritySort;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetPendingDownloadsSorted (global::Com.Ralbevex.Fetch2.PrioritySort prioritySort)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((prioritySort == null) ? IntPtr.Zero : ((global::Java.Lang.Object) prioritySort).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getPendingDownloadsSorted.(Lcom/ralbevex/fetch2/PrioritySort;)Ljava/util/List;", this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (prioritySort);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='FetchDatabaseManagerImpl']/method[@name='sanitizeOnFirstEntry' and count(parameter)=0]"
		[Register ("sanitizeOnFirstEntry", "()V", "")]
		public unsafe void SanitizeOnFirstEntry ()
		{
			// A plain forward with no arguments or result. Nothing on the managed side enforces
			// when or how often it is called.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("sanitizeOnFirstEntry.()V", this, null);
		}

		[Register ("update", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
		public unsafe void Update (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null rule as Delete: a null downloadInfo becomes a Java null argument.
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : downloadInfo.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("update.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", this, __args);
			} finally {
				GC.KeepAlive (downloadInfo);
			}
		}

		[Register ("update", "(Ljava/util/List;)V", "")]
		public unsafe void Update (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList)
		{
			// The list overload converts the whole managed list into a single Java list, so the
			// Java side receives all entries in one call.
			IntPtr native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("update.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				GC.KeepAlive (downloadInfoList);
			}
		}

		[Register ("updateExtras", "(ILcom/ralbevex/fetch2core/Extras;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo UpdateExtras (int id, global::Com.Ralbevex.Fetch2core.Extras extras)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The id is passed as a JNI int and extras as the handle of its wrapper, or zero
				// when extras is null.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("updateExtras.(ILcom/ralbevex/fetch2core/Extras;)Lcom/ralbevex/fetch2/database/DownloadInfo;", this, __args);
				// The Java result is wrapped as a managed DownloadInfo before finally runs, and
				// only extras is kept alive because id is a primitive.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (extras);
			}
		}

		[Register ("updateFileBytesInfoAndStatusOnly", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
		public unsafe void UpdateFileBytesInfoAndStatusOnly (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : downloadInfo.Handle);
				// Same forwarding as Update(DownloadInfo). Only the Java method name differs, so
				// the two calls differ only in what the Java side does.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("updateFileBytesInfoAndStatusOnly.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", this, __args);
			} finally {
				GC.KeepAlive (downloadInfo);
			}
		}

		/// <summary>
		/// Wraps Java type Com.Ralbevex.Fetch2.Database.FetchDatabaseManagerImpl.WhenMappings
		/// </summary>
		[global::Android.Runtime.Register ("com/ralbevex/fetch2/database/FetchDatabaseManagerImpl$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// WhenMappings keeps its own member table and class handle, separate from the outer
			/// class, because it maps to its own Java class name with the $ separator.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Like the outer class's handle constructor, this only wraps an existing Java object.
			/// There is no public constructor, so managed code cannot create one.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			/// <summary>
			/// Keyed by the nested JNI name "FetchDatabaseManagerImpl$WhenMappings". A mismatch
			/// with the Java class name would break the class lookup.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/FetchDatabaseManagerImpl$WhenMappings", typeof (FetchDatabaseManagerImpl.WhenMappings));
		}
	}
}
