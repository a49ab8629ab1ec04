/*
 * Binds the concrete Java DownloadDatabase_Impl class, which implements RequestDao and
 * RoomDatabase's clearAllTables, createInvalidationTracker and createOpenHelper. Each of these
 * four members comes in three parts: a cached delegate, a Get…Handler named in the Register
 * attribute, and an n_ method through which Java calls a managed override. The public override
 * itself calls the Java implementation through _members. A managed subclass can therefore override
 * these methods and have Java run its versions, while calls made on this class from managed code
 * reach the Java code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Database {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase_Impl']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/database/DownloadDatabase_Impl", DoNotGenerateAcw=true)]
	public class DownloadDatabase_Impl : global::Com.Ralbevex.Fetch2.Database.DownloadDatabase {
		/// <summary>
		/// Separate from the base class's cache, so method IDs resolve against
		/// DownloadDatabase_Impl and not against DownloadDatabase.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/DownloadDatabase_Impl", typeof (DownloadDatabase_Impl));
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// With ThresholdType, this marks DownloadDatabase_Impl as the bound type. For a managed
		/// subclass, _members then calls the Java methods below non-virtually, so a base call from
		/// an override reaches Java instead of looping back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance. It is protected so that
		/// subclasses can pass the same arguments through.
		/// </summary>
		protected DownloadDatabase_Impl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe DownloadDatabase_Impl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when Java already made the object and the runtime is attaching this
			// managed peer to it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type and takes ownership of its local
			// reference, then completes construction. FinishCreateInstance depends on the handle
			// set by SetHandle, so this order must be kept.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// One delegate shared by all instances, built on the first call to
		/// GetClearAllTablesHandler and reused after that.
		/// </summary>
		static Delegate? cb_clearAllTables;
#pragma warning disable 0169
		static Delegate GetClearAllTablesHandler ()
		{
			if (cb_clearAllTables == null)
				cb_clearAllTables = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearAllTables);
			return cb_clearAllTables;
		}

		/// <summary>
		/// Java-to-managed entry. It wraps native__this without taking over the reference and calls
		/// the most-derived managed ClearAllTables.
		/// </summary>
		static void n_ClearAllTables (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadDatabase_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearAllTables ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase_Impl']/method[@name='clearAllTables' and count(parameter)=0]"
		[Register ("clearAllTables", "()V", "GetClearAllTablesHandler")]
		public override unsafe void ClearAllTables ()
		{
			const string __id = "clearAllTables.()V";
			// _members picks virtual or non-virtual dispatch from ThresholdType and the instance's
			// actual type.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_createInvalidationTracker;
#pragma warning disable 0169
		static Delegate GetCreateInvalidationTrackerHandler ()
		{
			if (cb_createInvalidationTracker == null)
				cb_createInvalidationTracker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateInvalidationTracker);
			return cb_createInvalidationTracker;
		}

		/// <summary>
		/// Same pattern as n_ClearAllTables, but this one hands the managed result back to Java.
		/// </summary>
		static IntPtr n_CreateInvalidationTracker (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadDatabase_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the managed result, which the JNI
			// caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.CreateInvalidationTracker ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase_Impl']/method[@name='createInvalidationTracker' and count(parameter)=0]"
		[Register ("createInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "GetCreateInvalidationTrackerHandler")]
		protected override unsafe global::AndroidX.Room.InvalidationTracker CreateInvalidationTracker ()
		{
			const string __id = "createInvalidationTracker.()Landroidx/room/InvalidationTracker;";
			// Result is wrapped with TransferLocalRef, so the managed wrapper takes over and
			// releases the returned reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_createOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_;
#pragma warning disable 0169
		static Delegate GetCreateOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_Handler ()
		{
			if (cb_createOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_ == null)
				cb_createOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_);
			return cb_createOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_;
		}

		static IntPtr n_CreateOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configuration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadDatabase_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The configuration argument is borrowed from the JNI call, so it is wrapped with
			// DoNotTransfer and left for Java to release.
			var configuration = global::Java.Lang.Object.GetObject<global::AndroidX.Room.DatabaseConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateOpenHelper (configuration));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase_Impl']/method[@name='createOpenHelper' and count(parameter)=1 and parameter[1][@type='androidx.room.DatabaseConfiguration']]"
		[Register ("createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "GetCreateOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_Handler")]
		protected override unsafe global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper (global::AndroidX.Room.DatabaseConfiguration configuration)
		{
			const string __id = "createOpenHelper.(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null configuration becomes a null Java reference instead of failing on the
				// Handle access.
				__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Holds configuration alive until the Java call finishes, so its Java reference
				// stays valid for the call.
				global::System.GC.KeepAlive (configuration);
			}
		}

		static Delegate? cb_requestDao;
#pragma warning disable 0169
		static Delegate GetRequestDaoHandler ()
		{
			if (cb_requestDao == null)
				cb_requestDao = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RequestDao);
			return cb_requestDao;
		}

		/// <summary>
		/// Replaces the base n_RequestDao for this type and resolves the peer as
		/// DownloadDatabase_Impl before calling RequestDao.
		/// </summary>
		static IntPtr n_RequestDao (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadDatabase_Impl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RequestDao ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase_Impl']/method[@name='requestDao' and count(parameter)=0]"
		[Register ("requestDao", "()Lcom/ralbevex/fetch2/database/DownloadDao;", "GetRequestDaoHandler")]
		public override unsafe global::Com.Ralbevex.Fetch2.Database.IDownloadDao RequestDao ()
		{
			const string __id = "requestDao.()Lcom/ralbevex/fetch2/database/DownloadDao;";
			// Virtual dispatch subject to the threshold rule; the returned DAO reference is taken
			// over by the IDownloadDao wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
