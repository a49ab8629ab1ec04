/*
 * Keyboard helper whose change events discard their subscribers and never fire; only Dismiss does
 * any work, hiding the soft keyboard.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views.InputMethods;

namespace ZendaNex.Droid
{
    public class KeyboardHelper : IKeyboardHelper
    {
        public event EventHandler<KeyboardHelperEventArgs> Changing
        {
            add { }
            remove { }
        }

        public event EventHandler<KeyboardHelperEventArgs> Changed
        {
            add { }
            remove { }
        }

        public event EventHandler<float> Shown
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Works only when the app context is an Activity; with no focused view the window token is
        /// null. Returns the hide result, or false in any other case and on any exception.
        /// </summary>
        public bool Dismiss()
        {
            try
            {
                InputMethodManager inputManager = AppLaunchHelper.AppContext.GetSystemService("input_method") as InputMethodManager;
                if (inputManager != null && AppLaunchHelper.AppContext is Activity)
                {
                    Activity activity = AppLaunchHelper.AppContext as Activity;
                    var view = activity.CurrentFocus == null ? null : activity.CurrentFocus.WindowToken;
                    return inputManager.HideSoftInputFromWindow(view, HideSoftInputFlags.None);
                }
            }
            catch { }

            return false;
        }
    }
}
