/*
 * Two corner choices; an uninitialized value is TopLeft, which is zero.
 */
namespace ZendaNex
{
    public enum CornersTransformationStyle
    {
        TopLeft = 0,
        TopRight = 1
    }
}
