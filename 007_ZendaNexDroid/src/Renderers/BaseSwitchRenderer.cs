using System.ComponentModel;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseSwitch), typeof(ZendaNex.Droid.Renderers.BaseSwitchRenderer))]

namespace ZendaNex.Droid.Renderers
{
    /// <summary>
    /// Switch renderer adding TV remote focus, as BaseButtonRenderer does for buttons.
    /// </summary>
    public class BaseSwitchRenderer : ViewRenderer<BaseSwitch, global::Android.Widget.Switch>
    {
        BaseSwitch element;
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseSwitchRenderer(Context context) : base(context) { }

        protected override global::Android.Widget.Switch CreateNativeControl() => new global::Android.Widget.Switch(Context);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Control != null)
                    FocusManager.DetachListener(Control);

                if (element != null)
                {
                    element.FocusRequested -= focusRequested;
                    element = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BaseSwitch> e)
        {
            base.OnElementChanged(e);
            element = Element;

            FocusManager.OnElementChanged(Control, element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseSwitch.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(Control, element, e);
        }

        void refreshDpadFocusData()
        {
            // Focus handling is only wired on Android TV; elsewhere the control keeps its default
            // focus behaviour.
            if (deviceInfoService.IsAndroidTV)
            {
                Control.Focusable = element.AllowDpadFocus;

                element.FocusRequested -= focusRequested;

                if (element.AllowDpadFocus)
                {
                    element.FocusRequested += focusRequested;

                    FocusManager.AttachListener(Control, element);
                }
            }
        }

        void focusRequested(object sender, System.EventArgs e)
        {
            // If the control already has focus, RequestFocus raises no focus change, so the flag
            // is set directly.
            if (Control.IsFocused)
                element.IsDpadFocused = true;
            Control.RequestFocus();
        }
    }
}
