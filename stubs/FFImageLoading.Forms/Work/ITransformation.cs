// Stand-in for FFImageLoading.Work.ITransformation: a change made to a decoded image before it is shown.
namespace FFImageLoading.Work
{
    public interface ITransformation
    {
        /// <summary>
        /// Names the transformation with its settings; it is part of the memory cache key.
        /// </summary>
        string Key { get; }

        IBitmap Transform(IBitmap sourceBitmap, string path, ImageSource source, bool isPlaceholder, string key);
    }
}
