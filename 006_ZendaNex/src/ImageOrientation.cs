/*
 * Image placement choices numbered 0 through 5, with None last.
 */
namespace ZendaNex
{
    public enum ImageOrientation : int
    {
        ImageToLeft = 0,
        ImageOnTop,
        ImageToRight,
        ImageOnBottom,
        ImageCentered,
        None
    }
}
