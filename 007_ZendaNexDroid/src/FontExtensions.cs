using Android.Content;
using Android.Graphics;
using Xamarin.Forms;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Turns a Forms font into an Android typeface: the system typeface of its family (the
    /// default one when it names none), in the style its bold and italic attributes give.
    /// </summary>
    public static class FontExtensions
    {
        public static Typeface ToExtendedTypeface(this Font font, Context context)
        {
            var style = TypefaceStyle.Normal;
            if ((font.FontAttributes & FontAttributes.Bold) != 0)
            {
                style |= TypefaceStyle.Bold;
            }
            if ((font.FontAttributes & FontAttributes.Italic) != 0)
            {
                style |= TypefaceStyle.Italic;
            }

            if (string.IsNullOrEmpty(font.FontFamily))
            {
                return Typeface.Create(Typeface.Default, style);
            }

            return Typeface.Create(font.FontFamily, style);
        }
    }
}
