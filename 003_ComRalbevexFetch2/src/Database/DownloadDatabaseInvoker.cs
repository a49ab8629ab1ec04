/*
 * Serves as the concrete managed wrapper for Java objects typed as the abstract DownloadDatabase,
 * which cannot be instantiated itself. It implements RequestDao and three RoomDatabase members,
 * ClearAllTables, CreateInvalidationTracker and CreateOpenHelper. Each does this by calling the
 * same-named Java method with abstract (virtual) dispatch, so the Java object's own class supplies
 * the behaviour.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Database {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/database/DownloadDatabase", DoNotGenerateAcw=true)]
	internal class DownloadDatabaseInvoker : global::Com.Ralbevex.Fetch2.Database.DownloadDatabase {
		/// <summary>
		/// The only way to make one is to wrap an existing Java reference; transfer decides who
		/// releases it.
		/// </summary>
		public DownloadDatabaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Tied to the invoker type, so the cache's managed peer type is DownloadDatabaseInvoker
		/// while the Java class is the same as the base's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/DownloadDatabase", typeof (DownloadDatabaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass is not overridden here, so the base class's Java class handle is used
		/// with this type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/method[@name='requestDao' and count(parameter)=0]"
		[Register ("requestDao", "()Lcom/ralbevex/fetch2/database/DownloadDao;", "GetRequestDaoHandler")]
		public override unsafe global::Com.Ralbevex.Fetch2.Database.IDownloadDao RequestDao ()
		{
			const string __id = "requestDao.()Lcom/ralbevex/fetch2/database/DownloadDao;";
			// Dispatches on the Java object's actual class. TransferLocalRef hands the returned
			// local reference to the wrapper, which then releases it.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.IDownloadDao> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='clearAllTables' and count(parameter)=0]"
		[Register ("clearAllTables", "()V", "GetClearAllTablesHandler")]
		public override unsafe void ClearAllTables ()
		{
			const string __id = "clearAllTables.()V";
			// No arguments and no result; the Java object's own clearAllTables does the work.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='createInvalidationTracker' and count(parameter)=0]"
		[Register ("createInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "GetCreateInvalidationTrackerHandler")]
		protected override unsafe global::AndroidX.Room.InvalidationTracker CreateInvalidationTracker ()
		{
			const string __id = "createInvalidationTracker.()Landroidx/room/InvalidationTracker;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='createOpenHelper' and count(parameter)=1 and parameter[1][@type='androidx.room.DatabaseConfiguration']]"
		[Register ("createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "GetCreateOpenHelper_Landroid_arch_persistence_room_DatabaseConfiguration_Handler")]
		protected override unsafe global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper (global::AndroidX.Room.DatabaseConfiguration p0)
		{
			const string __id = "createOpenHelper.(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null configuration reaches Java as a null reference (IntPtr.Zero) rather than
				// failing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0 reachable until the Java call returns, so its wrapper and Java
				// reference are not collected while Java may still be reading it.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
