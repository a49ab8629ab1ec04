// Stand-in for FFImageLoading.Work.IBitmap: a decoded image, as transformations take and give it.
namespace FFImageLoading.Work
{
    public interface IBitmap
    {
        int Width { get; }

        int Height { get; }
    }
}
