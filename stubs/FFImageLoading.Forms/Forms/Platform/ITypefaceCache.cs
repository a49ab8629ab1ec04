// Stand-in for FFImageLoading.Forms.Platform.ITypefaceCache: a cache of the typefaces text is drawn with.
namespace FFImageLoading.Forms.Platform
{
    public interface ITypefaceCache
    {
    }
}
