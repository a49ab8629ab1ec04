// Stand-in for AndroidX.Room (RoomDatabase, InvalidationTracker, DatabaseConfiguration): peers
// whose JNI calls answer their default.
using System;
using Android.Runtime;

namespace AndroidX.Room
{
	public abstract partial class RoomDatabase : Java.Lang.Object
	{
		protected RoomDatabase (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public abstract void ClearAllTables ();

		protected abstract InvalidationTracker CreateInvalidationTracker ();

		protected abstract AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper (DatabaseConfiguration config);
	}

	public partial class InvalidationTracker : Java.Lang.Object
	{
		protected InvalidationTracker (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class DatabaseConfiguration : Java.Lang.Object
	{
		protected DatabaseConfiguration (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
