// Stand-in for FFImageLoading.Forms.ICacheKeyFactory: gives a CachedImage's source its own cache key.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public interface ICacheKeyFactory
    {
        /// <summary>
        /// Null keeps the default key (the source's URL or path).
        /// </summary>
        string GetKey(ImageSource imageSource, object bindingContext);
    }
}
