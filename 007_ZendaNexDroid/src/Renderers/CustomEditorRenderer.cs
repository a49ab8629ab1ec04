/*
 * Renders a custom Forms editor whose native EditText stays single-line and reports the keyboard's
 * Done action back to the element. The multi-line input flag is cleared whenever the element
 * attaches, and again after any change to the keyboard, spell-check or prediction setting. The
 * editor-action handler is hooked once, on first attach, and unhooked on dispose.
 */
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomEditor), typeof(ZendaNex.Droid.Renderers.CustomEditorRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomEditorRenderer : BaseEditorRenderer
    {
        /// <summary>
        /// The attached element is cast once so the action handler can raise Done without casting
        /// on each key event.
        /// </summary>
        CustomEditor element;

        public CustomEditorRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                {
                    Control.EditorAction -= editorAction;
                }
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            element = (CustomEditor)Element;

            // The handler is added only when there was no previous element, so swapping elements
            // does not subscribe it a second time.
            if (e.OldElement == null)
            {
                Control.EditorAction += editorAction;
            }

            updateInputType();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == InputView.KeyboardProperty.PropertyName ||
                e.PropertyName == InputView.IsSpellCheckEnabledProperty.PropertyName ||
                e.PropertyName == Editor.IsTextPredictionEnabledProperty.PropertyName)
            {
                updateInputType();
            }
        }

        void updateInputType()
        {
            var v = Control;
            // Clearing TextFlagMultiLine makes the soft keyboard offer an action key instead of a
            // newline key; the other input bits are left as they are.
            v.InputType &= ~InputTypes.TextFlagMultiLine;
        }

        void editorAction(object sender, TextView.EditorActionEventArgs args)
        {
            // Only Done is consumed, after the element raises its Done event. Every other action
            // is marked unhandled, so default handling still runs.
            if (args.ActionId == ImeAction.Done)
            {
                element?.RaiseDone();
                args.Handled = true;
            }
            else
            {
                args.Handled = false;
            }
        }
    }
}
