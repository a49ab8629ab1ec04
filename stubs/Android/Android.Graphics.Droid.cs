// Stand-in for the Android.Graphics members the head's image tools call: a bitmap's pixel bytes
// through a buffer, a scale matrix on a canvas, arcs in a path, a paint's blend mode.
using Java.Nio;

namespace Android.Graphics
{
    public sealed partial class Bitmap
    {
        public int RowBytes => Width * 4;

        // ARGB_8888 pixels are laid out in memory as R, G, B, A bytes.
        public void CopyPixelsToBuffer(Buffer dst)
        {
            var buffer = (ByteBuffer)dst;
            foreach (int p in Pixels)
            {
                buffer.Put((sbyte)(p >> 16));
                buffer.Put((sbyte)(p >> 8));
                buffer.Put((sbyte)p);
                buffer.Put((sbyte)(p >> 24));
            }
        }

        public void CopyPixelsFromBuffer(Buffer src)
        {
            var buffer = (ByteBuffer)src;
            var rgba = new byte[4];
            for (int i = 0; i < Pixels.Length; i++)
            {
                buffer.Get(rgba);
                Pixels[i] = (rgba[3] << 24) | (rgba[0] << 16) | (rgba[1] << 8) | rgba[2];
            }
        }
    }

    public partial class Matrix
    {
        public void SetScale(float sx, float sy)
        {
            ScaleX = sx;
            ScaleY = sy;
        }
    }

    public partial class Canvas
    {
        // The matrix bitmaps drawn at a point are scaled by.
        public Matrix Matrix { get; set; }
    }

    public enum BlendMode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, Modulate = 25, Multiply = 24 }

    public partial class Path
    {
        public void ArcTo(float left, float top, float right, float bottom, float startAngle, float sweepAngle, bool forceMoveTo) => include(new RectF(left, top, right, bottom));
    }

    public partial class Paint
    {
        public BlendMode BlendMode { get; set; } = BlendMode.SrcOver;
    }
}
