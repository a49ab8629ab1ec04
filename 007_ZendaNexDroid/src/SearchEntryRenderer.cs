/*
 * Android renderer that turns an Entry into a search field. It forces plain text input with a
 * Search IME action and right padding, and treats a finger lifted over the clear icon area at the
 * right edge as a clear request, forwarded to a SearchEntry element. The search settings are
 * reapplied when the element changes and after the base handler processes any input-related
 * property change. The touch handler is attached when the native control is created and detached
 * on dispose.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.Core.Content;
using ZendaNex.Droid.Common;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZendaNex.Droid
{
    public class SearchEntryRenderer : RoundEntryRenderer
    {
        public SearchEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            updateSearch();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            var a = e.PropertyName;

            // Search settings are reapplied after the base handler for each of these input-related
            // properties, so they remain in force afterwards.
            if (a == Entry.IsPasswordProperty.PropertyName ||
                a == InputView.KeyboardProperty.PropertyName ||
                a == InputView.IsSpellCheckEnabledProperty.PropertyName ||
                a == Entry.IsTextPredictionEnabledProperty.PropertyName ||
                a == PlatformConfiguration.AndroidSpecific.Entry.ImeOptionsProperty.PropertyName ||
                a == Entry.ReturnTypeProperty.PropertyName)
            {
                updateSearch();
            }
        }

        protected override FormsEditText CreateNativeControl()
        {
            var control = base.CreateNativeControl();
            control.Touch += touch;
            return control;
        }

        void updateSearch()
        {
            Control.InputType = InputTypes.ClassText;
            Control.ImeOptions = ImeAction.Search;
            // Right padding is 8 dp converted to pixels; for example, density 2.0 gives 16 px. The
            // left, top and bottom padding are set to 0.
            Control.SetPadding(0, 0, (int)(8f * Android.Content.Res.Resources.System.DisplayMetrics.Density), 0);
        }

        void touch(object sender, TouchEventArgs e)
        {
            try
            {
                var motionEvent = e.Event;
                if (motionEvent.Action == MotionEventActions.Up)
                {
                    // The drawable is loaded only to read its intrinsic width for the hit test.
                    Drawable clearButton = ContextCompat.GetDrawable(base.Context, GetCloseButtonID());
                    if (clearButton != null)
                    {
                        clearButton.SetBounds(0, 0, clearButton.IntrinsicWidth, clearButton.IntrinsicHeight);
                        // Example: Width 600, PaddingRight 16 and icon width 48 mean any release
                        // at x greater than 536 counts as a clear tap; elements that are not a
                        // SearchEntry are ignored.
                        if (motionEvent.GetX() > this.Width - this.PaddingRight - clearButton.IntrinsicWidth)
                        {
                            ((this.Element) as SearchEntry)?.RaiseClearText();
                        }
                    }
                    else
                    {
                        // A missing drawable is reported through the catch block below, which logs
                        // it instead of letting it escape.
                        throw new Exception("'clearButton' is null");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: SearchEntryRenderer.touch: {ex.Message}");
            }
            finally
            {
                // The event is always left unhandled so the EditText still does its own touch
                // processing, including on clear taps and errors.
                e.Handled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                {
                    // Unsubscribes only when a native control was created.
                    Control.Touch -= touch;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Supplies the clear icon drawable whose width defines the tappable clear area.
        /// </summary>
        protected override int GetCloseButtonID() => Common.Resource.Drawable.clearText;
    }
}
