// Stand-in for FFImageLoading.Forms.Platform.CachedImageRenderer: the platform's part of CachedImage.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        /// <summary>
        /// Registers the renderer that draws CachedImage. Nothing is drawn here: a CachedImage loads
        /// its image itself, so there is nothing to register.
        /// </summary>
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
