// Stand-in for the Xamarin.Forms.Platform.Android renderer member the head's switch renderer sets: whether the renderer packs the element's children itself.
namespace Xamarin.Forms.Platform.Android
{
    public abstract partial class VisualElementRenderer<TElement>
    {
        protected bool AutoPackage { get; set; } = true;
    }
}
