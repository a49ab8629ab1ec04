/*
 * Delegate type for events that pass a CustomScrollViewEventArgs along with the sender.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public delegate void CustomScrollViewEventHandler(object sender, CustomScrollViewEventArgs e);
}
