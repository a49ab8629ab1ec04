/*
 * Renews a content item's ID when its cached thumbnail image fails to load because of an expired
 * session. The behavior copies the image's BindingContext onto itself so that ContentItem and
 * Expired can be bound. On a load error, it marshals to the main thread and checks whether Expired
 * is set or the inner exception message is "ResetContent". It then reads the failed URI and, under
 * a static semaphore shared by every instance, calls the channel manager's renewal only when that
 * URI is the item's small or large thumbnail. Failures are logged, and the semaphore is released
 * on every path.
 */
using System;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    public class FFImageLoadingSessionExpiredBehavior : Behavior<CachedImage>
    {
        /// <summary>
        /// Resolved from Host.Services in the constructor; GetRequiredService throws if the service
        /// is not registered.
        /// </summary>
        private readonly IChannelManagerService channelManagerService;
        /// <summary>
        /// Static, with a count of 1, so only one renewal check runs at a time across all images.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim ThumbnailRequestsSemaphoreSlim = new System.Threading.SemaphoreSlim(1, 1);

        public FFImageLoadingSessionExpiredBehavior()
        {
            channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();
        }

        public static readonly BindableProperty ContentItemProperty =
                   BindableProperty.Create(nameof(ContentItem), typeof(IContentItem), typeof(FFImageLoadingSessionExpiredBehavior), default, BindingMode.TwoWay);
        public static readonly BindableProperty ExpiredProperty =
                   BindableProperty.Create(nameof(Expired), typeof(bool), typeof(FFImageLoadingSessionExpiredBehavior), default(bool), BindingMode.TwoWay);

        public IContentItem ContentItem
        {
            get { return (IContentItem)GetValue(ContentItemProperty); }
            set { SetValue(ContentItemProperty, value); }
        }
        public bool Expired
        {
            get { return (bool)GetValue(ExpiredProperty); }
            set { SetValue(ExpiredProperty, value); }
        }

        protected override void OnAttachedTo(CachedImage bindable)
        {
            bindable.BindingContextChanged += Bindable_BindingContextChanged;
            bindable.Error += CachedImage_Error;
            base.OnAttachedTo(bindable);
        }

        /// <summary>
        /// Behaviors do not receive their host's BindingContext by themselves; copying it here lets
        /// bindings on ContentItem and Expired resolve against the image's item.
        /// </summary>
        void Bindable_BindingContextChanged(object sender, EventArgs e)
        {
            if(sender is CachedImage)
                BindingContext = (sender as CachedImage).BindingContext;
        }

        protected override void OnDetachingFrom(CachedImage bindable)
        {           
            bindable.BindingContextChanged -= Bindable_BindingContextChanged;
            bindable.Error -= CachedImage_Error;
            base.OnDetachingFrom(bindable);
        }
        private void CachedImage_Error(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var cachedImage = sender as CachedImage;
                // All other load errors are ignored.
                if (Expired || (e != null && e.Exception != null && e.Exception.InnerException != null && e.Exception.InnerException.Message == "ResetContent"))
                {
                    // The URI the failed source was loading, compared below against the item's
                    // thumbnail URLs.
                    var originalImageUri = cachedImage.Source.GetValue(UriImageSource.UriProperty).ToString();

                    RequestNewItemThumbnailAsync(originalImageUri)?.LogExceptions();
                }
            });
        }
        async Task RequestNewItemThumbnailAsync(string originalImageUri)
        {
            // With no bound item there is nothing to renew, and the semaphore is not taken.
            if (ContentItem == null)
                return;
            try
            {
                await ThumbnailRequestsSemaphoreSlim.WaitAsync().ConfigureAwait(true);
                // The comparison runs after the semaphore is acquired; a URI that is neither the
                // small nor the large thumbnail returns without renewing.
                if (originalImageUri != ContentItem.SmallThumbnailUrl && originalImageUri != ContentItem.LargeThumbnailUrl)
                {
                    return;
                }
                // Exceptions from the renewal are caught and logged below rather than propagated
                // to the error handler.
                if (!await channelManagerService.RenewItemIDAsync(ContentItem).ConfigureAwait(true)) return;

            }
            catch (Exception e)
            {
                Logger.Log($"ERROR: {nameof(FFImageLoadingSessionExpiredBehavior)}.RequestNewItemThumbnail: {e}");
            }
            finally
            {
                // Runs on early returns and on exceptions alike, so the shared semaphore is never
                // left held by this method.
                ThumbnailRequestsSemaphoreSlim.Release();
            }
        }
    }
}
