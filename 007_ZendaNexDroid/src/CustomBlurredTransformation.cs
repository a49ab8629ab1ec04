/*
 * Blurs a bitmap with a RenderScript intrinsic blur, keeping one RenderScript context and one blur
 * script across calls until Dispose releases them. Sources that are not BitmapHolder instances
 * produce null. Without a context, or below API 17, the work goes to FFImageLoading's legacy blur
 * instead.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Renderscripts;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using System;
using System.Collections.Generic;
using ZendaNex.Droid;

namespace ZendaNex.Droid
{
    public sealed class CustomBlurredTransformation : ICustomBlurredTransformation, IDisposable
    {
        private RenderScript rs;
        private ScriptIntrinsicBlur script;

        /// <summary>
        /// Destroys the native objects before disposing the managed wrappers, then nulls the fields
        /// so that a later blur recreates them.
        /// </summary>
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

        public IBitmap GetBlurredImage(IBitmap source, float radius)
        {
            var nativeSource = (source as BitmapHolder)?.ToNative();
            if (nativeSource is null)
            {
                return null;
            }

            return new BitmapHolder(toBlurred(nativeSource, AppLaunchHelper.AppContext, radius));
        }

        private Bitmap toBlurred(Bitmap source, Context context, float radius)
        {
            if (context != null && Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                if (rs is null)
                {
                    rs = RenderScript.Create(context);
                }

                if (script is null)
                {
                    // U8_4 is the four-byte-per-pixel element that matches ARGB_8888 bitmaps,
                    // which is why the source is converted to that config below.
                    script = ScriptIntrinsicBlur.Create(rs, Element.U8_4(rs));
                }

                Bitmap.Config targetConfig = Bitmap.Config.Argb8888;
                var sourceConfig = source.GetConfig();
                var res = Bitmap.CreateBitmap(source.Width, source.Height, targetConfig);
                // A copy is made only when the config differs, and only that copy is disposed in
                // finally, so the caller's bitmap is left untouched.
                var safeSource =  sourceConfig != targetConfig ? source.Copy(targetConfig, false) : source;
                try
                {
                    using (var input = Allocation.CreateFromBitmap(rs, safeSource, Allocation.MipmapControl.MipmapNone, AllocationUsage.Script))
                    using (var output = Allocation.CreateFromBitmap(rs, res))
                    {
                        // ScriptIntrinsicBlur accepts radii above 0 and up to 25; any other value
                        // makes SetRadius throw, and that exception leaves this method.
                        script.SetRadius(radius);
                        script.SetInput(input);
                        script.ForEach(output);
                        output.CopyTo(res);
                        return res;
                    }
                }
                finally
                {
                    if (safeSource != source)
                    {
                        safeSource.Dispose();
                    }
                }
            }

            // The radius is truncated here, so 7.9 becomes 7.
            return BlurredTransformation.ToLegacyBlurred(source, context, (int)radius);
        }
    }
}
