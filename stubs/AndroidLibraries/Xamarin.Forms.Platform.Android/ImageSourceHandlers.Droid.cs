// Stand-in for Xamarin.Forms.Platform.Android's image source handlers: an ImageSource (URI, file,
// stream) loaded into an Android bitmap.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
    public interface IImageSourceHandler : IRegisterable
    {
        Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken));
    }

    public sealed class ImageLoaderSourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var uri = (imagesource as UriImageSource)?.Uri;
            if (uri == null)
            {
                return null;
            }
            using (var stream = await Device.PlatformServices.GetStreamAsync(uri, cancelationToken).ConfigureAwait(false))
            {
                return stream == null ? null : await Task.Run(() => BitmapFactory.DecodeStream(stream), cancelationToken).ConfigureAwait(false);
            }
        }
    }

    public sealed class FileImageSourceHandler : IImageSourceHandler
    {
        // A file path is decoded; a name with no such file (a drawable of the app) has no pixels here.
        public Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var file = (imagesource as FileImageSource)?.File;
            return Task.Run(() => string.IsNullOrEmpty(file) || !File.Exists(file) ? null : BitmapFactory.DecodeFile(file), cancelationToken);
        }
    }

    public sealed class StreamImagesourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var streamSource = imagesource as StreamImageSource;
            if (streamSource?.Stream == null)
            {
                return null;
            }
            using (var stream = await streamSource.Stream(cancelationToken).ConfigureAwait(false))
            {
                return stream == null ? null : BitmapFactory.DecodeStream(stream);
            }
        }
    }
}
