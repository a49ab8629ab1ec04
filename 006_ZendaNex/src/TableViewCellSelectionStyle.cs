/*
 * Cell selection highlight styles, with None at zero and Default last.
 */
namespace ZendaNex
{
    public enum TableViewCellSelectionStyle
    {
        None = 0,
        Blue,
        Gray,
        Default
    }
}
