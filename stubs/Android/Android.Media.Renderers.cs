// Stand-in for the Android.Media members the Forms renderers call: a metadata retriever reading a
// content URI.
using Android.Content;

namespace Android.Media
{
    public partial class MediaMetadataRetriever
    {
        public void SetDataSource(Context context, Android.Net.Uri uri) => SetDataSource(uri?.ToString());
    }
}
