/*
 * Delegate type for events that pass a FormFieldEventArgs along with the sender.
 */
namespace ZendaNex
{
    public delegate void FormFieldValueEventHandler(object sender, FormFieldEventArgs args);
}
