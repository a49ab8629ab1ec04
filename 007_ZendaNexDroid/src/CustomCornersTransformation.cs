/*
 * Draws a copy of a bitmap with one rounded top corner, then strokes a border along the top edge
 * and the side next to that corner. The TopLeft style rounds the top-left corner; any other style
 * rounds the top-right. The image is painted through a clamped BitmapShader into a rounded-rect
 * path. The same paint is then switched to a plain colored stroke for the border path built by one
 * of the two helpers. Any exception returns null.
 */
using Android.Graphics;
using FFImageLoading.Work;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid;
using Color = Android.Graphics.Color;
using Path = Android.Graphics.Path;

namespace ZendaNex.Droid
{
    public class CustomCornersTransformation : ICustomCornersTransformation
    {
        public IBitmap GetRoundedImage(IBitmap source, float radius, Xamarin.Forms.Color borderColor, float borderWidth, CornersTransformationStyle style)
        {
            try
            {
                int width = source.Width;
                int height = source.Height;
                Color borderColorNativ = borderColor.ToAndroid();
                bool isLeftMode = style == CornersTransformationStyle.TopLeft;

                Bitmap result = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
                result.HasAlpha = true;
                var sourceNative = (source as BitmapHolder)?.ToNative();

                using (Canvas canvas = new Canvas(result))
                using (Paint paint = new Paint())
                using (var bitmapShader = new BitmapShader(sourceNative, Shader.TileMode.Clamp, Shader.TileMode.Clamp))
                using (var matrix = new Matrix())
                {
                    paint.SetShader(bitmapShader);
                    paint.AntiAlias = true;

                    RectF rect = new RectF(0f, 0f, width, height);

                    // AddRoundRect reads the eight values as x/y radius pairs for top-left,
                    // top-right, bottom-right and bottom-left in that order, so only the first or
                    // the second corner is rounded.
                    float[] cornerRadius = isLeftMode
                        ? new float[] { radius, radius, 0, 0, 0, 0, 0, 0 }
                        : new float[] { 0, 0, radius, radius, 0, 0, 0, 0 };

                    Path path = new Path();
                    path.AddRoundRect(rect, cornerRadius, Path.Direction.Cw);
                    canvas.DrawPath(path, paint);
                    path.Dispose();

                    paint.StrokeWidth = borderWidth;
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.Color = borderColorNativ;
                    // Paint.BlendMode exists only from API 29.
                    if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Q)
                        paint.BlendMode = BlendMode.SrcOver;
                    // Clearing the shader makes the stroke use the border color instead of image
                    // pixels.
                    paint.SetShader(null);

                    Path border = isLeftMode
                        ? getLeftCornerBorderPath(width, height, radius)
                        : getRightCornerBorderPath(width, height, radius);
                    canvas.DrawPath(border, paint);
                    border.Dispose();

                    return new BitmapHolder(result);
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Strokes the top edge, the top-right arc and the right edge; the bottom and left sides
        /// are not stroked. For width 100 and radius 10 it draws (0,0) to (90,0), then the arc in
        /// the oval 80..100 by 0..20 from its right point counterclockwise to its top point, then
        /// (100,10) down to (100,height).
        /// </summary>
        private Path getRightCornerBorderPath(float width, float height, float radius)
        {
            Path path = new Path();
            path.MoveTo(0, 0);
            path.LineTo(width - radius, 0);
            path.ArcTo(width - radius * 2, 0, width, radius * 2, 0, -90, true);
            path.MoveTo(width, radius);
            path.LineTo(width, height);
            return path;
        }

        /// <summary>
        /// Mirrors the right-corner helper. It draws the left edge from the bottom up to
        /// (0,radius), then the arc from the oval's top point (radius,0) counterclockwise to its
        /// left point, then the top edge from (radius,0) to width.
        /// </summary>
        private Path getLeftCornerBorderPath(float width, float height, float radius)
        {
            Path path = new Path();
            path.MoveTo(0, height);
            path.LineTo(0, radius);
            path.ArcTo(0, 0, radius * 2, radius * 2, 270, -90, true);
            path.MoveTo(radius, 0);
            path.LineTo(width, 0);
            return path;
        }

    }
}
