// Stand-in for FFImageLoading.Work.ImageSource: where an image is loaded from.
namespace FFImageLoading.Work
{
    public enum ImageSource
    {
        Url,
        Filepath,
        Stream
    }
}
