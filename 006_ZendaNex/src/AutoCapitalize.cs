/*
 * Capitalization modes for text input; None is zero, hence the default.
 */
namespace ZendaNex
{
    public enum AutoCapitalize
    {
        None = 0,
        Word = 1,
        Character = 2
    }
}
