using FFImageLoading.Work;

namespace ZendaNex
{
    /// <summary>
    /// Blurs an image with the given radius; null when the image cannot be blurred.
    /// </summary>
    public interface ICustomBlurredTransformationHelper
    {
        IBitmap GetBlurredImage(IBitmap source, float radius);
    }
}
