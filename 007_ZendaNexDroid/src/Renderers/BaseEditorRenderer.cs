/*
 * Lets a BaseEditor take D-pad focus on Android TV. Focusable follows AllowDpadFocus, and the
 * shared FocusManager receives the element on each element or property change and gets its
 * listener attached when focus is allowed. Disposal detaches that listener from the native control
 * and drops the cached element.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseEditor), typeof(ZendaNex.Droid.Renderers.BaseEditorRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseEditorRenderer : GeneralEditorRenderer
    {
        BaseEditor element;
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseEditorRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Guarded because no native control may have been created.
                if (Control != null)
                    FocusManager.DetachListener(Control);
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            element = (BaseEditor)Element;

            FocusManager.OnElementChanged(Control, element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseEditor.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(Control, element, e);
        }

        void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                // Off a TV the control's focusability is left as the base renderer set it. Turning
                // AllowDpadFocus off only clears Focusable here; turning it on also attaches the
                // FocusManager listener.
                Control.Focusable = element.AllowDpadFocus;

                if (element.AllowDpadFocus)
                {
                    FocusManager.AttachListener(Control, element);
                }
            }
        }
    }
}
