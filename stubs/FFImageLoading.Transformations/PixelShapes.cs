// Part of the FFImageLoading.Transformations stand-in: the pixel work the transformations share.
using System;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    internal static class PixelShapes
    {
        /// <summary>
        /// A copy with the given corners cut round (radii in pixels: top left, top right, bottom
        /// left, bottom right; 0 keeps the corner square). Pixels cut away become transparent.
        /// </summary>
        public static RgbaBitmap RoundCorners(RgbaBitmap source, double topLeft, double topRight, double bottomLeft, double bottomRight)
        {
            var pixels = (byte[])source.Pixels.Clone();
            int w = source.Width, h = source.Height;
            for (var y = 0; y < h; y++)
            {
                for (var x = 0; x < w; x++)
                {
                    if (Outside(x, y, topLeft, true, true, w, h)
                        || Outside(x, y, topRight, false, true, w, h)
                        || Outside(x, y, bottomLeft, true, false, w, h)
                        || Outside(x, y, bottomRight, false, false, w, h))
                        pixels[(y * w + x) * 4 + 3] = 0;
                }
            }
            return new RgbaBitmap(w, h, pixels);
        }

        /// <summary>
        /// The largest centred circle of the image, with a ring of borderSize pixels in the border
        /// colour (RGB) along its edge; the rest transparent.
        /// </summary>
        public static RgbaBitmap Circle(RgbaBitmap source, double borderSize, byte[] borderColor)
        {
            var size = Math.Min(source.Width, source.Height);
            int left = (source.Width - size) / 2, top = (source.Height - size) / 2;
            var pixels = new byte[size * size * 4];
            var radius = size / 2.0;
            for (var y = 0; y < size; y++)
            {
                for (var x = 0; x < size; x++)
                {
                    var distance = Math.Sqrt(Square(x + 0.5 - radius) + Square(y + 0.5 - radius));
                    if (distance > radius)
                        continue;
                    var target = (y * size + x) * 4;
                    if (distance > radius - borderSize)
                    {
                        pixels[target] = borderColor[0];
                        pixels[target + 1] = borderColor[1];
                        pixels[target + 2] = borderColor[2];
                        pixels[target + 3] = 255;
                    }
                    else
                    {
                        Array.Copy(source.Pixels, ((y + top) * source.Width + x + left) * 4, pixels, target, 4);
                    }
                }
            }
            return new RgbaBitmap(size, size, pixels);
        }

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB" (alpha ignored) as R, G, B.
        /// </summary>
        public static byte[] ParseHexColor(string hex)
        {
            var digits = (hex ?? string.Empty).TrimStart('#');
            if (digits.Length == 8)
                digits = digits.Substring(2);
            if (digits.Length != 6)
                throw new FormatException("Not a hex colour: " + hex);
            return new[] { Convert.ToByte(digits.Substring(0, 2), 16), Convert.ToByte(digits.Substring(2, 2), 16), Convert.ToByte(digits.Substring(4, 2), 16) };
        }

        // Whether pixel (x, y) of a w x h image lies in the given corner's r x r square but outside
        // its quarter circle.
        private static bool Outside(int x, int y, double r, bool left, bool top, int w, int h)
        {
            if (r <= 0)
                return false;
            double px = x + 0.5, py = y + 0.5;
            double cx = left ? r : w - r, cy = top ? r : h - r;
            var inCornerSquare = (left ? px < cx : px > cx) && (top ? py < cy : py > cy);
            return inCornerSquare && Square(px - cx) + Square(py - cy) > r * r;
        }

        private static double Square(double value) => value * value;
    }
}
