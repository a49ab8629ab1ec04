/*
 * Gives a BaseEntry D-pad focus support on Android TV, following AllowDpadFocus. The shared
 * FocusManager is notified of each element and property change and attached to the native control
 * when focus is allowed. Disposal detaches it and releases the cached element.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseEntry), typeof(ZendaNex.Droid.Renderers.BaseEntryRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseEntryRenderer : GeneralEntryRenderer
    {
        BaseEntry element;
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseEntryRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Skipped when no native control exists, as nothing was attached.
                if (Control != null)
                    FocusManager.DetachListener(Control);
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            element = (BaseEntry)Element;

            FocusManager.OnElementChanged(Control, element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseEntry.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(Control, element, e);
        }

        void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                // Runs only on a TV. Focusable is updated on every call, while the listener is
                // attached only when focus is allowed, so an off-to-on change re-attaches it.
                Control.Focusable = element.AllowDpadFocus;

                if (element.AllowDpadFocus)
                {
                    FocusManager.AttachListener(Control, element);
                }
            }
        }
    }
}
