/*
 * A ContentView subclass that adds nothing beyond an empty parameterless constructor.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public class SlidingContentView : ContentView
    {
        public SlidingContentView()
        {
        }
    }
}
