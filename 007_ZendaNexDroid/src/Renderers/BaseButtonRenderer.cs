/*
 * Adds Android TV remote support to BaseButton. On a TV, AllowDpadFocus decides whether the button
 * is focusable, whether it follows the element's FocusRequested event, and whether D-pad right can
 * act as a click. The static FocusManager shares the focus state: it is told about every element
 * and property change, gets its listener attached when D-pad focus is allowed, and has it detached
 * on disposal. On other devices only those FocusManager notifications run.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseButton), typeof(ZendaNex.Droid.Renderers.BaseButtonRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseButtonRenderer : GeneralButtonRenderer, global::Android.Views.View.IOnKeyListener
    {
        BaseButton element;
        /// <summary>
        /// Resolved from the app's service container when the renderer is constructed;
        /// GetRequiredService throws if no IDeviceInfo is registered.
        /// </summary>
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseButtonRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                {
                    // Listener and key handler are cleared while Control still exists, before the
                    // base disposal.
                    FocusManager.DetachListener(Control);
                    Control.SetOnKeyListener(null);
                }

                if (element != null)
                {
                    element.FocusRequested -= focusRequested;
                    element = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            // Read after the base call so Control is available to the focus calls that follow.
            element = (BaseButton)Element;

            FocusManager.OnElementChanged(Control, element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseButton.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(Control, element, e);
        }

        void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                Control.Focusable = element.AllowDpadFocus;

                // Removing first keeps repeated refreshes from stacking a second handler, and
                // turning AllowDpadFocus off leaves no key listener or FocusRequested handler
                // behind.
                element.FocusRequested -= focusRequested;
                Control.SetOnKeyListener(null);

                if (element.AllowDpadFocus)
                {
                    element.FocusRequested += focusRequested;
                    Control.SetOnKeyListener(this);

                    FocusManager.AttachListener(Control, element);
                }
            }
        }

        void focusRequested(object sender, System.EventArgs e)
        {
            // A control that already has focus does not move it again on RequestFocus, so the flag
            // is set here directly.
            if (Control.IsFocused)
                element.IsDpadFocused = true;
            Control.RequestFocus();
        }

        public bool OnKey(global::Android.Views.View v, Keycode keyCode, KeyEvent e)
        {
            // Only a key-down of D-pad right counts. CallOnClick returns true when a click
            // listener ran, which consumes the key; every other key returns false and goes on to
            // normal handling.
            if (element.SupportDpadRightAsDpadCenter)
            {
                if (e.Action == KeyEventActions.Down && keyCode == Keycode.DpadRight)
                    return Control.CallOnClick();
            }

            return false;
        }
    }
}
