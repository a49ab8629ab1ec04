/*
 * Connects native Android views to IBaseNavigation elements for D-pad navigation. AttachListener
 * wraps a view's existing focus listener in a FocusHelper. On each focus change the helper calls
 * the old listener, then the optional callback, then OnFocusChanged, which updates the element's
 * IsDpadFocused and raises its event. DetachListener puts the old listener back. OnElementChanged
 * and OnElementPropertyChanged copy the element's id and next-focus ids onto the view. OnKey uses
 * those ids to move focus on key down. Helpers also test how much of a view is visible and whether
 * a key counts as selection.
 */
using Android.Runtime;
using Android.Views;
using System;
using System.ComponentModel;
using static Android.Views.View;
using Keycode = Android.Views.Keycode;

namespace ZendaNex
{
    // Ensures that focus control is properly applied when the D-Pad moves around the app.
    public static class FocusManager
    {
        #region FocusHelper

        /// <summary>
        /// Holds the element, the listener it replaced, and an optional callback, and forwards each
        /// focus change to all three in that order.
        /// </summary>
        class FocusHelper : Java.Lang.Object, Android.Views.View.IOnFocusChangeListener
        {
            private IBaseNavigation baseNavigation;
            private IOnFocusChangeListener onFocusChangeListener;
            private Action<bool> action;

            public FocusHelper(IBaseNavigation baseNavigation, IOnFocusChangeListener onFocusChangeListener, Action<bool> action)
            {
                this.baseNavigation = baseNavigation;
                this.onFocusChangeListener = onFocusChangeListener;
                this.action = action;
            }

            /// <summary>
            /// JNI constructor. Its fields stay null, so a focus change through it only calls
            /// OnFocusChanged with a null element, which does nothing.
            /// </summary>
            public FocusHelper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
            {
            }

            void IOnFocusChangeListener.OnFocusChange(View v, bool hasFocus)
            {
                onFocusChangeListener?.OnFocusChange(v, hasFocus);

                action?.Invoke(hasFocus);

                OnFocusChanged(baseNavigation, hasFocus);
            }

            /// <summary>
            /// Exposes the wrapped listener so that DetachListener can restore it.
            /// </summary>
            public IOnFocusChangeListener Listener { get { return onFocusChangeListener; } }
        }

        #endregion

        #region Public methods 

        public static void AttachListener(View Control, IBaseNavigation element, Action<bool> action = null)
        {
            var focusChangeListener = Control.OnFocusChangeListener;
            // Prevents double wrapping. A repeated attach keeps the first helper and ignores the
            // new element and action.
            if (focusChangeListener is not FocusHelper)
                Control.OnFocusChangeListener = new FocusHelper(element, focusChangeListener, action);
        }

        public static void DetachListener(View control)
        {
            if (control.OnFocusChangeListener is FocusHelper listener)
            {
                // The original listener is restored before disposal, so the view no longer points
                // at the disposed helper.
                control.OnFocusChangeListener = listener.Listener;

                listener.Dispose();
            }
        }

