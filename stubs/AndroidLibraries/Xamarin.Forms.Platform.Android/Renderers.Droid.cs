// Stand-in for the Xamarin.Forms.Platform.Android renderer member the head's switch renderer sets:
// whether the base renderer gives the element's children their renderers (Renderers.cs).
namespace Xamarin.Forms.Platform.Android
{
    public abstract partial class VisualElementRenderer<TElement>
    {
        protected bool AutoPackage { get; set; } = true;
    }
}
