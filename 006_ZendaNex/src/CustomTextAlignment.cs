/*
 * Five text alignments; Left is zero and therefore the default.
 */
using Color = Xamarin.Forms.Color;

namespace ZendaNex
{
    public enum CustomTextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justified = 3,
        Natural = 4
    }
}
