using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZendaNex.Model;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Sizes list thumbnails to a fixed height, taking the width from the aspect ratio of one
    /// sample image downloaded per listing.
    /// </summary>
    public class ContentImageService : IContentImageService
    {
        private readonly IImageTools imageToolsService;
        private readonly IImageClient imageClient;
        private readonly IContentImageClient contentImageClient;

        public ContentImageService(IImageTools imageToolsService, IImageClient imageClient,
            IContentImageClient contentImageClient)
        {
            this.imageToolsService = imageToolsService;
            this.imageClient = imageClient;
            this.contentImageClient = contentImageClient;
        }

        /// <summary>
        /// Thumbnail height in device units; width is this times the ratio, e.g. a 16:9 image on a
        /// phone gives 54 * 1.78 ≈ 96.
        /// </summary>
        static int fixedThumbnailHeight => Device.Idiom == TargetIdiom.Phone ? ImageDefaults.HeightPhone : ImageDefaults.HeightOther;

        public async Task SetRatioAndThumbnailWidthAsync(IEnumerable<IContentItem> children, IContentItem parent)
        {
            // Root listings are never sized; empty or null children leave every item untouched.
            if (children == null || !children.Any() || parent.IsRoot)
                return;

            // Find the first video item, if any, similar to the Roku getTvMetadata() function.

            var firstItem = children.FirstOrDefault(x => !x.IsFolder);
            // Falls back to the first child when the listing holds only folders.
            if (firstItem == null)
                firstItem = children.FirstOrDefault();

            // We'll first call getSmallImage for a "auto" size, and then "using default

            var img = await downloadContentItemSmallImageAsync(parent.CDSUrl, firstItem, SizingMode.Auto).ConfigureAwait(true);
            // If the sample child has no usable image, the parent's own image at the fixed 192x108
            // size stands in.
            if (img == null || img.Length == 0)
                img = await downloadContentItemSmallImageAsync(parent.CDSUrl, parent, SizingMode.Default).ConfigureAwait(true);

            // Defaults to square when no image can be read.
            var ratio = 1.0;
            if (img != null && img.Length > 0)
            {
                var imgSize = await imageToolsService.GetImageSizeAsync(img).ConfigureAwait(true);
                // The ratio is floored at 1.0, so portrait images still get square thumbnails
                // rather than narrow ones.
                ratio = System.Math.Max(ratio, imgSize.Ratio);

                // The cast assumes every child is a ContentItemEx; any other type throws here.
                foreach (var c in children)
                {
                    (c as ContentItemEx).ImageRatio = ratio;
                }
            }

            // Width is set even when no image was found, giving the square default.
            var thumbWidth = fixedThumbnailHeight * ratio;
            foreach (var c in children)
            {
                (c as ContentItemEx).ThumbnailWidth = thumbWidth;
            }
        }

        public async Task SetRatioAndThumbnailWidthAsNeededAsync(IEnumerable<IContentItem> children, IContentItem parent)
        {
            try
            {
                // Cast is lazy, so a non-ContentItemEx child throws during Any below and is
                // swallowed by the catch.
                var itemsEx = children?.Cast<ContentItemEx>();
                if (itemsEx != null)
                {
                    // Sizing runs only when no child has a width yet, so a listing is measured at
                    // most once.
                    var needsWidth = !itemsEx.Any(c => c.ThumbnailWidth != 0);
                    if (needsWidth)
                        await SetRatioAndThumbnailWidthAsync(children, parent).ConfigureAwait(true);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Single-item variant: sets only the ratio, not the width, and leaves the ratio unchanged
        /// when no image comes back.
        /// </summary>
        public async Task SetRatioAndThumbnailWidthAsync(ContentItemEx item, string cdsUrl)
        {
            var img = await downloadContentItemSmallImageAsync(cdsUrl, item, SizingMode.Auto).ConfigureAwait(true);
            if (img != null && img.Length > 0)
            {
                var imgSize = await imageToolsService.GetImageSizeAsync(img).ConfigureAwait(true);
                item.ImageRatio = imgSize.Ratio;
            }
        }

        /// <summary>
        /// Returns null for a null item. Prefers the item's SmallImageID and falls back to the
        /// content image by item ID; non-auto modes ask for 192x108.
        /// </summary>
        private async Task<byte[]> downloadContentItemSmallImageAsync(string cdsUrl, IContentItem item, SizingMode sizingMode)
        {
            if (item == null)
                return null;

            if (!string.IsNullOrEmpty(item.SmallImageID))
            {
                if (sizingMode == SizingMode.Auto)
                    return await imageClient.GetSmallImageAsync(cdsUrl, item.SmallImageID, SizingMode.Auto).ConfigureAwait(true);

                return await imageClient.GetSmallImageAsync(cdsUrl, item.SmallImageID, 192, 108).ConfigureAwait(true);
            }

            if (sizingMode == SizingMode.Auto)
                return await contentImageClient.GetSmallImageAsync(cdsUrl, item.ID, SizingMode.Auto).ConfigureAwait(true);

            return await contentImageClient.GetSmallImageAsync(cdsUrl, item.ID, 192, 108).ConfigureAwait(true);
        }
    }
}
