/*
 * Blurs FFImageLoading bitmaps with the RenderScript intrinsic blur. One RenderScript context and
 * blur script are kept across calls until Dispose releases them. Sources not in ARGB_8888 are
 * first copied to that format, blurred into a new bitmap, and the temporary copy is then disposed.
 * Without a context, or below API 17, the FFImageLoading legacy blur is used instead.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Content;
using Android.Renderscripts;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using ZendaNex.Droid;


namespace ZendaNex
{
    /// <summary>
    /// Blur view adaptor.
    /// </summary>
    public sealed class CustomBlurredTransformationHelper : ICustomBlurredTransformationHelper, IDisposable
    {
        /// <summary>
        /// Created lazily on the first blur and reused; Dispose destroys it after the script that
        /// was built on it.
        /// </summary>
        private RenderScript rs;
        private ScriptIntrinsicBlur script;

        #region IDisposable implementation

        public void Dispose()
        {
            if (script != null)
            {
                script.Destroy();
                script.Dispose();
                script = null;
            }
            if (rs != null)
            {
                rs.Destroy();
                rs.Dispose();
                rs = null;
            }
        }

        #endregion

        /// <summary>
        /// Return a blurred copy of the image using radius
        /// </summary>
        /// <returns>The blurred image, or null if the source is not a native bitmap</returns>
        /// <param name="source">Original image</param>
        /// <param name="radius">Radius (0-25)</param>
        public IBitmap GetBlurredImage(IBitmap source, float radius)
        {
            // Only a BitmapHolder can be turned into a native bitmap here; any other source gives
            // null.
            Bitmap bitm = (source as BitmapHolder)?.ToNative();
            if (bitm == null)
            {
                return null;
            }
            // Wraps the native bitmap that toBlurred returns.
            return new BitmapHolder(toBlurred(bitm, MainApplication.AppContext, radius));
        }

        private Bitmap toBlurred(Bitmap source, Context context, float radius)
        {
            if (context != null)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
                {
                    if (this.rs == null)
                    {
                        this.rs = RenderScript.Create(context);
                    }
                    if (this.script == null)
                    {
                        // U8_4 matches the four 8-bit channels of ARGB_8888, which is why the
                        // input is converted to that config below.
                        this.script = ScriptIntrinsicBlur.Create(rs, Element.U8_4(rs));
                    }
                    Bitmap.Config argb8888 = Bitmap.Config.Argb8888;
                    Bitmap.Config config = source.GetConfig();
                    Bitmap bitmap = Bitmap.CreateBitmap(source.Width, source.Height, argb8888);
                    // Copies only when the config differs, so an ARGB_8888 source is used directly
                    // and must not be disposed.
                    Bitmap bitmap2 = argb8888 != config ? source.Copy(argb8888, false) : source;
                    try
                    {
                        using (Allocation ain = Allocation.CreateFromBitmap(this.rs, bitmap2, Allocation.MipmapControl.MipmapNone, AllocationUsage.Script))
                        {
                            using (Allocation aout = Allocation.CreateFromBitmap(this.rs, bitmap))
                            {
                                // The radius is set on every call because the script instance is
                                // shared between calls.
                                this.script.SetRadius(radius);
                                this.script.SetInput(ain);
                                this.script.ForEach(aout);
                                // Copies the blurred pixels out of the allocation into the bitmap
                                // that is returned.
                                aout.CopyTo(bitmap);
                                return bitmap;
                            }
                        }
                    }
                    finally
                    {
                        // Disposes only the temporary converted copy, after the result has been
                        // produced.
                        if (bitmap2 != source)
                        {
                            bitmap2.Dispose();
                        }
                    }
                }
            }
            // The radius is truncated to an int for the legacy path, so 12.7 becomes 12.
            return BlurredTransformation.ToLegacyBlurred(source, context, (int)radius);
        }
    }
}
