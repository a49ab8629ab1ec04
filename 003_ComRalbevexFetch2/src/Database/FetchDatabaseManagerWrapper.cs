/*
 * Exposes a Java download-database manager to managed code by forwarding each method and property
 * to the Java method of the same name over JNI. Every member builds a "name.signature" key, packs
 * its arguments into a stack-allocated JniArgumentValue array and calls through the shared
 * _members table, which resolves the Java method. Object arguments pass as JNI handles, with null
 * becoming a Java null. Managed lists and strings become temporary local references that are
 * deleted in finally, and GC.KeepAlive holds managed arguments until the call returns. Results
 * arrive as local references whose ownership passes to the returned wrapper or list.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Ralbevex.Fetch2core;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Database
{
	/// <summary>
	/// Binds this type to an existing Java class. DoNotGenerateAcw = true means no Java-side
	/// wrapper is produced, so instances only ever wrap Java objects that already exist, and sealed
	/// rules out managed subclasses.
	/// </summary>
	[Register ("com/ralbevex/fetch2/database/FetchDatabaseManagerWrapper", DoNotGenerateAcw = true)]
	public sealed class FetchDatabaseManagerWrapper : Java.Lang.Object
	{
		/// <summary>
		/// Shared by every member. It holds the Java class, and the __id strings below are the keys
		/// it uses to resolve each Java method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/FetchDatabaseManagerWrapper", typeof (FetchDatabaseManagerWrapper));

		/// <summary>
		/// Raw JNI class handle, for internal code that needs the jclass itself rather than an
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same lookup table, so runtime code and these members
		/// resolve methods against one class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class, taken from _members, to the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, paired with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an incoming Java reference. The transfer argument tells the base class whether to
		/// take over, copy or leave that reference, and being internal means outside code cannot
		/// create instances directly.
		/// </summary>
		internal FetchDatabaseManagerWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("sanitizeOnFirstEntry", "()V", "")]
		public unsafe void SanitizeOnFirstEntry() {
			// The key is the Java name, a dot, then the JNI signature; "()V" means no parameters
			// and a void return, so a null argument pointer is passed.
			const string __id = "sanitizeOnFirstEntry.()V";
			try {
				// The Abstract invoke always dispatches virtually, so the override in the Java
				// object's runtime class is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}
		[Register ("updateFileBytesInfoAndStatusOnly", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
		public unsafe void UpdateFileBytesInfoAndStatusOnly (global::Com.Ralbevex.Fetch2.Database.DownloadInfo? downloadInfo) {
			const string __id = "updateFileBytesInfoAndStatusOnly.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero, which Java sees as null. The cast to
				// Java.Lang.Object is only there to read the peer's Handle.
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed peer reachable until the JNI call has finished with its
				// handle, so the peer cannot be collected mid-call.
				GC.KeepAlive (downloadInfo);
			}
		}

		[Register ("updateExtras", "(ILcom/ralbevex/fetch2core/Extras;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo UpdateExtras (int id, global::Com.Ralbevex.Fetch2core.Extras? extras)
		{
			const string __id = "updateExtras.(ILcom/ralbevex/fetch2core/Extras;)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slots follow the signature "(ILcom/ralbevex/fetch2core/Extras;)": the int id
				// goes first, then the Extras reference.
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				// The returned local reference belongs to this call until GetObject takes it over
				// below.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef gives the local reference to the wrapper, which releases it.
				// The trailing ! only declares the result non-null to the compiler and adds no
				// runtime check.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (extras);
			}
		}

		[Register ("update", "(Ljava/util/List;)V", "")]
		public unsafe void Update (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? downloadInfoList)
		{
			const string __id = "update.(Ljava/util/List;)V";
			// The conversion happens before the try, so if it throws there is no local reference
			// yet for the finally block to delete.
			IntPtr native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Releases the temporary list reference right away, because local references
				// otherwise pile up in the thread's limited JNI local table until control returns
				// to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				GC.KeepAlive (downloadInfoList);
			}
		}

		/// <summary>
		/// Differs from the list overload only by its signature; "(Lcom/.../DownloadInfo;)V" and
		/// "(Ljava/util/List;)V" select different Java overloads of update.
		/// </summary>
		[Register ("update", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
		public unsafe void Update (global::Com.Ralbevex.Fetch2.Database.DownloadInfo? downloadInfo) {
			const string __id = "update.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (downloadInfo);
			}
		}

		/// <summary>
		/// Each read calls the Java getter anew, so two reads give two separately wrapped results
		/// and nothing is cached here.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo? NewDownloadInfoInstance {
			[Register ("getNewDownloadInfoInstance", "()Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
			get {
				const string __id = "getNewDownloadInfoInstance.()Lcom/ralbevex/fetch2/database/DownloadInfo;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Elements are boxed java.lang.Integer objects, which is why they are nullable. The list
		/// wrapper takes ownership of the returned reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? AllGroupIds {
			[Register ("getAllGroupIds", "()Ljava/util/List;", "")]
			get {
				const string __id = "getAllGroupIds.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same conversion and release pattern as Update(IList), aimed at the Java delete overload
		/// that takes a list.
		/// </summary>
		[Register ("delete", "(Ljava/util/List;)V", "")]
		public unsafe void Delete (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList)
		{
			const string __id = "delete.(Ljava/util/List;)V";
			IntPtr native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				GC.KeepAlive (downloadInfoList);
			}
		}

		/// <summary>
		/// Single-object delete; as with Update, only the signature in __id separates it from the
		/// list overload.
		/// </summary>
		[Register ("delete", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "")]
		public unsafe void Delete (global::Com.Ralbevex.Fetch2.Database.DownloadInfo? downloadInfo) {
			const string __id = "delete.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (downloadInfo);
			}
		}

		[Register ("close", "()V", "")]
		public unsafe void Close () {
			const string __id = "close.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The "()Z" signature returns a JNI boolean, which the Boolean invoke turns into a C#
		/// bool.
		/// </summary>
		public unsafe bool IsClosed {
			[Register ("isClosed", "()Z", "")]
			get {
				const string __id = "isClosed.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// The Java return type is an interface, so GetObject is asked for ILogger rather than a
		/// concrete class.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2core.ILogger? Logger {
			[Register ("getLogger", "()Lcom/ralbevex/fetch2core/Logger;", "")]
			get {
				const string __id = "getLogger.()Lcom/ralbevex/fetch2core/Logger;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.ILogger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("deleteAll", "()V", "")]
		public unsafe void DeleteAll () {
			const string __id = "deleteAll.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// "()Ljava/util/List;" takes no arguments; FromJniHandle wraps the returned java.util.List
		/// as an IList and owns its reference.
		/// </summary>
		[Register ("get", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? Get ()
		{
			const string __id = "get.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("get", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? Get (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? ids)
		{
			const string __id = "get.(Ljava/util/List;)Ljava/util/List;";
			// Converts the managed Integer list to a local java.util.List reference that Java
			// reads during the call.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ids);
				GC.KeepAlive (ids);
			}
		}

		[Register ("get", "(I)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo? Get (int id)
		{
			const string __id = "get.(I)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			// Only a primitive is passed, so there is no reference to release or keep alive, and
			// no try/finally is used.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// If the Java method returns null, the handle is zero and the caller receives null.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getByGroup", "(I)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetByGroup (int group)
		{
			const string __id = "getByGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (group);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getByStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetByStatus (global::Com.Ralbevex.Fetch2.Status? status)
		{
			const string __id = "getByStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// status is a Java-backed object, so it is passed by handle and kept alive like
				// any other peer.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (status);
			}
		}

		[Register ("getByStatus", "(Ljava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetByStatus (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			const string __id = "getByStatus.(Ljava/util/List;)Ljava/util/List;";
			// Turns the managed Status list into a local java.util.List; the finally block below
			// deletes it whether the call succeeds or throws.
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		[Register ("getByFile", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "")]
		public unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo? GetByFile (string? file)
		{
			const string __id = "getByFile.(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			// Creates a new local java.lang.String from the managed string; that Java string is
			// what the call receives.
			var native_file = global::Android.Runtime.JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the Java string made above needs releasing; the managed string is not
				// handed to JNI, so no KeepAlive is needed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			}
		}

		/// <summary>
		/// The signature "(Z)J" takes a JNI boolean and returns a Java long.
		/// </summary>
		[Register ("getPendingCount", "(Z)J", "")]
		public unsafe long GetPendingCount (bool includeAddedDownloads)
		{
			const string __id = "getPendingCount.(Z)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored as a JNI boolean argument.
			__args [0] = new JniArgumentValue (includeAddedDownloads);
			// J is a 64-bit long, read back by the Int64 invoke, so a count such as 5,000,000,000
			// comes through without truncation.
			return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
		}

		[Register ("getPendingDownloadsSorted", "(Lcom/ralbevex/fetch2/PrioritySort;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetPendingDownloadsSorted (global::Com.Ralbevex.Fetch2.PrioritySort? prioritySort)
		{
			const string __id = "getPendingDownloadsSorted.(Lcom/ralbevex/fetch2/PrioritySort;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((prioritySort == null) ? IntPtr.Zero : ((global::Java.Lang.Object) prioritySort).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (prioritySort);
			}
		}

		[Register ("getDownloadsInGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetDownloadsInGroupWithStatus (int groupId, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status>? statuses)
		{
			const string __id = "getDownloadsInGroupWithStatus.(ILjava/util/List;)Ljava/util/List;";
			IntPtr native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				// Two slots in the order of "(ILjava/util/List;)": the int groupId first, then the
				// statuses list handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (groupId);
				__args [1] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the statuses list reference made before the try, on both success and
				// exception.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statuses);
				GC.KeepAlive (statuses);
			}
		}

		[Register ("getDownloadsByTag", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetDownloadsByTag (string? tag)
		{
			const string __id = "getDownloadsByTag.(Ljava/lang/String;)Ljava/util/List;";
			// Same string handling as GetByFile: a local Java string is created here and deleted
			// in finally.
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		[Register ("getDownloadsByRequestIdentifier", "(J)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>? GetDownloadsByRequestIdentifier (long identifier)
		{
			const string __id = "getDownloadsByRequestIdentifier.(J)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Stored as a JNI long to match the J in the signature.
			__args [0] = new JniArgumentValue (identifier);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
