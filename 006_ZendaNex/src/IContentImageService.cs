/*
 * Declares async steps that set an aspect ratio and a thumbnail width, either for a parent's
 * children or for one item together with a service URL.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public interface IContentImageService
    {
        Task SetRatioAndThumbnailWidthAsync(IEnumerable<IContentItem> children, IContentItem parent);
        Task SetRatioAndThumbnailWidthAsNeededAsync(IEnumerable<IContentItem> children, IContentItem parent);
        Task SetRatioAndThumbnailWidthAsync(ContentItemEx item, string cdsUrl);
    }
}
