/*
 * Declares a platform hook that blurs an FFImageLoading bitmap by a given radius.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public interface ICustomBlurredTransformation
    {
        FFImageLoading.Work.IBitmap GetBlurredImage(FFImageLoading.Work.IBitmap source, float radius);
    }
}
