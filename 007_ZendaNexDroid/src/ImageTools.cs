/*
 * Provides Android image helpers for several jobs: reading an image's pixel size, reading or
 * prefetching entries in the FFImageLoading disk cache, turning Xamarin.Forms image sources into
 * Android bitmaps, and building a pillarbox PNG. The pillarbox path decodes bytes into a Bitmap.
 * It can optionally rescale that bitmap through ResamplingService, using four ushort channel
 * planes, and falls back to Canvas scaling. It then centres the image on a canvas filled with the
 * image's average colour and re-encodes the result as PNG. Failures are logged or swallowed and
 * become null, the input bytes or a default value rather than exceptions.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using FFImageLoading;
using FFImageLoading.Config;
using Java.Nio;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using Rect = Android.Graphics.Rect;

namespace ZendaNex.Droid
{
    public class ImageTools : IImageTools
    {
        /// <summary>
        /// Decodes the whole image only to read its dimensions. Null, empty or undecodable input,
        /// and any decode exception, all give a default-constructed ImageSize.
        /// </summary>
        public Task<ImageSize> GetImageSizeAsync(Byte[] data)
        {
            if (data != null && data.Length > 0)
            {
                try
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                    if (bitmap != null)
                    {
                        return Task.FromResult(new ImageSize() { Width = bitmap.Width, Height = bitmap.Height });
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: ImageTools.GetImageSizeAsync: " + ex);
                }
            }

            ImageSize size = new ImageSize();
            return Task.FromResult(size);
        }

        public async Task<Byte[]> GetImageFromCacheAsync(String key)
        {
            try
            {
                Configuration config = ImageService.Instance.Config;
                // Looks the key up in the disk cache under its MD5 hash. Returns the cached bytes,
                // or null when there is no entry or reading throws.
                using (var stream = await config.DiskCache.TryGetStreamAsync(config.MD5Helper.MD5(key)).
                    ConfigureAwait(false))
                {
                    if (stream != null)
                    {
                        using (var memStream = new MemoryStream())
                        {
                            stream.CopyTo(memStream);
                            return memStream.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: ImageTools.GetImageFromCacheAsync: " + ex);
            }

            return null;
        }

        public async Task PreloadUrlAsync(String url)
        {
            try
            {
                Configuration config = ImageService.Instance.Config;
                // Uses the same MD5-of-key lookup as GetImageFromCacheAsync and downloads only
                // when nothing is stored yet; the existence check is waited on synchronously.
                // Errors are logged, not thrown.
                if (!config.DiskCache.ExistsAsync(config.MD5Helper.MD5(url)).Result)
                {
                    await ImageService.Instance.LoadUrl(url).DownloadOnlyAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("ERROR: ImageTools.PreloadUrlAsync: " + ex);
            }
        }

        /// <summary>
        /// Returns the pillarboxed image as PNG bytes. Returns null when decoding, building or
        /// compressing fails. Returns the original data when it is null or empty, or when anything
        /// throws.
        /// </summary>
        public async Task<Byte[]> MakeExtendPillarboxAsync(Byte[] data, int width, bool processImage)
        {
            try
            {
                if (data != null && data.Length > 0)
                {
                    Bitmap bitmap = await BitmapFactory.DecodeByteArrayAsync(data, 0, data.Length).
                        ConfigureAwait(false);
                    if (bitmap != null)
                    {
                        // makeExtendPillarbox takes over the decoded bitmap and disposes it; the
                        // returned bitmap is disposed here after compression.
                        using (Bitmap res = makeExtendPillarbox(bitmap, width, processImage))
                        {
                            if (res != null)
                            {
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    // PNG is lossless, so the quality argument 0 does not lower
                                    // the output quality.
                                    if (await res.CompressAsync(Bitmap.CompressFormat.Png, 0, stream).
                                        ConfigureAwait(false))
                                    {
                                        return stream.ToArray();
                                    }
                                }
                            }
                        }
                    }

                    // Reached on any decode, build or compress failure with non-empty input, so
                    // callers get null here rather than their input.
                    return null;
                }
            }
            catch
            {
            }

            return data;
        }

        /// <summary>
        /// Follows the same pipeline as MakeExtendPillarboxAsync, but every failure, including a
        /// null decode or a failed compression, returns the input bytes unchanged.
        /// </summary>
        public Byte[] MakeExtendPillarbox(Byte[] data, int width, bool processImage)
        {
            try
            {
                if (data == null || data.Length == 0)
                {
                    return data;
                }

                Bitmap bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                if (bitmap != null)
                {
                    using (Bitmap res = makeExtendPillarbox(bitmap, width, processImage))
                    {
                        if (res != null)
                        {
                            using (MemoryStream stream = new MemoryStream())
                            {
                                if (res.Compress(Bitmap.CompressFormat.Png, 0, stream))
                                {
                                    return stream.ToArray();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return data;
        }

        /// <summary>
        /// Picks the Xamarin.Forms Android handler that matches the runtime type of the source and
        /// lets it load the bitmap. Any other source type, or null, gives a completed task holding
        /// a null bitmap.
        /// </summary>
        public static Task<Bitmap> GetPlatformBitmapAsync(ImageSource source, Android.Content.Context context)
        {
            IImageSourceHandler handler = null;

            if (source is UriImageSource)
            {
                handler = new ImageLoaderSourceHandler();
            }
            else if (source is FileImageSource)
            {
                handler = new FileImageSourceHandler();
            }
            else if (source is StreamImageSource)
            {
                handler = new StreamImagesourceHandler();
            }

            if (handler != null)
            {
                return handler.LoadImageAsync(source, context);
            }

            return Task.FromResult((Bitmap)null);
        }
        
        /// <summary>
        /// Averages red, green and blue over every pixel and ignores alpha; the sums are long so
        /// that large images don't overflow an int. For a zero-sized bitmap n stays 0 and the
        /// integer division throws, which gives black like any other failure. Example: pixels
        /// (255,0,0) and (0,0,255) average to (127,0,127).
        /// </summary>
        private Color getAverageColor(Bitmap bitmap)
        {
            try
            {
                long R = 0, G = 0, B = 0;
                int height = bitmap.Height;
                int width = bitmap.Width;
                int n = 0;
                int[] pixels = new int[width * height];
                bitmap.GetPixels(pixels, 0, width, 0, 0, width, height);
                for (int i = 0; i < pixels.Length; i++)
                {
                    int color = pixels[i];
                    R += Color.GetRedComponent(color);
                    G += Color.GetGreenComponent(color);
                    B += Color.GetBlueComponent(color);
                    n++;
                }

                return Color.Rgb((int)(R / n), (int)(G / n), (int)(B / n));
            }
            catch
            {
            }

            return Color.Black;
        }

        /// <summary>
        /// Fallback scaler that draws the source through a scale matrix onto a new ARGB_8888 bitmap
        /// so it fills exactly newWidth x newHeight. Filtering and anti-aliasing smooth the result.
        /// The source bitmap is not disposed here.
        /// </summary>
        private Bitmap resizeBitmapNatively(Bitmap bitmap, int newWidth, int newHeight)
        {
            Bitmap res = Bitmap.CreateBitmap(newWidth, newHeight, Bitmap.Config.Argb8888);
            float scaleX = (float)newWidth / bitmap.Width;
            float scaleY = (float)newHeight / bitmap.Height;
            using (Canvas canvas = new Canvas(res))
            {
                Matrix matrix = new Matrix();
                matrix.SetScale(scaleX, scaleY);

                canvas.Matrix = matrix;
                using (Paint paint = new Paint())
                {
                    paint.FilterBitmap = true;
                    paint.AntiAlias = true;
                    canvas.DrawBitmap(bitmap, 0.0f, 0.0f, paint);
                }
            }

            return res;
        }

        /// <summary>
        /// Builds a canvas of the requested width, normally width*9/16 high, and draws the image
        /// centred at full canvas height with side bars in its average colour. The input bitmap is
        /// consumed: it is disposed after a successful resample or by the using block below.
        /// Returns null on null input or any exception.
        /// </summary>
        private Bitmap makeExtendPillarbox(Bitmap bitmap, int width, bool processImage)
        {
            if (bitmap != null)
            {
                try
                {
                    Bitmap workBmp = null;
                    // Starts as null, so the average colour below is always computed from the
                    // working bitmap.
                    Color? backgroundColor = null;
                    
                    double targetRatio = (double)16 / 9;
                    double ratio = (double)bitmap.Width / bitmap.Height;
                    // Height starts at the 16:9 height for the width. The image width is then
                    // fitted to that height and capped at width. Images wider than 16:9 therefore
                    // shrink the canvas height instead of getting bars. Example for width 1280: a
                    // 500x1000 image gives height 720 and imageWidth 360, while a 1000x500 image
                    // gives imageWidth 1280 and height 640.
                    int height = (int)Math.Ceiling(width / targetRatio);
                    int imageWidth = Math.Min((int)Math.Ceiling(height * ratio), width);
                    // The second pass recomputes the height from the capped width and then refits
                    // the width, so both match the image ratio after the Ceiling rounding.
                    height = (int)Math.Ceiling(imageWidth / ratio);
                    imageWidth = Math.Min((int)Math.Ceiling(height * ratio), width);
                    
                    if (processImage)
                    {
                        // Resamples to exactly the size that will be drawn, so DrawBitmap below
                        // doesn't need to scale it further.
                        Bitmap newBmp = resizeBilinear(bitmap, imageWidth, height);
                        if (newBmp == null)
                        {
                            // fallback to the native scaling
                            Logger.Log("WARNING: ImageTools.makeExtendPillarbox: Try to create a native-resized image");
                            newBmp = resizeBitmapNatively(bitmap, imageWidth, height);
                        }

                        if (newBmp != null)
                        {
                            workBmp = newBmp;

                            // release the original bitmap immediately
                            bitmap.Dispose();
                        }
                        else
                        {
                            workBmp = bitmap;
                        }
                    }
                    else
                    {
                        workBmp = bitmap;
                    }

                    // Disposes the working bitmap after drawing, whether it is the resampled copy
                    // or the caller's original.
                    using (Bitmap work = workBmp)
                    {
                        Bitmap result = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);

                        if (!backgroundColor.HasValue)
                        {
                            backgroundColor = getAverageColor(work);
                        }

                        using (Canvas canvas = new Canvas(result))
                        {
                            canvas.DrawColor(backgroundColor.Value);

                            // x1 is the width of each side bar and the destination rect is
                            // symmetric. With width 1280 and imageWidth 360, x1 is 460 and the
                            // image spans 460..820. When imageWidth equals width, x1 is 0 and no
                            // bars show.
                            int x1 = (width - imageWidth) / 2;
                            using (var rect = new Rect(x1, 0, width - x1, height))
                            {
                                canvas.DrawBitmap(work, null, rect, null);
                            }
                        }

                        return result;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log("ERROR: ImageTools.makeExtendPillarbox: " + ex.Message);
                }
            }

            return null;
        }
        
        /// <summary>
        /// Resamples with the cubic convolution filter of ResamplingService, converting the bitmap
        /// to per-channel planes and back.
        /// </summary>
        private Bitmap resizeBilinear(Bitmap bmp, int newWidth, int newHeight)
        {
            var resamplingService = new ResamplingService();
            resamplingService.Filter = ResamplingFilters.CubicConvolution;

            var array = ConvertBitmapToArray(bmp);
            var resizedArray = resamplingService.Resample(array, newWidth, newHeight);
            return ConvertArrayToBitmap(resizedArray);
        }

        /// <summary>
        /// Splits the pixel bytes into four ushort planes indexed [x, y]. Plane k takes byte k of
        /// each 4-byte pixel in the order CopyPixelsToBuffer writes them, and ConvertArrayToBitmap
        /// writes them back in that same order, so the channel layout carries through without being
        /// interpreted.
        /// </summary>
        private ushort[][,] ConvertBitmapToArray(Bitmap bmp)
        {
            ushort[][,] array = new ushort[4][,];

            for (int i = 0; i < 4; ++i)
            {
                array[i] = new ushort[bmp.Width, bmp.Height];
            }

            var width = bmp.Width;
            var height = bmp.Height;
            var buffer = ByteBuffer.Allocate(bmp.RowBytes * bmp.Height);
            bmp.CopyPixelsToBuffer(buffer);
            // Rewinds after the copy so that Get reads from the first byte.
            buffer.Rewind();
            byte[] pixelBuffer = new byte[buffer.Remaining()];
            buffer.Get(pixelBuffer);
            int y, x;
            int index = 0;

            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    array[3][x, y] = pixelBuffer[index + 3];
                    array[2][x, y] = pixelBuffer[index + 2];
                    array[1][x, y] = pixelBuffer[index + 1];
                    array[0][x, y] = pixelBuffer[index];
                    index += 4;
                }
            }

            return array;
        }

        private Bitmap ConvertArrayToBitmap(ushort[][,] array)
        {
            // The size comes from plane 0, whose first dimension is width and second is height,
            // matching the [x, y] layout.
            int width = array[0].GetLength(0);
            int height = array[0].GetLength(1);
            var buffer = ByteBuffer.Allocate(width * 4 * height);

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    // Each value is clamped to 0..255 so it fits a byte. Casting to sbyte keeps
                    // the same bit pattern for 128..255, as the Java ByteBuffer.Put takes signed
                    // bytes.
                    buffer.Put((sbyte)Math.Min(Math.Max((int)array[0][x, y], 0), 255));
                    buffer.Put((sbyte)Math.Min(Math.Max((int)array[1][x, y], 0), 255));
                    buffer.Put((sbyte)Math.Min(Math.Max((int)array[2][x, y], 0), 255));
                    buffer.Put((sbyte)Math.Min(Math.Max((int)array[3][x, y], 0), 255));
                }
            }

            Bitmap bmp = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            // CopyPixelsFromBuffer reads from the current position, so the buffer must be rewound
            // after the writes above.
            buffer.Rewind();
            bmp.CopyPixelsFromBuffer(buffer);
            return bmp;
        }
    }
}
