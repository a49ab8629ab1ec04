/*
 * Adds Android TV D-pad support to BaseLabel on the renderer's own view. When AllowDpadFocus is
 * set on a TV, the label is focusable, FocusManager is attached, and a selection key press sends a
 * tap to the label's first gesture recognizer 100 ms later. Unlike the frame and grid renderers,
 * no focus-request event from the element is subscribed here. Disposal removes the FocusManager
 * listener and the key handler from this view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using static Android.Views.View;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZendaNex.Droid.Renderers;
using Microsoft.Extensions.DependencyInjection;

[assembly: ExportRenderer(typeof(ZendaNex.BaseLabel), typeof(ZendaNex.Droid.Renderers.BaseLabelRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class BaseLabelRenderer : LabelRenderer, IOnKeyListener
    {
        BaseLabel element;
        readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public BaseLabelRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FocusManager.DetachListener(this);
                SetOnKeyListener(null);
                // Cleared so the key handler and later callbacks stop holding the element.
                element = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            element = (BaseLabel)Element;

            FocusManager.OnElementChanged(this, element);

            refreshDpadFocusData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == BaseLabel.AllowDpadFocusProperty.PropertyName)
                refreshDpadFocusData();

            FocusManager.OnElementPropertyChanged(this, element, e);
        }

        void refreshDpadFocusData()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                // Off a TV nothing here changes, so the label keeps the base renderer's focus
                // settings.
                Focusable = element.AllowDpadFocus;

                // Reset first so a change to AllowDpadFocus false leaves no key handler behind.
                SetOnKeyListener(null);

                if (element.AllowDpadFocus)
                {
                    SetOnKeyListener(this);

                    FocusManager.AttachListener(this, element);
                }
            }
        }

        public bool OnKey(global::Android.Views.View v, Keycode keyCode, KeyEvent e)
        {
            if (v == this &&
                e.Action == KeyEventActions.Down &&
                FocusManager.IsSelectionKeycode(keyCode))
            {
                // Uses the base Element property, not the cached field; the delayed action
                // re-checks Element because the renderer may be disposed within the 100 ms. Only a
                // TapGestureRecognizer in the first slot is fired.
                IList<IGestureRecognizer> gestureRecognizers = Element.GestureRecognizers;
                if (gestureRecognizers != null && gestureRecognizers.Count > 0)
                {
                    v.PostDelayed(() =>
                    {
                        try
                        {
                            if (Element != null)
                                (gestureRecognizers[0] as TapGestureRecognizer)?.SendTapped(Element);
                        }
                        catch { }
                    }, 100);
                }
            }
            // False lets the key keep propagating after the tap is scheduled.
            return false;
        }
    }
}
