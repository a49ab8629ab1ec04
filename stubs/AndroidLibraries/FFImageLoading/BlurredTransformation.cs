// Stand-in for FFImageLoading's Android BlurredTransformation: its software (pre-RenderScript) blur.
using System;
using Android.Content;
using Android.Graphics;

namespace FFImageLoading.Transformations
{
    public partial class BlurredTransformation
    {
        // A box blur of the given radius on a copy of the source.
        public static Bitmap ToLegacyBlurred(Bitmap source, Context context, int radius)
        {
            int w = source.Width, h = source.Height, r = Math.Max(1, radius);
            var src = new int[w * h];
            var dst = new int[w * h];
            source.GetPixels(src, 0, w, 0, 0, w, h);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int a = 0, red = 0, g = 0, b = 0, n = 0;
                    for (int yy = Math.Max(0, y - r); yy <= Math.Min(h - 1, y + r); yy++)
                    {
                        for (int xx = Math.Max(0, x - r); xx <= Math.Min(w - 1, x + r); xx++)
                        {
                            int p = src[yy * w + xx];
                            a += (p >> 24) & 255; red += (p >> 16) & 255; g += (p >> 8) & 255; b += p & 255; n++;
                        }
                    }
                    dst[y * w + x] = (a / n << 24) | (red / n << 16) | (g / n << 8) | (b / n);
                }
            }
            var result = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            result.SetPixels(dst, 0, w, 0, 0, w, h);
            return result;
        }
    }
}
