/*
 * Exposes a Java data-access object for download records to managed code over JNI. Each public
 * virtual member packs its arguments into JNI values and calls the Java method with the matching
 * signature through the shared _members table. It then turns the returned reference into a managed
 * object, list or primitive. The reverse path runs through the static n_ callbacks, which Java
 * invokes when a managed subclass overrides a member: each unwraps the Java receiver and arguments
 * into managed peers, calls the virtual member and hands the result back as a new local reference.
 * The handler getters build those callback delegates lazily and cache them in static fields, while
 * local references created for list and string arguments are deleted in finally blocks once Java
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

namespace Com.Ralbevex.Fetch2.Database {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/database/DownloadDao_Impl", DoNotGenerateAcw=true)]
	public class DownloadDao_Impl : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2.Database.IDownloadDao {
		/// <summary>
		/// Single table of JNI class and method lookups for the Java class named in the string.
		/// Every member call, the constructor and the threshold properties go through it, so the
		/// string must match the Java class name exactly for method lookups to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/DownloadDao_Impl", typeof (DownloadDao_Impl));

		/// <summary>
		/// Handle of the Java class reference held by _members, the same value ThresholdClass
		/// returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared lookup table to the base Java.Lang.Object machinery, so inherited
		/// behaviour resolves against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base Java.Lang.Object machinery which Java class
		/// and managed type this wrapper stands for, so it can tell a plain instance from one of a
		/// managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members; a managed subclass has a different runtime
		/// type, which is how the two cases are told apart.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. transfer says whether this peer takes over the
		/// reference (TransferLocalRef) or only borrows it (DoNotTransfer).
		/// </summary>
		protected DownloadDao_Impl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance bound to the given database object and binds this peer to
		/// it.
		/// </summary>
		[Register (".ctor", "(Landroidx/room/RoomDatabase;)V", "")]
		public unsafe DownloadDao_Impl (global::AndroidX.Room.RoomDatabase __db) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, for example
			// when the peer is being activated for an object Java created, so no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null database reaches Java as a null reference (IntPtr.Zero); otherwise the
				// peer's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((__db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __db).Handle);
				// Passing GetType() rather than the declared class lets a managed subclass get an
				// instance of its own Java counterpart; the signature string selects the
				// one-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/room/RoomDatabase;)V", GetType (), __args);
				// This peer takes ownership of the returned local reference, so __r is not deleted
				// here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs after SetHandle, so the Java object is already tied to this peer when
				// construction completes.
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/room/RoomDatabase;)V", this, __args);
			} finally {
				// Keeps __db reachable until the Java constructor returns; otherwise the collector
				// could finalize that peer after its handle was read and release the Java
				// reference during the call.
				global::System.GC.KeepAlive (__db);
			}
		}

		/// <summary>
		/// Cached callback for getAllGroupIds, built on first request by the getter below and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getAllGroupIds;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on AllGroupIds; the runtime asks it for
		/// a native entry point when a managed subclass overrides that property.
		/// </summary>
		static Delegate GetGetAllGroupIdsHandler ()
		{
			// CreateDelegate wraps the callback so that a managed exception thrown inside it is
			// passed to Java rather than crossing the native boundary unhandled.
			if (cb_getAllGroupIds == null)
				cb_getAllGroupIds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllGroupIds);
			return cb_getAllGroupIds;
		}

		/// <summary>
		/// Entry point Java calls. native__this is resolved to its managed peer with DoNotTransfer
		/// because the caller's JNI frame owns that local reference.
		/// </summary>
		static IntPtr n_GetAllGroupIds (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the virtual property, so a subclass override runs, then turns the managed list
			// into a new local reference that becomes the Java method's return value.
			return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllGroupIds);
		}
#pragma warning restore 0169

		/// <summary>
		/// Group ids come back boxed as Java.Lang.Integer because the Java method returns a
		/// java.util.List.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> AllGroupIds {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getAllGroupIds' and count(parameter)=0]"
			[Register ("getAllGroupIds", "()Ljava/util/List;", "GetGetAllGroupIdsHandler")]
			get {
				// Key made of the Java method name and its JNI signature; _members resolves the
				// method ID from it.
				const string __id = "getAllGroupIds.()Ljava/util/List;";
				// Passes null for the arguments because the Java method takes none. InvokeVirtual
				// calls dispatch virtually when this object is exactly DownloadDao_Impl and
				// nonvirtually to the Java implementation for a managed subclass, so a subclass
				// override that calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned list wrapper ownership of the call's local
				// reference, so it is released with the wrapper and not leaked.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for the single-record delete; the list overload has its own field, since
		/// the two differ only in JNI signature.
		/// </summary>
		static Delegate cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the callback for the single-record delete override.
		/// </summary>
		static Delegate GetDelete_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler ()
		{
			if (cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ == null)
				cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Delete_Lcom_ralbevex_fetch2_database_DownloadInfo_);
			return cb_delete_Lcom_ralbevex_fetch2_database_DownloadInfo_;
		}

		/// <summary>
		/// Java-side entry for delete(DownloadInfo) on a managed subclass; it returns nothing, so
		/// the delegate is an Action.
		/// </summary>
		static void n_Delete_Lcom_ralbevex_fetch2_database_DownloadInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadInfo)
		{
			// Borrows the receiver reference; the Java caller still owns it.
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The record is wrapped the same way, as a borrowed reference, so this method never
			// deletes it.
			var downloadInfo = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (native_downloadInfo, JniHandleOwnership.DoNotTransfer);
			// The static type DownloadInfo selects the single-record overload, not the list one.
			__this.Delete (downloadInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
		[Register ("delete", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "GetDelete_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler")]
		public virtual unsafe void Delete (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			// The signature string is what separates this overload from delete(List) on the Java
			// side.
			const string __id = "delete.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives null when downloadInfo is null. The peer's own handle is passed
				// and no new reference is created, so unlike the list overloads nothing is deleted
				// afterwards.
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps downloadInfo alive through the Java call so its handle stays valid while
				// Java uses it.
				global::System.GC.KeepAlive (downloadInfo);
			}
		}

		/// <summary>
		/// Cached callback for the list form of delete.
		/// </summary>
		static Delegate cb_delete_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetDelete_Ljava_util_List_Handler ()
		{
			if (cb_delete_Ljava_util_List_ == null)
				cb_delete_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Delete_Ljava_util_List_);
			return cb_delete_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for delete(List) on a managed subclass.
		/// </summary>
		static void n_Delete_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadInfoList)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list as a managed IList of DownloadInfo that borrows the caller's
			// reference.
			var downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (native_downloadInfoList, JniHandleOwnership.DoNotTransfer);
			__this.Delete (downloadInfoList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.database.DownloadInfo&gt;']]"
		[Register ("delete", "(Ljava/util/List;)V", "GetDelete_Ljava_util_List_Handler")]
		public virtual unsafe void Delete (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList)
		{
			// Matches the Java delete overload that takes a java.util.List.
			const string __id = "delete.(Ljava/util/List;)V";
			// The Java list reference is created before the try, so the finally only ever deletes
			// a reference that was actually made; if conversion throws, there is nothing to free.
			var native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// ToLocalJniHandle produced a local reference owned by this call. It is deleted
				// once Java returns because each native frame has a limited number of local
				// reference slots, and repeated calls would otherwise pile them up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				// Keeps the managed list alive until after the Java call.
				global::System.GC.KeepAlive (downloadInfoList);
			}
		}

		/// <summary>
		/// Cached callback for deleteAll.
		/// </summary>
		static Delegate cb_deleteAll;
#pragma warning disable 0169
		static Delegate GetDeleteAllHandler ()
		{
			if (cb_deleteAll == null)
				cb_deleteAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeleteAll);
			return cb_deleteAll;
		}

		/// <summary>
		/// Java-side entry for deleteAll on a managed subclass; only the receiver arrives, as there
		/// are no parameters.
		/// </summary>
		static void n_DeleteAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='deleteAll' and count(parameter)=0]"
		[Register ("deleteAll", "()V", "GetDeleteAllHandler")]
		public virtual unsafe void DeleteAll ()
		{
			// No arguments and no result, so the Java method is found by name and the ()V
			// signature alone.
			const string __id = "deleteAll.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached callback for the parameterless get, kept apart from get(int) and get(List).
		/// </summary>
		static Delegate cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
			return cb_get;
		}

		/// <summary>
		/// Java-side entry for get() on a managed subclass, returning a Java list handle.
		/// </summary>
		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the managed Get() and returns its list to Java as a fresh local reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/util/List;", "GetGetHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> Get ()
		{
			// The empty parameter list in the signature picks the no-argument get among three Java
			// overloads.
			const string __id = "get.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The list wrapper takes over the returned local reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for get(int).
		/// </summary>
		static Delegate cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// Java-side entry for get(int) on a managed subclass; id arrives as a plain int with no
		/// marshalling.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			// JNIEnv.ToLocalJniHandle returns a new local reference to the DownloadInfo's Java
			// object for Java to use as the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/ralbevex/fetch2/database/DownloadInfo;", "GetGet_IHandler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo Get (int id)
		{
			// The (I) part of the signature selects the int overload of get.
			const string __id = "get.(I)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			// One JNI slot holds id as a Java int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned Java object in its DownloadInfo peer, which takes over the call's
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for get(List) of ids.
		/// </summary>
		static Delegate cb_get_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGet_Ljava_util_List_Handler ()
		{
			if (cb_get_Ljava_util_List_ == null)
				cb_get_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_util_List_);
			return cb_get_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for get(List) on a managed subclass.
		/// </summary>
		static IntPtr n_Get_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ids come in as a borrowed Java list of Integer.
			var ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
			// The resulting records go back to Java as a new local list reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.Get (ids));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("get", "(Ljava/util/List;)Ljava/util/List;", "GetGet_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> Get (global::System.Collections.Generic.IList<global::Java.Lang.Integer> ids)
		{
			const string __id = "get.(Ljava/util/List;)Ljava/util/List;";
			// Builds a Java list of Integer from ids as a local reference owned by this method.
			var native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ids);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result wrapper takes ownership of the returned list reference; the finally
				// still runs after this return.
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the ids list reference whether the call returned or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ids);
				// Keeps ids alive until the Java call is done.
				global::System.GC.KeepAlive (ids);
			}
		}

		/// <summary>
		/// Cached callback for getByFile.
		/// </summary>
		static Delegate cb_getByFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetByFile_Ljava_lang_String_Handler ()
		{
			if (cb_getByFile_Ljava_lang_String_ == null)
				cb_getByFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByFile_Ljava_lang_String_);
			return cb_getByFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for getByFile on a managed subclass.
		/// </summary>
		static IntPtr n_GetByFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string into a managed string; the caller keeps ownership of
			// native_file.
			var file = global::Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			// Returns the found record to Java as a new local reference to its Java object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetByFile (file));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getByFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getByFile", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;", "GetGetByFile_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2.Database.DownloadInfo GetByFile (string file)
		{
			const string __id = "getByFile.(Ljava/lang/String;)Lcom/ralbevex/fetch2/database/DownloadInfo;";
			// Creates a Java string local reference from file for this call alone, released in the
			// finally.
			var native_file = global::Android.Runtime.JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The DownloadInfo peer takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// No GC.KeepAlive is used here: file is a managed string, not a peer, and the Java
				// string made from it is a separate reference this method owns until it deletes
				// it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			}
		}

		/// <summary>
		/// Cached callback for getByGroup.
		/// </summary>
		static Delegate cb_getByGroup_I;
#pragma warning disable 0169
		static Delegate GetGetByGroup_IHandler ()
		{
			if (cb_getByGroup_I == null)
				cb_getByGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetByGroup_I);
			return cb_getByGroup_I;
		}

		/// <summary>
		/// Java-side entry for getByGroup on a managed subclass; group arrives as a plain int.
		/// </summary>
		static IntPtr n_GetByGroup_I (IntPtr jnienv, IntPtr native__this, int group)
		{
			// Calls the managed override and returns its list to Java as a new local reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetByGroup (group));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getByGroup' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getByGroup", "(I)Ljava/util/List;", "GetGetByGroup_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByGroup (int group)
		{
			// Signature (I)Ljava/util/List; takes an int group and returns a list.
			const string __id = "getByGroup.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// group is passed as a Java int; no references are created, so no finally block is
			// needed.
			__args [0] = new JniArgumentValue (group);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The list wrapper owns the returned reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for getByGroupWithStatus.
		/// </summary>
		static Delegate cb_getByGroupWithStatus_ILjava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetByGroupWithStatus_ILjava_util_List_Handler ()
		{
			if (cb_getByGroupWithStatus_ILjava_util_List_ == null)
				cb_getByGroupWithStatus_ILjava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetByGroupWithStatus_ILjava_util_List_);
			return cb_getByGroupWithStatus_ILjava_util_List_;
		}

		/// <summary>
		/// Java-side entry for getByGroupWithStatus; the int comes first and the list second, the
		/// same order as the signature.
		/// </summary>
		static IntPtr n_GetByGroupWithStatus_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int group, IntPtr native_statuses)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The statuses are read as Status peers from the borrowed Java list.
			var statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer);
			// Passes both values to the managed override and returns its list to Java as a new
			// local reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.GetByGroupWithStatus (group, statuses));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getByGroupWithStatus' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.List&lt;com.ralbevex.fetch2.Status&gt;']]"
		[Register ("getByGroupWithStatus", "(ILjava/util/List;)Ljava/util/List;", "GetGetByGroupWithStatus_ILjava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByGroupWithStatus (int group, global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses)
		{
			const string __id = "getByGroupWithStatus.(ILjava/util/List;)Ljava/util/List;";
			// Turns the managed status list into a Java list local reference that the finally
			// frees.
			var native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				// Two slots, filled in the order of the JNI signature (ILjava/util/List;);
				// swapping them would hand Java values of the wrong kinds.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 carries group as a Java int.
				__args [0] = new JniArgumentValue (group);
				// Slot 1 carries the status list reference created above.
				__args [1] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the status list reference on both the return and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statuses);
				// Keeps statuses alive until Java has returned.
				global::System.GC.KeepAlive (statuses);
			}
		}

		/// <summary>
		/// Cached callback for getByStatus with a single Status.
		/// </summary>
		static Delegate cb_getByStatus_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
		static Delegate GetGetByStatus_Lcom_ralbevex_fetch2_Status_Handler ()
		{
			if (cb_getByStatus_Lcom_ralbevex_fetch2_Status_ == null)
				cb_getByStatus_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByStatus_Lcom_ralbevex_fetch2_Status_);
			return cb_getByStatus_Lcom_ralbevex_fetch2_Status_;
		}

		/// <summary>
		/// Java-side entry for getByStatus(Status) on a managed subclass.
		/// </summary>
		static IntPtr n_GetByStatus_Lcom_ralbevex_fetch2_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Status reference in its managed peer.
			var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.GetByStatus (status));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getByStatus' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Status']]"
		[Register ("getByStatus", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "GetGetByStatus_Lcom_ralbevex_fetch2_Status_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByStatus (global::Com.Ralbevex.Fetch2.Status status)
		{
			// A single Status object in the signature separates this from the list form of
			// getByStatus.
			const string __id = "getByStatus.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null status reaches Java as a null reference; otherwise the peer's handle is
				// passed without a new reference.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a KeepAlive is needed, since no local reference was created for status.
				global::System.GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// Cached callback for getByStatus with a list of statuses.
		/// </summary>
		static Delegate cb_getByStatus_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetByStatus_Ljava_util_List_Handler ()
		{
			if (cb_getByStatus_Ljava_util_List_ == null)
				cb_getByStatus_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByStatus_Ljava_util_List_);
			return cb_getByStatus_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for getByStatus(List) on a managed subclass.
		/// </summary>
		static IntPtr n_GetByStatus_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statuses)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list of Status as a borrowed managed IList.
			var statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.FromJniHandle (native_statuses, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.GetByStatus (statuses));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getByStatus' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.Status&gt;']]"
		[Register ("getByStatus", "(Ljava/util/List;)Ljava/util/List;", "GetGetByStatus_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetByStatus (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Status> statuses)
		{
			const string __id = "getByStatus.(Ljava/util/List;)Ljava/util/List;";
			// Creates the Java status list reference before the try so the finally only frees what
			// exists.
			var native_statuses = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Status>.ToLocalJniHandle (statuses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_statuses);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The list wrapper takes over the returned reference.
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the status list reference after the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_statuses);
				global::System.GC.KeepAlive (statuses);
			}
		}

		/// <summary>
		/// Cached callback for getDownloadsByRequestIdentifier.
		/// </summary>
		static Delegate cb_getDownloadsByRequestIdentifier_J;
#pragma warning disable 0169
		static Delegate GetGetDownloadsByRequestIdentifier_JHandler ()
		{
			if (cb_getDownloadsByRequestIdentifier_J == null)
				cb_getDownloadsByRequestIdentifier_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetDownloadsByRequestIdentifier_J);
			return cb_getDownloadsByRequestIdentifier_J;
		}

		/// <summary>
		/// Java-side entry; identifier arrives as a Java long (J), matching the C# long.
		/// </summary>
		static IntPtr n_GetDownloadsByRequestIdentifier_J (IntPtr jnienv, IntPtr native__this, long identifier)
		{
			// Calls the managed override and returns its list to Java as a new local reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetDownloadsByRequestIdentifier (identifier));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getDownloadsByRequestIdentifier' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getDownloadsByRequestIdentifier", "(J)Ljava/util/List;", "GetGetDownloadsByRequestIdentifier_JHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsByRequestIdentifier (long identifier)
		{
			const string __id = "getDownloadsByRequestIdentifier.(J)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// identifier fills the slot as a 64-bit Java long, as the J in the signature requires.
			__args [0] = new JniArgumentValue (identifier);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The list wrapper takes ownership of the returned reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback for getDownloadsByTag.
		/// </summary>
		static Delegate cb_getDownloadsByTag_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDownloadsByTag_Ljava_lang_String_Handler ()
		{
			if (cb_getDownloadsByTag_Ljava_lang_String_ == null)
				cb_getDownloadsByTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDownloadsByTag_Ljava_lang_String_);
			return cb_getDownloadsByTag_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for getDownloadsByTag on a managed subclass.
		/// </summary>
		static IntPtr n_GetDownloadsByTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the borrowed Java tag string into a managed string.
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.GetDownloadsByTag (tag));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getDownloadsByTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDownloadsByTag", "(Ljava/lang/String;)Ljava/util/List;", "GetGetDownloadsByTag_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetDownloadsByTag (string tag)
		{
			const string __id = "getDownloadsByTag.(Ljava/lang/String;)Ljava/util/List;";
			// Creates a Java string local reference from tag, owned by this call and freed in the
			// finally.
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The list wrapper owns the returned reference.
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the tag string reference once Java has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Cached callback for getPendingDownloadsSorted.
		/// </summary>
		static Delegate cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
		static Delegate GetGetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_Handler ()
		{
			if (cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ == null)
				cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_);
			return cb_getPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_;
		}

		/// <summary>
		/// Java-side entry for getPendingDownloadsSorted on a managed subclass.
		/// </summary>
		static IntPtr n_GetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Status reference in its peer.
			var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.GetPendingDownloadsSorted (status));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getPendingDownloadsSorted' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Status']]"
		[Register ("getPendingDownloadsSorted", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "GetGetPendingDownloadsSorted_Lcom_ralbevex_fetch2_Status_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetPendingDownloadsSorted (global::Com.Ralbevex.Fetch2.Status status)
		{
			const string __id = "getPendingDownloadsSorted.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the Status peer's handle, or a null reference when status is null.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps status alive until the Java call returns.
				global::System.GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// Cached callback for getPendingDownloadsSortedDesc; it shares its signature shape with
		/// getPendingDownloadsSorted but is a separate Java method.
		/// </summary>
		static Delegate cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_;
#pragma warning disable 0169
		static Delegate GetGetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_Handler ()
		{
			if (cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ == null)
				cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_);
			return cb_getPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_;
		}

		/// <summary>
		/// Java-side entry for getPendingDownloadsSortedDesc on a managed subclass.
		/// </summary>
		static IntPtr n_GetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var status = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status> (native_status, JniHandleOwnership.DoNotTransfer);
			// Calls the Desc override and returns its list to Java as a new local reference.
			return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (__this.GetPendingDownloadsSortedDesc (status));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='getPendingDownloadsSortedDesc' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.Status']]"
		[Register ("getPendingDownloadsSortedDesc", "(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;", "GetGetPendingDownloadsSortedDesc_Lcom_ralbevex_fetch2_Status_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> GetPendingDownloadsSortedDesc (global::Com.Ralbevex.Fetch2.Status status)
		{
			// The method name in the key is the only thing separating this call from
			// getPendingDownloadsSorted.
			const string __id = "getPendingDownloadsSortedDesc.(Lcom/ralbevex/fetch2/Status;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null status reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps status alive through the call.
				global::System.GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// Cached callback for the single-record insert.
		/// </summary>
		static Delegate cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_;
#pragma warning disable 0169
		static Delegate GetInsert_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler ()
		{
			if (cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ == null)
				cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_Insert_Lcom_ralbevex_fetch2_database_DownloadInfo_);
			return cb_insert_Lcom_ralbevex_fetch2_database_DownloadInfo_;
		}

		/// <summary>
		/// Java-side entry for insert(DownloadInfo); it returns a primitive long, so the delegate's
		/// last type argument is long.
		/// </summary>
		static long n_Insert_Lcom_ralbevex_fetch2_database_DownloadInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var downloadInfo = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (native_downloadInfo, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result directly, since a primitive needs no reference handling.
			return __this.Insert (downloadInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='insert' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
		[Register ("insert", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)J", "GetInsert_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler")]
		public virtual unsafe long Insert (global::Com.Ralbevex.Fetch2.Database.DownloadInfo downloadInfo)
		{
			const string __id = "insert.(Lcom/ralbevex/fetch2/database/DownloadInfo;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null downloadInfo reaches Java as a null reference; otherwise the peer's own
				// handle is passed.
				__args [0] = new JniArgumentValue ((downloadInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadInfo).Handle);
				// InvokeVirtualInt64Method returns the Java long directly, so unlike the
				// object-returning methods there is no handle to wrap or free.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps downloadInfo alive until Java has returned.
				global::System.GC.KeepAlive (downloadInfo);
			}
		}

		/// <summary>
		/// Cached callback for the list form of insert.
		/// </summary>
		static Delegate cb_insert_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetInsert_Ljava_util_List_Handler ()
		{
			if (cb_insert_Ljava_util_List_ == null)
				cb_insert_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Insert_Ljava_util_List_);
			return cb_insert_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for insert(List) on a managed subclass.
		/// </summary>
		static IntPtr n_Insert_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadInfoList)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list of records as a borrowed managed IList.
			var downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (native_downloadInfoList, JniHandleOwnership.DoNotTransfer);
			// Returns the managed results to Java as a new local reference to a list of
			// java.lang.Long.
			return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.Insert (downloadInfoList));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='insert' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.database.DownloadInfo&gt;']]"
		[Register ("insert", "(Ljava/util/List;)Ljava/util/List;", "GetInsert_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> Insert (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList)
		{
			const string __id = "insert.(Ljava/util/List;)Ljava/util/List;";
			// Builds a Java list reference from the records before the try so the finally frees
			// only what exists.
			var native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Results come back as boxed Java.Lang.Long in a list wrapper that takes ownership
				// of the returned reference.
				return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument list reference whether the call returned or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				global::System.GC.KeepAlive (downloadInfoList);
			}
		}

		/// <summary>
		/// Cached callback for the single-record update.
		/// </summary>
		static Delegate cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_;
#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler ()
		{
			if (cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_ == null)
				cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_ralbevex_fetch2_database_DownloadInfo_);
			return cb_update_Lcom_ralbevex_fetch2_database_DownloadInfo_;
		}

		/// <summary>
		/// Java-side entry for update(DownloadInfo) on a managed subclass; no value is returned.
		/// </summary>
		static void n_Update_Lcom_ralbevex_fetch2_database_DownloadInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_download)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed record reference in its DownloadInfo peer.
			var download = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> (native_download, JniHandleOwnership.DoNotTransfer);
			// Calls the single-record overload chosen by the static type.
			__this.Update (download);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2.database.DownloadInfo']]"
		[Register ("update", "(Lcom/ralbevex/fetch2/database/DownloadInfo;)V", "GetUpdate_Lcom_ralbevex_fetch2_database_DownloadInfo_Handler")]
		public virtual unsafe void Update (global::Com.Ralbevex.Fetch2.Database.DownloadInfo download)
		{
			const string __id = "update.(Lcom/ralbevex/fetch2/database/DownloadInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives null when download is null; the peer's handle is passed without a
				// new reference.
				__args [0] = new JniArgumentValue ((download == null) ? IntPtr.Zero : ((global::Java.Lang.Object) download).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps download alive through the Java call.
				global::System.GC.KeepAlive (download);
			}
		}

		/// <summary>
		/// Cached callback for the list form of update.
		/// </summary>
		static Delegate cb_update_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetUpdate_Ljava_util_List_Handler ()
		{
			if (cb_update_Ljava_util_List_ == null)
				cb_update_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Ljava_util_List_);
			return cb_update_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for update(List) on a managed subclass.
		/// </summary>
		static void n_Update_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadInfoList)
		{
			var __this = global::Java.Lang.Object.GetObject<DownloadDao_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as a borrowed managed IList of DownloadInfo.
			var downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.FromJniHandle (native_downloadInfoList, JniHandleOwnership.DoNotTransfer);
			__this.Update (downloadInfoList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDao_Impl']/method[@name='update' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.ralbevex.fetch2.database.DownloadInfo&gt;']]"
		[Register ("update", "(Ljava/util/List;)V", "GetUpdate_Ljava_util_List_Handler")]
		public virtual unsafe void Update (global::System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo> downloadInfoList)
		{
			const string __id = "update.(Ljava/util/List;)V";
			// Creates the Java list local reference that the finally below releases.
			var native_downloadInfoList = global::Android.Runtime.JavaList<global::Com.Ralbevex.Fetch2.Database.DownloadInfo>.ToLocalJniHandle (downloadInfoList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadInfoList);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the argument list reference after Java returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadInfoList);
				// Keeps the managed list alive until after the call.
				global::System.GC.KeepAlive (downloadInfoList);
			}
		}
	}
}
