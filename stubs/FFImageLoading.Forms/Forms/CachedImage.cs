// Stand-in for FFImageLoading.Forms.CachedImage: an image view that loads its source through ImageService.
using System;
using System.Collections.Generic;
using System.Threading;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Each new Source is loaded at once (a load still running for the one before is cancelled):
    /// through the memory and disk caches, decoded, with Transformations applied. A failed load
    /// raises Error. Showing the result is the platform's part; the view holds the loaded image.
    /// </summary>
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null, propertyChanged: (b, o, n) => ((CachedImage)b).Reload());

        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(CachedImage), Aspect.AspectFit);

        public static readonly BindableProperty RetryCountProperty =
            BindableProperty.Create(nameof(RetryCount), typeof(int), typeof(CachedImage), 3);

        public static readonly BindableProperty CacheTypeProperty =
            BindableProperty.Create(nameof(CacheType), typeof(CacheType?), typeof(CachedImage));

        public static readonly BindableProperty BitmapOptimizationsProperty =
            BindableProperty.Create(nameof(BitmapOptimizations), typeof(bool?), typeof(CachedImage));

        public static readonly BindableProperty FadeAnimationEnabledProperty =
            BindableProperty.Create(nameof(FadeAnimationEnabled), typeof(bool?), typeof(CachedImage));

        public static readonly BindableProperty TransformPlaceholdersProperty =
            BindableProperty.Create(nameof(TransformPlaceholders), typeof(bool?), typeof(CachedImage));

        private CancellationTokenSource loading;

        public event EventHandler<CachedImageEvents.ErrorEventArgs> Error;

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        /// <summary>
        /// How many more times a failed download is tried.
        /// </summary>
        public int RetryCount
        {
            get => (int)GetValue(RetryCountProperty);
            set => SetValue(RetryCountProperty, value);
        }

        /// <summary>
        /// Null allows every cache.
        /// </summary>
        public CacheType? CacheType
        {
            get => (CacheType?)GetValue(CacheTypeProperty);
            set => SetValue(CacheTypeProperty, value);
        }

        // Drawing settings (null: as configured); drawing is the platform's part.
        public bool? BitmapOptimizations
        {
            get => (bool?)GetValue(BitmapOptimizationsProperty);
            set => SetValue(BitmapOptimizationsProperty, value);
        }

        public bool? FadeAnimationEnabled
        {
            get => (bool?)GetValue(FadeAnimationEnabledProperty);
            set => SetValue(FadeAnimationEnabledProperty, value);
        }

        public bool? TransformPlaceholders
        {
            get => (bool?)GetValue(TransformPlaceholdersProperty);
            set => SetValue(TransformPlaceholdersProperty, value);
        }

        public ICacheKeyFactory CacheKeyFactory { get; set; }

        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();

        /// <summary>
        /// The image last loaded for Source (null while loading or after a failure).
        /// </summary>
        internal IBitmap Bitmap { get; private set; }

        private async void Reload()
        {
            loading?.Cancel();
            loading = null;
            Bitmap = null;

            var source = Source;
            if (source == null || source.IsEmpty)
                return;

            var cancellation = loading = new CancellationTokenSource();
            var service = ImageService.Instance;
            try
            {
                TaskParameter parameters;
                switch (source)
                {
                    case UriImageSource uri:
                        parameters = service.LoadUrl(uri.Uri?.AbsoluteUri);
                        break;
                    case FileImageSource file:
                        parameters = service.LoadFile(file.File);
                        break;
                    case StreamImageSource stream:
                        parameters = service.LoadStream(stream.Stream);
                        break;
                    default:
                        return;
                }

                parameters.CustomCacheKey = CacheKeyFactory?.GetKey(source, BindingContext);
                parameters.LoadingPlaceholderPath = PathOf(LoadingPlaceholder);
                parameters.ErrorPlaceholderPath = PathOf(ErrorPlaceholder);
                parameters.RetryCount = RetryCount;
                parameters.CacheType = CacheType;
                parameters.Transformations.AddRange(Transformations);

                var bitmap = await service.LoadAsync(parameters, cancellation.Token).ConfigureAwait(true);
                if (!cancellation.IsCancellationRequested)
                    Bitmap = bitmap;
            }
            catch (OperationCanceledException) when (cancellation.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                if (!cancellation.IsCancellationRequested)
                    Error?.Invoke(this, new CachedImageEvents.ErrorEventArgs(ex));
            }
        }

        private static string PathOf(ImageSource source)
        {
            switch (source)
            {
                case UriImageSource uri:
                    return uri.Uri?.AbsoluteUri;
                case FileImageSource file:
                    return file.File;
                default:
                    return null;
            }
        }
    }
}
