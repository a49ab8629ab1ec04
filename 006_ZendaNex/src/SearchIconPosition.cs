/*
 * Search icon placed on the left (zero) or right (one).
 */
namespace ZendaNex
{
    public enum SearchIconPosition
    {
        Left = 0,
        Right = 1
    }
}
