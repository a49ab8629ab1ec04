// Stand-in for AndroidX.Sqlite.Db (SupportSQLiteOpenHelper).
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Sqlite.Db
{
	public partial interface ISupportSQLiteOpenHelper : IJavaObject, IJavaPeerable
	{
	}
}
