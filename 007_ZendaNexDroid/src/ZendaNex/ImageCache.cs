/*
 * An ObjectCache for BitmapDrawables whose Clone returns a new drawable over a mutable copy of the
 * bitmap, or null when there is no bitmap.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace ZendaNex
{
    public sealed class ImageCache : ObjectCache<BitmapDrawable>
    {
        #region Protected methods

        protected override BitmapDrawable Clone(BitmapDrawable obj)
        {
            Bitmap bitmap = obj?.Bitmap;

            if (bitmap != null)
            {
                return new BitmapDrawable(bitmap.Copy(bitmap.GetConfig(), true));
            }

            return null;
        }

        #endregion
    }
}
