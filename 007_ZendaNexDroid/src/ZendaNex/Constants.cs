/*
 * Shared Xamarin.Forms colors for focus highlighting: a dark focused color, a light focused color,
 * and an unfocused color.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public static class Constants
    {
        public static readonly Color FocusedUIElementColor = Color.FromHex("#0059b3");
        public static readonly Color FocusedUIElementColorLight = Color.FromHex("#3EC6FF");
        public static readonly Color UnFocusedUIElementColor = Color.FromHex("#3BC0FF");
    }
}
