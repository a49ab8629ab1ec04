// Stand-in for FFImageLoading's Android BitmapHolder: the IBitmap that wraps an Android bitmap in
// transformations.
using Android.Graphics;

namespace FFImageLoading.Work
{
    public partial class BitmapHolder : IBitmap
    {
        private readonly Bitmap bitmap;

        public BitmapHolder(Bitmap bitmap) => this.bitmap = bitmap;

        public int Width => bitmap?.Width ?? 0;

        public int Height => bitmap?.Height ?? 0;

        public Bitmap ToNative() => bitmap;
    }
}
