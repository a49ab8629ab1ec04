/*
 * Declares a platform hook that rounds an FFImageLoading bitmap's corners using a radius, border
 * color, border width and corner style.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public interface ICustomCornersTransformation
    {
        FFImageLoading.Work.IBitmap GetRoundedImage(FFImageLoading.Work.IBitmap source, float radius, Color borderColor, float borderWidth, CornersTransformationStyle style);
    }
}
