/*
 * Declares keyboard Changing and Changed events, a Shown event carrying a float, and a Dismiss
 * call that returns a bool.
 */
using System;

namespace ZendaNex
{
    public interface IKeyboardHelper
    {
        event EventHandler<KeyboardHelperEventArgs> Changing;
        event EventHandler<KeyboardHelperEventArgs> Changed;
        event EventHandler<float> Shown;
        bool Dismiss();
    }
}
