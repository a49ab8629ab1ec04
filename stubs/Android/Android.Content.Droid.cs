// Stand-in for the Android.Content, Android.Database and Android.Provider members the head's
// library and downloader call: content rows updated or deleted (no content provider holds rows
// here), a cursor's numbers as doubles, the media store names.
namespace Android.Content
{
    public abstract partial class ContentResolver
    {
        // No provider here keeps rows under a content URI, so no row is changed.
        public int Update(Android.Net.Uri uri, ContentValues values, string where, string[] selectionArgs) => 0;

        public int Delete(Android.Net.Uri url, string where, string[] selectionArgs) => 0;
    }
}

namespace Android.Database
{
    public partial interface ICursor
    {
        double GetDouble(int columnIndex);
    }

    public partial class ListCursor
    {
        public double GetDouble(int columnIndex) => System.Convert.ToDouble(rows[position][columnIndex] ?? 0);
    }
}

namespace Android.Provider
{
    public sealed partial class MediaStore : Java.Lang.Object
    {
        public static partial class MediaColumns
        {
            public const string Data = "_data";
        }

        public sealed partial class Files : Java.Lang.Object
        {
            public static Android.Net.Uri GetContentUri(string volumeName) => Android.Net.Uri.Parse("content://media/" + volumeName + "/file");
        }
    }
}
