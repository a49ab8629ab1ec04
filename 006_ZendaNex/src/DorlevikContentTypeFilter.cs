/*
 * Content type filter choices; explicit numbers keep the values fixed if the members are
 * reordered.
 */
namespace ZendaNex
{
    public enum DorlevikContentTypeFilter
    {
        All = 0,
        Movies = 1,
        TV = 2
    }
}