        public static bool OnKey(View Control, View v, Keycode keyCode, KeyEvent e)
        {
            // Only key-down events are handled, and key-up returns false. The method returns true,
            // consuming the key, only when a target view is found and focus is requested.
            // Otherwise it returns false and the key is not consumed.
            if (e.Action == KeyEventActions.Down && Control is not null)
            {
                if (keyCode == Keycode.DpadDown)
                {
                    // A value of -1 means no target is set. The target is searched for under the
                    // content root of v's window, so a view outside that frame is not found and
                    // false is returned.
                    if (Control.NextFocusDownId > -1)
                    {
                        var root = v.RootView.FindViewById(Android.Resource.Id.Content);

                        if (root is not null && root.FindViewById(Control.NextFocusDownId) is View next)
                        {
                            next.RequestFocus();

                            return true;
                        }
                    }
                }
                else if (keyCode == Keycode.DpadUp)
                {
                    // Same lookup as the down case, using the up target.
                    if (Control.NextFocusUpId > -1)
                    {
                        var root = v.RootView.FindViewById(Android.Resource.Id.Content);

                        if (root is not null && root.FindViewById(Control.NextFocusUpId) is View next)
                        {
                            next.RequestFocus();

                            return true;
                        }
                    }
                }
                else if (keyCode == Keycode.DpadLeft)
                {
                    // Same lookup as the down case, using the left target.
                    if (Control.NextFocusLeftId > -1)
                    {
                        var root = v.RootView.FindViewById(Android.Resource.Id.Content);

                        if (root is not null && root.FindViewById(Control.NextFocusLeftId) is View next)
                        {
                            next.RequestFocus();

                            return true;
                        }
                    }
                }
                else if (keyCode == Keycode.DpadRight)
                {
                    // Same lookup as the down case, using the right target.
                    if (Control.NextFocusRightId > -1)
                    {
                        var root = v.RootView.FindViewById(Android.Resource.Id.Content);

                        if (root is not null && root.FindViewById(Control.NextFocusRightId) is View next)
                        {
                            next.RequestFocus();

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public static void OnFocusChanged(IBaseNavigation element, bool hasFocus)
        {
            // The assignment's value is what gets raised, so IsDpadFocused and the event always
            // agree. When AllowDpadFocus is false, both are false even if the native view holds
            // focus.
            if (element is not null)
            {
                if (element.AllowDpadFocus)
                {
                    element.RaiseDpadFocusChanged(element.IsDpadFocused = hasFocus);
                }
                else
                {
                    element.RaiseDpadFocusChanged(element.IsDpadFocused = false);
                }
            }
        }

        public static void OnElementPropertyChanged(View control, IBaseNavigation element, PropertyChangedEventArgs e)
        {
            if (control is not null && element is not null)
            {
                // Toggling AllowDpadFocus updates Focusable and calls OnElementChanged, which acts
                // only while the element has no id. When focus is enabled, all four next-focus ids
                // are then copied. When it is disabled, the view keeps whatever ids it had.
                if (e.PropertyName == nameof(element.AllowDpadFocus))
                {
                    control.Focusable = element.AllowDpadFocus;

                    OnElementChanged(control, element);

                    if (element.AllowDpadFocus)
                    {
                        control.NextFocusDownId = element.NextFocusDown;
                        control.NextFocusUpId = element.NextFocusUp;
                        control.NextFocusRightId = element.NextFocusRight;
                        control.NextFocusLeftId = element.NextFocusLeft;
                    }
                }
                else if (element.AllowDpadFocus)
                {
                    // The other properties are synced only while D-pad focus is allowed. For ID,
                    // the view's id wins: a new value on the element is reset to control.Id rather
                    // than pushed onto the view.
                    if (e.PropertyName == nameof(element.ID))
                    {
                        if (element.ID != control.Id)
                        {
                            element.ID = control.Id;
                        }
                    }
                    else if (e.PropertyName == nameof(element.NextFocusDown))
                    {
                        // Each comparison before a write skips redundant assignments; the left,
                        // right and up cases below follow the same pattern.
                        if (control.NextFocusDownId != element.NextFocusDown)
                        {
                            control.NextFocusDownId = element.NextFocusDown;
                        }
                    }
                    else if (e.PropertyName == nameof(element.NextFocusLeft))
                    {
                        if (control.NextFocusLeftId != element.NextFocusLeft)
                        {
                            control.NextFocusLeftId = element.NextFocusLeft;
                        }
                    }
                    else if (e.PropertyName == nameof(element.NextFocusRight))
                    {
                        if (control.NextFocusRightId != element.NextFocusRight)
                        {
                            control.NextFocusRightId = element.NextFocusRight;
                        }
                    }
                    else if (e.PropertyName == nameof(element.NextFocusUp))
                    {
                        if (control.NextFocusUpId != element.NextFocusUp)
                        {
                            control.NextFocusUpId = element.NextFocusUp;
                        }
                    } 
                }
            }
        }

        public static void OnElementChanged(View Control, IBaseNavigation element)
        {
            if (Control is not null && element is not null)
            {
                // This runs only while the element has no id (a negative value) and allows focus.
                // After element.ID is set, later calls do nothing, so changes to the next ids must
                // come through OnElementPropertyChanged.
                if (element.ID < 0 && element.AllowDpadFocus)
                {
                    if (Control.Id < 0)
                    {
                        // A view with no id gets a generated one so that its id can be copied to
                        // the element and used by other elements' next-focus targets.
                        Control.Id = GenerateViewId();
                    }

                    if (element.ID != Control.Id)
                    {
                        element.ID = Control.Id;
                    }

                    if (Control.NextFocusDownId != element.NextFocusDown)
                    {
                        Control.NextFocusDownId = element.NextFocusDown;
                    }

                    if (Control.NextFocusUpId != element.NextFocusUp)
                    {
                        Control.NextFocusUpId = element.NextFocusUp;
                    }

                    if (Control.NextFocusRightId != element.NextFocusRight)
                    {
                        Control.NextFocusRightId = element.NextFocusRight;
                    }

                    if (Control.NextFocusLeftId != element.NextFocusLeft)
                    {
                        Control.NextFocusLeftId = element.NextFocusLeft;
                    }
                }
            }
        }

        public static bool IsViewOnScreen(View view, int minPercentageViewed)
        {
            using (var rect = new Android.Graphics.Rect())
            {
                if (view is not null && view.GetGlobalVisibleRect(rect))
                {
                    // The areas are computed as long to avoid int overflow in the products below.
                    // Example: for a 200×100 view with a visible rect of 200×50, 100·10000 =
                    // 1,000,000 and 50·20000 = 1,000,000, so 50 passes and 51 fails.
                    long surfaceArea = (long)rect.Height() * rect.Width();

                    long viewArea = (long)view.Height * view.Width;

                    // A view with zero area returns false. A minimum of 0 returns true whenever
                    // any part of the view is visible.
                    if (viewArea > 0)
                        return (100 * surfaceArea) >= (minPercentageViewed * viewArea);
                }
            }

            return false;
        }

        /// <summary>
        /// Treats the D-pad center, Enter, Select, A and numpad Enter keys all as selection.
        /// </summary>
        public static bool IsSelectionKeycode(Android.Views.Keycode keycode)
        {
            return keycode == Android.Views.Keycode.DpadCenter ||
                keycode == Android.Views.Keycode.Enter ||
                keycode == Android.Views.Keycode.ButtonSelect ||
                keycode == Android.Views.Keycode.ButtonA ||
                keycode == Android.Views.Keycode.NumpadEnter;
        }

        #endregion
    }
}
