// Stand-in for the Android.Graphics API the Android head calls: Color, Rect, Path, Paint, Typeface,
// and Bitmap/Canvas as in-memory ARGB pixel buffers (PNG/JPEG/BMP/GIF decoded with StbImageSharp,
// PNG/JPEG written with StbImageWriteSharp).
using System;
using System.IO;
using System.Threading.Tasks;

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public partial struct Color
    {
        private readonly int argb;

        public Color(int argb) => this.argb = argb;
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) : this((a << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255)) { }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Transparent => new Color(0);
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);
        public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);
        public static int GetRedComponent(int color) => (color >> 16) & 255;
        public static int GetGreenComponent(int color) => (color >> 8) & 255;
        public static int GetBlueComponent(int color) => color & 255;
        public static int GetAlphaComponent(int color) => (color >> 24) & 255;

        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            var value = Convert.ToUInt32(hex, 16);
            return new Color(hex.Length == 6 ? unchecked((int)(0xFF000000 | value)) : unchecked((int)value));
        }

        public static implicit operator int(Color color) => color.argb;

        public override string ToString() => $"#{(uint)argb:X8}";
    }

    public partial class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) => Set(left, top, right, bottom);
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public int CenterX() => (Left + Right) / 2;
        public int CenterY() => (Top + Bottom) / 2;
        public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public bool Contains(int x, int y) => x >= Left && x < Right && y >= Top && y < Bottom;
    }

    public partial class RectF : Java.Lang.Object
    {
        public RectF() { }
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public RectF(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom) { }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
    }

    public partial class Path : Java.Lang.Object
    {
        public enum Direction { Cw = 0, Ccw = 1 }

        public RectF Bounds { get; } = new RectF();
        public void AddRoundRect(RectF rect, float[] radii, Direction dir) => include(rect);
        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir) => include(rect);
        public void AddRect(RectF rect, Direction dir) => include(rect);
        public void AddCircle(float x, float y, float radius, Direction dir) => include(new RectF(x - radius, y - radius, x + radius, y + radius));
        public void MoveTo(float x, float y) => include(new RectF(x, y, x, y));
        public void LineTo(float x, float y) => include(new RectF(x, y, x, y));
        public void Close() { }
        public void Reset() => Bounds.Left = Bounds.Top = Bounds.Right = Bounds.Bottom = 0;

        private void include(RectF r)
        {
            Bounds.Left = Math.Min(Bounds.Left, r.Left);
            Bounds.Top = Math.Min(Bounds.Top, r.Top);
            Bounds.Right = Math.Max(Bounds.Right, r.Right);
            Bounds.Bottom = Math.Max(Bounds.Bottom, r.Bottom);
        }
    }

    public partial class PorterDuff : Java.Lang.Object
    {
        public enum Mode { Clear = 0, Src = 1, Dst = 2, SrcOver = 3, DstOver = 4, SrcIn = 5, DstIn = 6, SrcOut = 7, DstOut = 8, SrcAtop = 9, DstAtop = 10, Xor = 11, Multiply = 13, Screen = 14 }
    }

    public partial class ColorFilter : Java.Lang.Object { }

    public partial class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
        public Color Color { get; }
        public PorterDuff.Mode Mode { get; }
    }

    public partial class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp = 0, Repeat = 1, Mirror = 2 }
    }

    public partial class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, int color0, int color1, TileMode tile) { StartColor = color0; EndColor = color1; }
        public LinearGradient(float x0, float y0, float x1, float y1, int[] colors, float[] positions, TileMode tile) { StartColor = colors[0]; EndColor = colors[colors.Length - 1]; }
        public int StartColor { get; }
        public int EndColor { get; }
    }

    public partial class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY) => Bitmap = bitmap;
        public Bitmap Bitmap { get; }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, UnderlineText = 8, StrikeThruText = 16 }

    public partial class Paint : Java.Lang.Object
    {
        public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }

        public Paint() { }
        public Paint(PaintFlags flags) => Flags = flags;

        public PaintFlags Flags { get; set; }
        public Color Color { get; set; } = Color.Black;
        public bool AntiAlias { get; set; }
        public bool FilterBitmap { get; set; }
        public bool Dither { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; } = 12;
        public Typeface Typeface { get; private set; }
        public Shader Shader { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public Style PaintStyle { get; private set; }
        public bool UnderlineText { get; set; }
        public int Alpha { get => Color.A; set => Color = new Color(Color.R, Color.G, Color.B, value); }

        public void SetStyle(Style style) => PaintStyle = style;
        public Shader SetShader(Shader shader) => Shader = shader;
        public ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
        public float MeasureText(string text) => (text?.Length ?? 0) * TextSize * 0.5f;
        public void GetTextBounds(string text, int start, int end, Rect bounds) => bounds.Set(0, 0, (int)MeasureText(text.Substring(start, end - start)), (int)TextSize);
    }

    public partial class Typeface : Java.Lang.Object
    {
        private Typeface(string family, TypefaceStyle style) { Family = family; Style = style; }
        public string Family { get; }
        public TypefaceStyle Style { get; }
        public bool IsBold => (Style & TypefaceStyle.Bold) != 0;
        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface DefaultBold { get; } = new Typeface("sans-serif", TypefaceStyle.Bold);
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Family, style);
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(System.IO.Path.GetFileNameWithoutExtension(path), TypefaceStyle.Normal);
        public static Typeface CreateFromFile(string path) => new Typeface(System.IO.Path.GetFileNameWithoutExtension(path), TypefaceStyle.Normal);
    }

    public partial class Matrix : Java.Lang.Object
    {
        public float ScaleX { get; private set; } = 1;
        public float ScaleY { get; private set; } = 1;
        public bool PostScale(float sx, float sy) { ScaleX *= sx; ScaleY *= sy; return true; }
        public bool PreScale(float sx, float sy) => PostScale(sx, sy);
        public bool PostRotate(float degrees) => true;
        public bool PostTranslate(float dx, float dy) => true;
    }

    /// <summary>An ARGB pixel buffer.</summary>
    public sealed partial class Bitmap : Java.Lang.Object
    {
        public sealed partial class Config : Java.Lang.Object
        {
            private readonly string name;
            private Config(string name) => this.name = name;
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public static Config Rgb565 { get; } = new Config("RGB_565");
            public static Config Alpha8 { get; } = new Config("ALPHA_8");
            public override string ToString() => name;
        }

        public sealed partial class CompressFormat : Java.Lang.Object
        {
            private readonly string name;
            private CompressFormat(string name) => this.name = name;
            public static CompressFormat Png { get; } = new CompressFormat("PNG");
            public static CompressFormat Jpeg { get; } = new CompressFormat("JPEG");
            public static CompressFormat Webp { get; } = new CompressFormat("WEBP");
            public override string ToString() => name;
        }

        internal readonly int[] Pixels;

        private Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            this.config = config;
            Pixels = new int[Math.Max(0, width) * Math.Max(0, height)];
        }

        public int Width { get; }
        public int Height { get; }
        private readonly Config config;
        public Config GetConfig() => config;
        public bool IsRecycled { get; private set; }
        public int ByteCount => Pixels.Length * 4;
        public int AllocationByteCount => ByteCount;
        public int Density { get; set; }
        public bool HasAlpha { get; set; } = true;

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            var bitmap = new Bitmap(width, height, source.GetConfig());
            for (int row = 0; row < height; row++)
            {
                Array.Copy(source.Pixels, (y + row) * source.Width + x, bitmap.Pixels, row * width, width);
            }
            return bitmap;
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var cropped = CreateBitmap(source, x, y, width, height);
            return m == null ? cropped : CreateScaledBitmap(cropped, (int)(width * m.ScaleX), (int)(height * m.ScaleY), filter);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var bitmap = new Bitmap(dstWidth, dstHeight, src.GetConfig());
            for (int y = 0; y < dstHeight; y++)
            {
                for (int x = 0; x < dstWidth; x++)
                {
                    bitmap.Pixels[y * dstWidth + x] = src.Pixels[(y * src.Height / dstHeight) * src.Width + x * src.Width / dstWidth];
                }
            }
            return bitmap;
        }

        public int GetPixel(int x, int y) => Pixels[y * Width + x];
        public void SetPixel(int x, int y, int color) => Pixels[y * Width + x] = color;
        public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
            {
                Array.Copy(Pixels, (y + row) * Width + x, pixels, offset + row * stride, width);
            }
        }
        public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (int row = 0; row < height; row++)
            {
                Array.Copy(pixels, offset + row * stride, Pixels, (y + row) * Width + x, width);
            }
        }
        public void EraseColor(int color) => Array.Fill(Pixels, color);
        public Bitmap Copy(Config config, bool isMutable)
        {
            var bitmap = new Bitmap(Width, Height, config);
            Array.Copy(Pixels, bitmap.Pixels, Pixels.Length);
            return bitmap;
        }
        public void Recycle() => IsRecycled = true;

        /// <summary>Writes the pixels as PNG or JPEG (WEBP has no writer here: false).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var rgba = new byte[Pixels.Length * 4];
            for (int i = 0; i < Pixels.Length; i++)
            {
                int p = Pixels[i];
                rgba[i * 4] = (byte)(p >> 16);
                rgba[i * 4 + 1] = (byte)(p >> 8);
                rgba[i * 4 + 2] = (byte)p;
                rgba[i * 4 + 3] = (byte)(p >> 24);
            }
            var writer = new StbImageWriteSharp.ImageWriter();
            if (format == CompressFormat.Png)
            {
                writer.WritePng(rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
                return true;
            }
            if (format == CompressFormat.Jpeg)
            {
                writer.WriteJpg(rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, quality);
                return true;
            }
            return false;
        }

        internal static Bitmap FromRgba(int width, int height, byte[] rgba)
        {
            var bitmap = new Bitmap(width, height, Config.Argb8888);
            for (int i = 0; i < bitmap.Pixels.Length; i++)
            {
                bitmap.Pixels[i] = (rgba[i * 4 + 3] << 24) | (rgba[i * 4] << 16) | (rgba[i * 4 + 1] << 8) | rgba[i * 4 + 2];
            }
            return bitmap;
        }

        public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream) => Task.FromResult(Compress(format, quality, stream));
    }

    /// <summary>
    /// Decodes PNG, JPEG, BMP and GIF (first frame); null for data it cannot read, as Android
    /// answers.
    /// </summary>
    public partial class BitmapFactory : Java.Lang.Object
    {
        public partial class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
            public bool InMutable { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            try
            {
                var bytes = offset == 0 && length == data.Length ? data : data.AsSpan(offset, length).ToArray();
                if (opts?.InJustDecodeBounds == true)
                {
                    using var stream = new MemoryStream(bytes);
                    var info = StbImageSharp.ImageInfo.FromStream(stream);
                    if (info.HasValue)
                    {
                        opts.OutWidth = info.Value.Width;
                        opts.OutHeight = info.Value.Height;
                    }
                    return null;
                }
                var image = StbImageSharp.ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                var bitmap = Bitmap.FromRgba(image.Width, image.Height, image.Data);
                int sample = Math.Max(1, opts?.InSampleSize ?? 1);
                if (opts != null)
                {
                    opts.OutWidth = image.Width / sample;
                    opts.OutHeight = image.Height / sample;
                }
                return sample == 1 ? bitmap : Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, image.Width / sample), Math.Max(1, image.Height / sample), false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length) => Task.Run(() => DecodeByteArray(data, offset, length));
        public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length, Options opts) => Task.Run(() => DecodeByteArray(data, offset, length, opts));

        public static Bitmap DecodeStream(Stream stream) => DecodeStream(stream, null, null);

        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            using var memory = new MemoryStream();
            stream.CopyTo(memory);
            var bytes = memory.ToArray();
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName))
            {
                return null;
            }
            var bytes = File.ReadAllBytes(pathName);
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => null;
    }

    /// <summary>
    /// Draws into a bitmap's pixels: colours, rectangles and bitmaps (nearest-neighbour); text and
    /// paths are not rasterised.
    /// </summary>
    public partial class Canvas : Java.Lang.Object
    {
        private readonly Bitmap bitmap;

        public Canvas() { }
        public Canvas(Bitmap bitmap) => this.bitmap = bitmap;

        public int Width => bitmap?.Width ?? 0;
        public int Height => bitmap?.Height ?? 0;

        public void DrawColor(Color color) => bitmap?.EraseColor(color.ToArgb());
        public void DrawColor(Color color, PorterDuff.Mode mode) => DrawColor(color);
        public void DrawRect(Rect r, Paint paint) => fill(r.Left, r.Top, r.Right, r.Bottom, paint.Color.ToArgb());
        public void DrawRect(RectF r, Paint paint) => fill((int)r.Left, (int)r.Top, (int)r.Right, (int)r.Bottom, paint.Color.ToArgb());
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) => fill((int)left, (int)top, (int)right, (int)bottom, paint.Color.ToArgb());
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) => DrawRect(rect, paint);
        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            if (bitmap == null) return;
            for (int y = (int)(cy - radius); y <= (int)(cy + radius); y++)
                for (int x = (int)(cx - radius); x <= (int)(cx + radius); x++)
                    if ((x - cx) * (x - cx) + (y - cy) * (y - cy) <= radius * radius && x >= 0 && y >= 0 && x < Width && y < Height)
                        bitmap.Pixels[y * Width + x] = paint.Color.ToArgb();
        }
        public void DrawPath(Path path, Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawBitmap(Bitmap source, float left, float top, Paint paint) => DrawBitmap(source, null, new Rect((int)left, (int)top, (int)(left + source.Width * (Matrix?.ScaleX ?? 1)), (int)(top + source.Height * (Matrix?.ScaleY ?? 1))), paint);
        public void DrawBitmap(Bitmap source, Rect src, Rect dst, Paint paint) => DrawBitmap(source, src, new RectF(dst), paint);
        public void DrawBitmap(Bitmap source, Rect src, RectF dst, Paint paint)
        {
            if (bitmap == null || source == null) return;
            src ??= new Rect(0, 0, source.Width, source.Height);
            int w = (int)dst.Width(), h = (int)dst.Height();
            for (int y = 0; y < h; y++)
            {
                int ty = (int)dst.Top + y;
                if (ty < 0 || ty >= Height) continue;
                for (int x = 0; x < w; x++)
                {
                    int tx = (int)dst.Left + x;
                    if (tx < 0 || tx >= Width) continue;
                    int sx = src.Left + x * src.Width() / Math.Max(1, w), sy = src.Top + y * src.Height() / Math.Max(1, h);
                    bitmap.Pixels[ty * Width + tx] = source.Pixels[sy * source.Width + sx];
                }
            }
        }
        public void DrawBitmap(Bitmap source, Matrix matrix, Paint paint) => DrawBitmap(source, null, new Rect(0, 0, (int)(source.Width * (matrix?.ScaleX ?? 1)), (int)(source.Height * (matrix?.ScaleY ?? 1))), paint);
        public bool ClipPath(Path path) => true;
        public bool ClipRect(Rect rect) => true;
        public int Save() => 1;
        public void Restore() { }
        public void Translate(float dx, float dy) { }
        public void Scale(float sx, float sy) { }

        private void fill(int left, int top, int right, int bottom, int color)
        {
            if (bitmap == null) return;
            for (int y = Math.Max(0, top); y < Math.Min(Height, bottom); y++)
                for (int x = Math.Max(0, left); x < Math.Min(Width, right); x++)
                    bitmap.Pixels[y * Width + x] = color;
        }
    }
}
