/*
 * Four read-only inset distances as doubles: top, left, right and bottom.
 */
namespace ZendaNex
{
    public interface ISafeAreaInsets
    {
        double Top { get; }
        double Left { get; }
        double Right { get; }
        double Bottom { get; }
    }
}
