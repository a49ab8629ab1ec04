// Part of the FFImageLoading stand-in: the IBitmap its loader decodes images into (8-bit RGBA
// pixels, row by row).
using System;
using StbImageSharp;

namespace FFImageLoading.Work
{
    internal sealed class RgbaBitmap : IBitmap
    {
        public RgbaBitmap(int width, int height, byte[] pixels)
        {
            if (pixels.Length != width * height * 4)
                throw new ArgumentException("Pixel data does not match the size.", nameof(pixels));
            Width = width;
            Height = height;
            Pixels = pixels;
        }

        public int Width { get; }

        public int Height { get; }

        public byte[] Pixels { get; }

        /// <summary>
        /// Decodes PNG, JPEG, GIF (first frame) or BMP bytes; anything else throws.
        /// </summary>
        public static RgbaBitmap Decode(byte[] bytes)
        {
            var image = ImageResult.FromMemory(bytes, ColorComponents.RedGreenBlueAlpha);
            return new RgbaBitmap(image.Width, image.Height, image.Data);
        }
    }
}
